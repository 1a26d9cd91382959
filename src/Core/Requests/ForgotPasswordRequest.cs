/*
 * Builds the first-step forgot-password request URI by putting the escaped username in the query
 * and resolving the path against ApiUri.
 */
using System;

namespace Syrodor.Core.Requests
{
	public class ForgotPasswordRequest : SyrodorApiRequest
	{
		public ForgotPasswordRequest (string username)
		{
			Username = username;
		}

		public string Username { get; private set; }

		public override Uri RequestUri {
			get {
				// A null username is sent as an empty query value instead of being passed to
				// EscapeDataString.
				var requestUri = String.Format ("/PortfolioService.svc/students/forgotpassword/step1?username={0}", Uri.EscapeDataString (Username ?? string.Empty));
				return new Uri (ApiUri, requestUri);
			}
		}
	}
}
