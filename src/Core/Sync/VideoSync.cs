/*
 * Syncs the video playlist: it fetches the feed, parses it with VideoParser and swaps the whole
 * stored video table for the result in one transaction through VideoStore.ReplaceAllAsync.
 */
using System;
using System.IO;
using System.Threading.Tasks;
using Syrodor.Core.Parsers;
using Syrodor.Core.Requests;
using Syrodor.Core.Stores;
using SQLite;

namespace Syrodor.Core.Sync
{
    public class VideoSync : DatabaseSync
    {
        SyrodorRequest request;

        public VideoSync(SQLiteConnection connection) : base(connection) { }

        public override string CacheKey { get { return "videos"; } }
        public override long MaxAge { get { return Settings.VideosMaxAge; } }

        public override async Task<Stream> GetStreamAsync()
        {
            // Kept in a field so that Cancel can reach the request in flight.
            request = new VideoRequest();
            return await request.GetStreamAsync();
        }

        public override async Task ProcessAsync(Stream stream)
        {
            var parser = new VideoParser();
            var videos = await parser.ParseAsync(stream);
            var store = new VideoStore(connection);
            await store.ReplaceAllAsync(videos);
        }

        public override void Cancel()
        {
            // Nothing to cancel before GetStreamAsync runs.
            request?.Cancel();
        }
    }
}
