using SQLite;

namespace Syrodor.Core.Models
{
    /// <summary>
    /// When the data kept under one cache key was last updated, in ticks.
    /// </summary>
    public class CacheInfo : Model
    {
        [PrimaryKey]
        public string Key { get; set; }

        public long LastUpdated { get; set; }
    }
}
