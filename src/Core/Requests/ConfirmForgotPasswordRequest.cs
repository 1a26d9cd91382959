/*
 * Builds the step-two URL, which sends the username, the client IP and the chosen address as query
 * parameters.
 */
using System;
namespace Syrodor.Core.Requests
{
    public class ConfirmForgotPasswordRequest : SyrodorApiRequest
    {
        public string Username { get; private set; }
        public string IpAddress { get; private set; }
        public string Email { get; private set; }

        public ConfirmForgotPasswordRequest (string username, string ipAddress, string email)
        {
            this.Username = username;
            this.IpAddress = ipAddress;
            this.Email = email;
        }

        /// <summary>
        /// Values are escaped, so characters such as + or &amp; reach the server as typed.
        /// </summary>
        public override Uri RequestUri {
            get {
                var path = string.Format (
                    "/PortfolioService.svc/students/forgotpassword/step2?personID={0}&ipAddress={1}&email={2}",
                    Uri.EscapeDataString (Username ?? string.Empty),
                    Uri.EscapeDataString (IpAddress ?? string.Empty),
                    Uri.EscapeDataString (Email ?? string.Empty)
                );

                return new Uri (this.ApiUri, path);
            }
        }
    }
}
