using System;
using System.IO;
using Android.Util;
using System.Threading.Tasks;
using Syrodor.Core.Stores;
using Syrodor.Core.Parsers;
using Syrodor.Core.Models;
using Syrodor.Core.Requests;
using SQLite;

namespace Syrodor.Core.Sync
{
	/// <summary>
	/// Manage synchronization of OreApedia JSON file with local SQLite database
	/// </summary>
	public class SyrodorPediaSync : DatabaseSync
	{
		private readonly Session session;
		private const string JsonFilePath = "oreapedia.json";

		public SyrodorPediaSync(SQLiteConnection connection, Session session)
			: base(connection)
		{
			this.session = session;
		}

		public override string CacheKey {
			get {
				return "oreapedia";
			}
		}

		/// <summary>
		/// Age limit after which the cached copy is treated as stale.
		/// </summary>
		public override long MaxAge {
			get {
				return Settings.OreapediaMaxAge;
			}
		}

		/// <summary>
		/// Gets a stream providing the currently stored JSON without refreshing the cache
		/// </summary>
		/// <returns>The stream.</returns>
		public async override Task<Stream> GetStreamAsync()
		{
			PathHelper pathHelper = new PathHelper();
			// The file is opened on each call and never downloaded; the caller owns the returned
			// stream and must dispose it.
			return File.OpenRead(pathHelper.JsonFile(JsonFilePath));
		}

		/// <summary>
		/// Process the specified stream, unserializing the JSON data to models
		/// </summary>
		/// <param name="stream">Stream.</param>
		public async override Task ProcessAsync(Stream stream)
		{
			// Parsing finishes before the store is touched, so a parse failure leaves the existing
			// rows in place.
			SyrodorPedia root = await Parse(stream);
			SyrodorPediaStore store = new SyrodorPediaStore(connection);
			await store.ReplaceAllAsync(root);
		}

		static async Task<SyrodorPedia> Parse(Stream stream)
		{
			var parser = new SyrodorPediaParser();
			return await parser.ParseAsync(stream);
		}

		public override void Cancel()
		{
		}
	}
}
