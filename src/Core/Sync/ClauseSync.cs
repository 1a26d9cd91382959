/*
 * Syncs legal clauses into the database under the "legal-clauses" cache key with the
 * LegalClausesMaxAge limit. GetStreamAsync fetches the response through a new ClauseRequest.
 * ProcessAsync parses that stream as a list of categories, flattens their clauses and hands both
 * to ClauseStore.ReplaceAllAsync.
 */
using System;
using SQLite;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Collections.Generic;
using Syrodor.Core.Models;
using Syrodor.Core.Requests;
using Syrodor.Core.Parsers;
using Syrodor.Core.Stores;

namespace Syrodor.Core.Sync
{
    public class ClauseSync : DatabaseSync
    {
        readonly Session session;
        /// <summary>
        /// Kept so Cancel can reach the request in flight; until the first fetch it is null and
        /// Cancel does nothing.
        /// </summary>
        SyrodorRequest request;

        public ClauseSync(SQLiteConnection connection, Session session) : base(connection)
        {
            this.session = session;
        }

        public override string CacheKey {
            get { return "legal-clauses"; }
        }

        public override long MaxAge {
            get { return Settings.LegalClausesMaxAge; }
        }

        public override async Task<Stream> GetStreamAsync() {
            request = new ClauseRequest (session);
            return await request.GetStreamAsync();
        }

        public override async Task ProcessAsync(Stream stream) {
            var parser = new ApiParser<List<Category>>();
            var categories = await parser.ParseAsync (stream);
            // A lazy sequence, enumerated only when the store reads it.
            var clauses = categories.SelectMany (cat => cat.Clauses);

            var store = new ClauseStore(connection);
            await store.ReplaceAllAsync (categories, clauses);
        }

        public override void Cancel() {
            request?.Cancel ();
        }
    }
}
