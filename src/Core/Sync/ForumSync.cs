/*
 * Syncs the legal forum under the cache key "legal-forum". It opens a local JSON file, parses it
 * into a LegalForum, and replaces the store's contents in a single transaction.
 */
using System;
using System.IO;
using System.Threading.Tasks;
using SQLite;
using Syrodor.Core.Models;
using Syrodor.Core.Stores;
using Syrodor.Core.Parsers;
using Syrodor.Core.Requests;

namespace Syrodor.Core.Sync
{
    public class ForumSync : DatabaseSync
    {
        readonly Session session;

        public ForumSync (SQLiteConnection connection, Session session) 
            : base (connection)
        {
            this.session = session;
        }

        public override string CacheKey { get { return "legal-forum"; } }
        /// <summary>
        /// The age limit comes from Settings, not from this class.
        /// </summary>
        public override long MaxAge { get { return Settings.LegalForumMaxAge; } }

        public override async Task<Stream> GetStreamAsync ()
        {
            // The forum is read from a local file, and nothing here awaits, so the file opens
            // synchronously.
            return File.OpenRead (new PathHelper().JsonFile("legal-forum.json"));
        }

        public override async Task ProcessAsync (Stream stream)
        {
            var parser = new ForumParser ();
            var forum = await parser.ParseAsync (stream);

            var store = new ForumStore (connection);
            await store.ReplaceAllAsync (forum);
        }

        public override void Cancel ()
        {
        }
    }
}
