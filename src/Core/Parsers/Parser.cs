namespace Syrodor.Core.Parsers
{
    using System.IO;
    using System.Threading.Tasks;

    /// <summary>
    /// Provides a common base for data parsing.
    /// </summary>
    /// <typeparam name="T">The type of data the parser will parse its input <see cref="Stream" /> for.</typeparam>
    public abstract class Parser<T>
    {
        public abstract T Parse(Stream stream);

        protected Parser()
        {
        }

        /// <summary>
        /// Runs the synchronous Parse on a thread-pool thread so parsing stays off the calling
        /// thread.
        /// </summary>
        public async virtual Task<T> ParseAsync(Stream stream)
        {
            return await Task.Run(() => this.Parse(stream));
        }

        /// <summary>
        /// Returns the same stream untouched.
        /// </summary>
        protected Stream Log(Stream stream)
        {
            return stream;
        }
    }
}
