/*
 * Reads and bulk-replaces stored videos, running each blocking SQLite call on the thread pool.
 */
using System;
using SQLite;
using Syrodor.Core.Models;
using System.Threading.Tasks;

namespace Syrodor.Core.Stores
{
    public class VideoStore : ModelStore<Video>
    {
        public VideoStore(SQLiteConnection connection) : base(connection) { }

        public async Task<Video> FindAsync(string id)
        {
            // Yields null when no row has that Id.
            return await Task.Run(() => Db.Table<Video>().Where(v => v.Id.Equals(id)).FirstOrDefault());
        }

        public async Task ReplaceAllAsync(Video[] videos)
        {
            await Task.Run(() => Db.RunInTransaction(() => ReplaceAll(videos)));
        }

        void ReplaceAll(Video[] videos)
        {
            // Runs inside the transaction opened by ReplaceAllAsync, so if the insert fails the
            // delete is rolled back; an empty array leaves the table empty.
            Db.DeleteAll<Video>();
            Db.InsertAll(videos);
        }
    }
}
