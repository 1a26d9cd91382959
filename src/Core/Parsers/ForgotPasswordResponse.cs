/*
 * Wraps the addresses from step one and answers whether one can be used without asking the user.
 */
using System.Collections.Generic;
using System.Linq;
using Syrodor.Core.Models;
namespace Syrodor.Core.Parsers
{
    public class ForgotPasswordResponse
    {
        public List<Email> Emails { get; private set; }

        public ForgotPasswordResponse (List<Email> emails)
        {
            this.Emails = emails;
        }

        public bool IsUnambiguous { 
            get { 
                return (this.Emails.Count == 1);
            }
        }

        /// <summary>
        /// Takes the first address; on an empty list First throws.
        /// </summary>
        public string DefaultAddress {
            get {
                return this.Emails.First ().Address;
            }
        }
    }
}
