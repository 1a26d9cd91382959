/*
 * Parses the step-one reply: the JSON is read as a response whose data is a list of emails, then
 * re-wrapped so the same Success and Message sit beside a ForgotPasswordResponse built from that
 * list.
 */
using System.IO;
using System.Runtime.Serialization.Json;
using System.Collections.Generic;
using Syrodor.Core.Models;

namespace Syrodor.Core.Parsers
{
    public class ForgotPasswordParser : ApiParser<ForgotPasswordResponse>
    {
        public ForgotPasswordParser () {}

        protected override ApiResponse<ForgotPasswordResponse> ParseApiResponse (Stream stream)
        {
            var serializer = new DataContractJsonSerializer (typeof (ApiResponse<List<Email>>));
            var response = (ApiResponse<List<Email>>)serializer.ReadObject (stream);

            return new ApiResponse<ForgotPasswordResponse> {
                Success = response.Success,
                Message = response.Message,
                Data = new ForgotPasswordResponse (response.Data)
            };
        }
    }
}
