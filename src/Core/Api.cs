/*
 * Runs the two server calls of the forgotten-password flow. Each method builds a request object,
 * awaits its response stream, hands that stream to a matching parser and returns the parsed
 * result.
 */
using System;
using System.Net.Http;
using System.Threading.Tasks;
using Syrodor.Core.Parsers;
using Syrodor.Core.Requests;
namespace Syrodor.Core
{
    public class Api
    {
        public Api () {}

        public async Task<ForgotPasswordResponse> ResetForgottenPassword (string username)
        {
            var request = new ForgotPasswordRequest (username);
            // The using block disposes the stream only after the awaited parse has completed.
            using (var responseStream = await request.GetStreamAsync ()) {
                var parser = new ForgotPasswordParser ();
                return await parser.ParseAsync (responseStream);
            }
        }

        public async Task<ApiResponse<object>> ResetForgottenPassword (string username, string ipAddress, string email)
        {
            var request = new ConfirmForgotPasswordRequest (username, ipAddress, email);
            using (var responseStream = await request.GetStreamAsync ()) {
                var parser = new ApiParser<object> ();
                return await parser.ParseApiResponseAsync (responseStream);
            }
        }
    }
}
