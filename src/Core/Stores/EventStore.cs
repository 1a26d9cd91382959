/*
 * Stores EventInfo rows, matched by a string Id, on the base class's connection. Find returns the
 * first matching event or null. ReplaceAllAsync upserts each given event inside one transaction,
 * so rows missing from the list stay in the table. ByDate lists the events starting now or later,
 * earliest first. Each Async method wraps its synchronous counterpart in Task.Run.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Collections.Generic;

using Syrodor.Core.Models;

using SQLite;

namespace Syrodor.Core.Stores
{
	/// <summary>
	/// Data storage for events.
	/// </summary>
	public class EventStore : ModelStore<EventInfo>
	{
		public EventStore(SQLiteConnection db)
			: base(db)
		{
		}

		public Task<EventInfo> FindAsync(string id)
		{
			return Task.Run(() =>
			{
				return Find(id);
			});
		}

		public EventInfo Find(string id)
		{
			return Db.Table<EventInfo>().Where(i => i.Id.Equals(id)).FirstOrDefault();
		}

		/// <summary>
		/// Replace all events.
		/// </summary>
		/// <returns>Async task.</returns>
		/// <param name="events">Events.</param>
		public async Task ReplaceAllAsync(List<EventInfo> events)
		{
			await Task.Run (() => {
				Db.RunInTransaction(() => {
					ReplaceAll(events);
				});
			});
		}

		private void ReplaceAll(List<EventInfo> events)
		{
			events.ForEach(e => Db.InsertOrReplace(e));
		}

		public async Task<List<EventInfo>> ByDateAsync()
		{
			return await Task.Run(() => {
				return ByDate ();
			});
		}

		private List<EventInfo> ByDate()
		{
			return Db.Table<EventInfo>().Where(e => e.Start >= DateTime.Now).OrderBy(e => e.Start).ToList();
		}
	}
}
