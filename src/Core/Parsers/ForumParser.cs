/*
 * Reads the forum API's JSON, whose data is a list of Heading and Section-array pairs, and
 * rebuilds it as an ApiResponse<LegalForum>.
 */
namespace Syrodor.Core.Parsers
{
    using Syrodor.Core.Models.LegalForum;
    using Syrodor.Core.Requests;

    using System.IO;
    using System.Runtime.Serialization.Json;
    using System.Collections.Generic;

    /// <summary>
    /// Parses the forum API.
    /// </summary>
    public class ForumParser : ApiParser<LegalForum>
    {
        public ForumParser()
        {
        }

        /// <summary>
        /// Parses the forum response in to a <see cref="LegalForum"/> object.
        /// </summary>
        /// <returns>The parsed response.</returns>
        protected override ApiResponse<LegalForum> ParseApiResponse(Stream stream)
        {
            // The stream is first read in its wire shape, a list of pairs, because LegalForum is
            // constructed from that list rather than deserialized directly.
            var serializer = new DataContractJsonSerializer(typeof(ApiResponse<List<KeyValuePair<Heading, Section[]>>>));

            var forumResponse = serializer.ReadObject(stream) as ApiResponse<List<KeyValuePair<Heading, Section[]>>>;

            var legalForum = new ApiResponse<LegalForum>();

            legalForum.Data = new LegalForum(forumResponse.Data);
            // Message and Success are copied unchanged, so the inherited Parse still throws
            // FailedApiRequest when the forum API reports failure.
            legalForum.Message = forumResponse.Message;
            legalForum.Success = forumResponse.Success;

            return legalForum;
        }
    }
}
