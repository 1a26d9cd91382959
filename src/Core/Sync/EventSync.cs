/*
 * Syncs events: it requests them from the API starting at LastUpdate, parses the list and replaces
 * every stored event with it. The request is kept in a field so that Cancel can reach what
 * GetStreamAsync started.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using Syrodor.Core.Models;
using Syrodor.Core.Parsers;
using Syrodor.Core.Requests;
using Syrodor.Core.Stores;
using SQLite;

namespace Syrodor.Core.Sync
{
    public class EventSync : DatabaseSync
    {
        SyrodorRequest request;

        public EventSync(SQLiteConnection connection) : base(connection) { }

        public override string CacheKey { get { return "events"; } }
        public override long MaxAge { get { return Settings.EventsMaxAge; } }

        public override async Task<Stream> GetStreamAsync()
        {
            // Each call replaces the stored request, so Cancel reaches only the latest one.
            request = new EventRequest(LastUpdate);
            return await request.GetStreamAsync();
        }

        public override async Task ProcessAsync(Stream stream)
        {
            var parser = new ApiParser<List<EventInfo>>();
            var events = await parser.ParseAsync(stream);
            var store = new EventStore(connection);
            await store.ReplaceAllAsync(events);
        }

        public override void Cancel()
        {
            // Does nothing if called before GetStreamAsync has created a request.
            request?.Cancel();
        }
    }
}
