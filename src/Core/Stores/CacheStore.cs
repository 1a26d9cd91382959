using System.Threading.Tasks;
using Syrodor.Core.Models;
using SQLite;

namespace Syrodor.Core.Stores
{
    /// <summary>
    /// Keeps the last update time of each cache key; a key with no record reads as 0.
    /// </summary>
    public class CacheStore : ModelStore<CacheInfo>
    {
        public CacheStore(SQLiteConnection connection) : base(connection)
        {
        }

        public long LastUpdated(string key)
        {
            var info = Db.Find<CacheInfo>(key);
            return info == null ? 0 : info.LastUpdated;
        }

        public void Update(string key, long ticks)
        {
            Db.InsertOrReplace(new CacheInfo { Key = key, LastUpdated = ticks });
        }

        public async Task Delete(string key)
        {
            await Task.Run(() => Db.Delete<CacheInfo>(key));
        }
    }
}
