using System;
using SQLite;
using Syrodor.Core.Stores;

namespace Syrodor.Core.Sync
{
    /// <summary>
    /// A sync that stores into the database; its last update time is kept per CacheKey in the
    /// cache table.
    /// </summary>
    public abstract class DatabaseSync : BaseSync
    {
        protected readonly SQLiteConnection connection;

        protected DatabaseSync(SQLiteConnection connection)
        {
            this.connection = connection;
        }

        public override void WriteLastUpdatedTime(string key)
        {
            new CacheStore(connection).Update(key, DateTime.Now.Ticks);
        }

        public override long GetLastUpdatedTime(string key)
        {
            return new CacheStore(connection).LastUpdated(key);
        }
    }
}
