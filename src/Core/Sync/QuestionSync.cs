/*
 * Syncs the question of the day: it fetches it, parses a single Question and passes it to the
 * store's InsertOrReplaceAsync, rather than the ReplaceAllAsync that the event and video syncs
 * use. The request is kept in a field for Cancel.
 */
using System;
using System.IO;
using System.Threading.Tasks;
using Syrodor.Core.Models;
using Syrodor.Core.Parsers;
using Syrodor.Core.Requests;
using Syrodor.Core.Stores;
using SQLite;

namespace Syrodor.Core.Sync
{
    public class QuestionSync : DatabaseSync
    {
        SyrodorRequest request;

        public QuestionSync(SQLiteConnection connection) : base(connection) { }

        public override string CacheKey { get { return "question-of-the-day"; } }
        public override long MaxAge { get { return Settings.QuestionOfTheDayMaxAge; } }

        public override async Task<Stream> GetStreamAsync()
        {
            // Stored so Cancel can stop this request; a later call overwrites it.
            request = new QuestionRequest();
            return await request.GetStreamAsync();
        }

        public override async Task ProcessAsync(Stream stream)
        {
            var parser = new ApiParser<Question>();
            var question = await parser.ParseAsync(stream);
            var store = new QuestionStore(connection);
            await store.InsertOrReplaceAsync(question);
        }

        public override void Cancel()
        {
            // Does nothing while no request exists yet.
            request?.Cancel();
        }
    }
}
