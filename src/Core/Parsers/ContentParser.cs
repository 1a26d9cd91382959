namespace Syrodor.Core.Parsers
{
    using System.IO;

    /// <summary>
    /// The parser for content.
    /// </summary>
    public class ContentParser : Parser<string>
    {
        /// <summary>
        /// The parse.
        /// </summary>
        /// <param name="stream">
        /// The stream.
        /// </param>
        /// <returns>
        /// The <see cref="string"/>.
        /// </returns>
        public override string Parse(Stream stream)
        {
            using (var reader = new StreamReader(stream))
            {
                // An empty stream yields an empty string, not null.
                return reader.ReadToEnd();
            }
        }
    }
}
