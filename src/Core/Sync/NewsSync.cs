using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using Syrodor.Core.Models;
using Syrodor.Core.Parsers;
using Syrodor.Core.Requests;
using Syrodor.Core.Stores;

namespace Syrodor.Core.Sync
{
    ///
    /// Downloads and updates the news items.
    ///
    public class NewsSync : DatabaseSync
    {
        private NewsRequest request;

        public NewsSync(SQLite.SQLiteConnection connection) : base(connection)
        {
        }

        /// <summary>
        /// Fixed key, so news is cached once for all users.
        /// </summary>
        public override string CacheKey
        {
            get { return "news"; }
        }

        public override long MaxAge
        {
            get { return Settings.NewsMaxAge; }
        }

        /// <summary>
        /// Contacts the server to get the news list.
        /// </summary>
        /// <returns>A task that represents the request returning a Stream of news items.</returns>
        public async override Task<Stream> GetStreamAsync()
        {
            // The request is kept in a field so Cancel can reach it. Calling Cancel before
            // GetStreamAsync finds no request to cancel.
            request = new NewsRequest();
            return await request.GetStreamAsync();
        }

        public override void Cancel()
        {
            request?.Cancel();
        }

        /// <summary>
        /// Parses a Stream of news items and replaces the stored news items with them.
        /// </summary>
        /// <param name="stream">Stream containing news items.</param>
        /// <returns>A task that represents replacing the news items in the database.</returns>
        /// <exception cref="SQLiteException">Thrown when there is a problem writing to the database.</exception>
        public async override Task ProcessAsync (Stream stream)
        {
            var parser = new ApiParser<List<NewsItem>>();

            List<NewsItem> newsItems = await parser.ParseAsync (stream);

            var store = new NewsStore (connection);
            await store.ReplaceAllAsync (newsItems);
        }
    }
}
