/*
 * Reads and bulk-replaces savings rows on a shared SQLite connection, running each blocking call
 * on the thread pool.
 */
using Syrodor.Core.Models;
using System.Collections.Generic;
using System.Linq;
using Android.Util;
using SQLite;
using System.Threading.Tasks;

namespace Syrodor.Core.Stores
{
    public class SavingsStore : ModelStore<Savings>
    {
        public SavingsStore(SQLiteConnection connection)
            : base(connection)
        {
        }

        public async Task<Savings> FindAsync(int savingsId)
        {
            // Yields null when no row has this ID.
            return await Task.Run(() => Db.Table<Savings>().Where(s => s.Id.Equals(savingsId)).FirstOrDefault());
        }

        public async Task ReplaceAllAsync(List<Savings> savingsList)
        {
            // The transaction makes the delete and insert commit together; an exception rolls both
            // back.
            await Task.Run(() => Db.RunInTransaction(() => ReplaceAll(savingsList)));
        }

        private void ReplaceAll(List<Savings> savingsList)
        {
            Db.DeleteAll<Savings>();
            Db.InsertAll(savingsList);
        }
    }
}
