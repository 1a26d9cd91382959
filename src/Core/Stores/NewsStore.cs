using System;
using System.Linq;
using System.Threading.Tasks;
using System.Collections.Generic;

using Syrodor.Core.Models;

using SQLite;

namespace Syrodor.Core.Stores
{
	/// <summary>
	/// Data storage for news.
	/// </summary>
	public class NewsStore : ModelStore<NewsItem>
	{
		public NewsStore(SQLiteConnection db)
			: base(db)
		{
		}

		/// <summary>
		/// Each read builds a fresh query over the news table.
		/// </summary>
		TableQuery<NewsItem> Table {
			get { return Db.Table<NewsItem>(); }
		}

		public Task<NewsItem> FindAsync(int id)
		{
			return Task.Run(() =>
			{
				return Find(id);
			});
		}

		public NewsItem Find(int id)
		{
			// Returns null when no item has this id.
			return Db.Table<NewsItem>().Where(i => i.Id == id).FirstOrDefault();
		}

		/// <summary>
		/// Replace all news items, such as after pulling from web source.
		/// </summary>
		/// <returns>Async task.</returns>
		/// <param name="news">News.</param>
		public async Task ReplaceAllAsync(List<NewsItem> news)
		{
			await Task.Run (() => {
				Db.RunInTransaction(() => {
					ReplaceAll(news);
				});
			});
		}

		private void ReplaceAll(List<NewsItem> news)
		{
			// Delete then insert inside the caller's transaction; a failed insert restores the old
			// news.
			Db.DeleteAll<NewsItem>();
			Db.InsertAll(news);
		}
	}
}
