/*
 * Reads a JSON stream into an ApiResponse<T> envelope with DataContractJsonSerializer and unwraps
 * it. Parse returns Data when Success is true and otherwise throws FailedApiRequest. The async
 * methods run the synchronous ones on the thread pool. Subclasses override ParseApiResponse to
 * build the envelope differently, and Parse and ParseAsync use that override.
 */
namespace Syrodor.Core.Parsers
{
    using Syrodor.Core.Requests;

    using System.IO;
    using System.Runtime.Serialization.Json;
    using System.Threading.Tasks;

    /// <summary>
    /// Provides common decoration and utilities for parsing API responses.
    /// </summary>
    /// <typeparam name="T">The type of data that will be encapsulated in <see cref="ApiResponse{T}"/>.</typeparam>
    public class ApiParser<T> : Parser<T>
    {
        public ApiParser()
        {
        }

        public async override Task<T> ParseAsync(Stream stream)
        {
            return await Task.Run(() => this.Parse(stream));
        }

        public async Task<ApiResponse<T>> ParseApiResponseAsync(Stream stream)
        {
            return await Task.Run(() => this.ParseApiResponse(stream));
        }

        public override T Parse(Stream stream)
        {
            var response = ParseApiResponse(stream);

            if (response.Success)
                return response.Data;

            // The envelope's Message becomes the exception text, so a caller of Parse sees the
            // server's reason for the failure rather than a null result.
            throw new FailedApiRequest(response.Message);
        }

        protected virtual ApiResponse<T> ParseApiResponse(Stream stream)
        {
            var serializer = new DataContractJsonSerializer(typeof(ApiResponse<T>));
            
            return serializer.ReadObject(stream) as ApiResponse<T>;
        }
    }
}
