/*
 * Refreshes stored savings: GetStreamAsync starts a SavingsRequest and keeps it in a field so
 * Cancel can reach it, then ProcessAsync parses the returned stream as a list of Savings and
 * passes it to SavingsStore.ReplaceAllAsync on the shared connection.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using Syrodor.Core;
using Syrodor.Core.Models;
using Syrodor.Core.Parsers;
using Syrodor.Core.Requests;
using Syrodor.Core.Stores;
using SQLite;

namespace Syrodor.Core.Sync
{
    public class SavingsSync : DatabaseSync
    {
        /// <summary>
        /// Null until GetStreamAsync runs, so Cancel uses the null-conditional call and does
        /// nothing before a request exists.
        /// </summary>
        private SyrodorRequest request;

        public SavingsSync(SQLiteConnection connection)
            : base(connection)
        {
        }

        public override string CacheKey
        {
            get { return "savings"; }
        }

        public override long MaxAge
        {
            get { return Settings.SavingsMaxAge; }
        }

        public async override Task<Stream> GetStreamAsync()
        {
            request = new SavingsRequest();
            return await request.GetStreamAsync();
        }

        public async override Task ProcessAsync(Stream stream)
        {
            var parser = new ApiParser<List<Savings>>();
            var savings = await parser.ParseAsync(stream);
            var store = new SavingsStore(connection);
            await store.ReplaceAllAsync(savings);
        }

        public override void Cancel()
        {
            request?.Cancel();
        }
    }
}
