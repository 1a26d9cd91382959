/*
 * Exception for an API response that reports failure; the two-argument form yields text like
 * "Failed API request: {uri}. {message}".
 */
namespace Syrodor.Core.Requests
{
    using System;

    public class FailedApiRequest : Exception
    {
        public FailedApiRequest(string message) : base(message)
        {
        }

        public FailedApiRequest(Uri uri, string message) : base(String.Format("Failed API request: {0}. {1}", uri, message))
        {
        }
    }
}
