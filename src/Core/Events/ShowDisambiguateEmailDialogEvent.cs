/*
 * Message asking the UI to let the user pick one address, published when step one returns zero or
 * several addresses for the username.
 */
using System.Collections.Generic;
using Syrodor.Core.Models;
using Syrodor.Core.Parsers;
namespace Syrodor.Core.Events
{
    public class ShowDisambiguateEmailDialogEvent : EmptySenderEvent
    {
        public readonly List<Email> Emails;
        public readonly string Username;
        public ShowDisambiguateEmailDialogEvent (string username, List<Email> emails)
        {
            Username = username;
            Emails = emails;
        }
    }
}
