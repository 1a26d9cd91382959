/*
 * Reads a JSON stream straight into ApiResponse<SyrodorPedia>, the same steps as the base
 * ApiParser, so Parse returns Data or throws FailedApiRequest according to Success.
 */
using System.IO;
using System.Runtime.Serialization.Json;
using Syrodor.Core.Models;

namespace Syrodor.Core.Parsers
{
    public class SyrodorPediaParser : ApiParser<SyrodorPedia>
    {
        public SyrodorPediaParser()
        {
        }

        protected override  ApiResponse<SyrodorPedia> ParseApiResponse(Stream stream)
        {
            var serializer = new DataContractJsonSerializer (typeof(ApiResponse<SyrodorPedia>));

            var apiResponse  = serializer.ReadObject (stream) as ApiResponse<SyrodorPedia>;

            return apiResponse;
        }
    }
}
