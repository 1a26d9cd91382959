namespace Syrodor.Core.Parsers
{
    using Syrodor.Core.Models;

    using System.IO;
    using System.Linq;
    using System.Runtime.Serialization;
    using System.Runtime.Serialization.Json;

    /// <summary>
    /// Parses a JSON document that contains an array of video metadata.
    /// </summary>
    public class VideoParser : ApiParser<Video[]>
    {
        public VideoParser()
        {
        }

        /// <summary>
        /// Parses the json response from youtube.
        /// </summary>
        /// <param name="stream">The stream containing the json response.</param>
        /// <returns>
        /// The API Response.
        /// </returns>
        protected override ApiResponse<Video[]> ParseApiResponse(Stream stream)
        {
            var serializer = new DataContractJsonSerializer(typeof(YouTubeResponse));

            var response = serializer.ReadObject(stream) as YouTubeResponse;

            return new ApiResponse<Video[]>
                {
                    Success = true,
                    Message = string.Empty,

                    Data = response.data.items.Select(i => i.video).ToArray()
                };
        }
    }

    /// <summary>
    /// Member names are lowercase because, without a Name on DataMember, they must match the JSON
    /// keys exactly.
    /// </summary>
    [DataContract]
    public class YouTubeResponse
    {
        [DataMember]
        public VideoCollection data { get; set; }
    }

    [DataContract]
    public class VideoCollection
    {
        [DataMember]
        public VideoInfo[] items { get; set; }
    }

    [DataContract]
    public class VideoInfo
    {
        [DataMember]
        public Video video;
    }
}
