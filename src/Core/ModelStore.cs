/*
 * Generic base for SQLite-backed stores of one model type, working on a single connection passed
 * in at construction. The synchronous methods read the whole table, insert lists or update lists,
 * and each Async method runs its synchronous counterpart on a thread-pool task. Dispose disposes
 * the connection itself, so no other holder of that connection can use it afterwards.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Collections.Generic;

using Syrodor.Core.Models;

using SQLite;

namespace Syrodor.Core
{
	/// <summary>
	/// Base class for data stores.
	/// </summary>
	public abstract class ModelStore<T> : IDisposable where T : Model, new()
	{
		/// <summary>
		/// Database.
		/// </summary>
		readonly SQLiteConnection db = null;

		public ModelStore (SQLiteConnection db)
		{
			this.db = db;
		}

		protected SQLiteConnection Db {
			get {
				return db;
			}
		}

		public Task<List<T>> AllItemsAsync()
		{
			return Task.Run(() => {
				return AllItems ();
			});
		}

		public List<T> AllItems()
		{
			return Db.Table<T> ().ToList ();
		}

		public async Task<int> InsertAllAsync(IEnumerable<T> items)
		{
			return await Task.Run<int>(() => {
				return Db.InsertAll(items);
			});
		}
		
		public async Task UpdateAllAsync(IEnumerable<T> items)
		{
			await Task.Run (() => {
				UpdateAll(items);
			});
		}
		
		private void UpdateAll(IEnumerable<T> items)
		{
			Db.RunInTransaction (() => {
				// Sum forces the lazy Select to run, so that every Update executes inside the
				// transaction; without it no row would be written.
				items.Select (n => Db.Update(n)).Sum (n => n);
			});
		}

		public async Task SaveAsync(IEnumerable<T> items)
		{
			await Task.Run (() => {
				Save (items);
			});
		}

		public void Save(IEnumerable<T> items)
		{
			Db.InsertAll(items);
		}

		public void Dispose()
		{
			Db.Dispose();
		}
	}
}
