/*
 * Stores User rows through a SQLite connection, either one passed in or one from Database.Open,
 * running each operation on a thread-pool task.
 */
namespace Syrodor.Core.Stores
{
	using System;
	using System.Linq;
	using System.Threading.Tasks;

	using Syrodor.Core.Models;

	public class UserStore : ModelStore<User>
	{
		public UserStore() : base(Database.Open()) { }
		public UserStore(SQLite.SQLiteConnection db) : base(db) { }

		#region Async Interface

		public async Task CreateOrUpdateAsync(User user)
		{
			// Inserts the user, or replaces the existing row with the same primary key.
			await Task.Run(() => this.Db.InsertOrReplace(user));
		}

		public async Task<int> UpdateAsync(User user)
		{
			// Returns the number of rows changed, which is zero when no row matches the user's
			// key.
			return await Task.Run(() => this.Db.Update(user));
		}

		public async Task<User> FindAsync(int id)
		{
			// Yields null when no user has this id.
			return await Task.Run(() => this.Db.Table<User>().Where(u => u.Id == id).SingleOrDefault());
		}

		#endregion
	}
}
