/*
 * Tests the caching in DatabaseSync through a subclass that counts fetches. A cache stamp younger
 * than MaxAge skips the fetch. An older stamp, or a forced run, fetches and stamps the current
 * time through CacheStore. A separate test calls each sync's Cancel before any fetch.
 */
using SQLite;
using Syrodor.Core.Models;
using Syrodor.Core.Stores;
using Syrodor.Core.Sync;
using Xunit;

namespace Syrodor.Tests;

public class SyncTests : IDisposable
{
    readonly SQLiteConnection db = new SQLiteConnection(":memory:");

    public SyncTests() => db.CreateTable<CacheInfo>();

    public void Dispose() => db.Dispose();

    /// <summary>
    /// Counts GetStreamAsync calls, ignores the stream it returns and keeps entries for one hour.
    /// </summary>
    class CountingSync : DatabaseSync
    {
        public int Fetches;
        public CountingSync(SQLiteConnection connection) : base(connection) { }
        public override string CacheKey => "counting";
        public override long MaxAge => TimeSpan.FromHours(1).Ticks;
        public override async Task<Stream> GetStreamAsync() { Fetches++; return new MemoryStream(); }
        public override async Task ProcessAsync(Stream stream) { }
        public override void Cancel() { }
    }

    [Fact]
    public async Task AFreshCacheSkipsTheFetch()
    {
        // A stamp 30 minutes old is within the one-hour MaxAge, so the run should not fetch.
        new CacheStore(db).Update("counting", DateTime.Now.AddMinutes(-30).Ticks);
        var sync = new CountingSync(db);

        await sync.ExecuteAsync();

        Assert.Equal(0, sync.Fetches);
    }

    [Fact]
    public void CancelBeforeAFetchDoesNothing()
    {
        foreach (BaseSync sync in new BaseSync[] { new ClauseSync(db, null), new ContentSync("a.html", "/a", 0), new CourseSync(db, null), new NewsSync(db), new EventSync(db), new QuestionSync(db), new SavingsSync(db), new VideoSync(db) })
            sync.Cancel();
    }

    [Fact]
    public async Task AStaleOrForcedSyncFetchesAndStampsTheTime()
    {
        var cache = new CacheStore(db);
        // A stamp two hours old exceeds the one-hour MaxAge, so the first run fetches. The second
        // run passes true and fetches even though the stamp is now fresh.
        cache.Update("counting", DateTime.Now.AddHours(-2).Ticks);
        var sync = new CountingSync(db);

        await sync.ExecuteAsync();
        var stamped = cache.LastUpdated("counting");
        await sync.ExecuteAsync(true);

        Assert.Equal(2, sync.Fetches);
        // The stale run's stamp must fall within the last minute.
        Assert.InRange(stamped, DateTime.Now.AddMinutes(-1).Ticks, DateTime.Now.Ticks);
        Assert.True(cache.LastUpdated("counting") >= stamped);
    }
}
