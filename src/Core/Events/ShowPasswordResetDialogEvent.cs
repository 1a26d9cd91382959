/*
 * Immutable hub message that carries only a username, for opening a password reset dialog.
 */
using Syrodor.Core.Events;

namespace Syrodor.Core.Events
{
    public class ShowPasswordResetDialogEvent : EmptySenderEvent
    {
        public readonly string Username;

        public ShowPasswordResetDialogEvent (string username)
        {
            this.Username = username;
        }
    }
}
