/*
 * Reads and rewrites the clause and category tables through the connection held by ModelStore.
 * Each query runs on a thread-pool task so callers can await it off the UI thread.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Syrodor.Core.Models;

namespace Syrodor.Core.Stores
{
	public class ClauseStore : ModelStore<Clause>
	{
		public ClauseStore () : base (Database.Open ())
		{
		}

		public ClauseStore (SQLite.SQLiteConnection connection)
			: base (connection)
		{
		}

		public async Task<List<Category>> AllCategoriesAsync ()
		{
			return await Task.Run (() => Db.Table<Category> ().ToList ());
		}

		public async Task<Clause> FindAsync (string clauseId)
		{
			// SingleOrDefault yields null when no clause has this id, and throws if more than one
			// does.
			return await Task.Run (() => Db.Table<Clause> ()
			                   .Where (clause => clause.Id.Equals (clauseId))
			                   .SingleOrDefault ());
		}

		public async Task ReplaceAllAsync (List<Category> categories, IEnumerable<Clause> clauses)
		{
			await Task.Run (() => {
				// The transaction makes the delete and reinsert all-or-nothing: if an insert
				// throws, the old rows stay in place.
				Db.RunInTransaction (() => ReplaceAll (categories, clauses));
			});
		}

		private void ReplaceAll (List<Category> categories, IEnumerable<Clause> clauses)
		{
			Db.DeleteAll<Clause> ();
			Db.DeleteAll<Category> ();
			Db.InsertAll (categories);
			foreach (var clause in clauses) {
				// InsertOrReplace lets a later clause with the same key overwrite an earlier one
				// instead of failing.
				Db.InsertOrReplace (clause);
			}
		}
	}
}
