/*
 * Runs the app through Phone against the local server to check its background sync. A first start
 * fills six content tables and records five cache keys. A sync run after news and the html pages
 * are made stale writes each page exactly as the server serves it. A restart whose caches are
 * fresh refills nothing. The news service, run first with no server and without errors, fills the
 * news table once the server is back.
 */
using Xunit;

namespace Syrodor.Tests;

public class BackgroundSyncTests
{
    /// <summary>
    /// Kept in the same order as the counts asserted first, so NewsItem must hold 3 rows, Video 3,
    /// Question 1, Choice 4, EventInfo 4 and Savings 3.
    /// </summary>
    static readonly string[] Tables = { "NewsItem", "Video", "Question", "Choice", "EventInfo", "Savings" };

    [Fact]
    public void AStartFillsEveryTableAndAStaleSyncWritesThePages()
    {
        var device = Phone.Start();
        using (var db = device.Database())
        {
            Assert.Equal(new[] { 3, 3, 1, 4, 4, 3 }, Tables.Select(t => db.ExecuteScalar<int>($"select count(*) from {t}")));
            Assert.Equal(new[] { "events", "news", "question-of-the-day", "savings", "videos" },
                db.QueryScalars<string>("select Key from CacheInfo order by Key"));
            db.Execute("delete from NewsItem");
        }
        // Pages dated eight days back and a zero news LastUpdated below are what make the
        // following sync a stale one.
        var html = Path.Combine(device.DataFolder, "Documents", "html");
        foreach (var page in Directory.GetFiles(html))
            File.SetLastWriteTime(page, DateTime.Now.AddDays(-8));
        using (var db = device.Database())
            db.Execute("update CacheInfo set LastUpdated = 0 where Key = 'news'");

        var screen = device.Do("service Syrodor.Services.SyncService");

        Assert.Contains("toast \"Sync started.\"", screen);
        Assert.Contains("toast \"Sync finished.\"", screen);
        Assert.Equal(3, screen.Split('\n').Count(l => l.Contains("TextView #title")));
        var client = new HttpClient();
        // Each saved page must match, text for text, the server's reply for its path; the about
        // page is fetched with app=1.
        foreach (var (file, path) in new[] { ("about_syrodor.html", "/about?app=1"), ("contact_syrodor.html", "/mobile/Contact-us"), ("about_syrodor_college.html", "/mobile/about") })
            Assert.Equal(client.GetStringAsync(Phone.ServerUrl + path).Result, File.ReadAllText(Path.Combine(html, file)));
    }

    [Fact]
    public void AStartWhoseCachesAreFreshFetchesNothing()
    {
        var device = Phone.Start();
        device.Quit();
        using (var db = device.Database())
            foreach (var table in Tables)
                db.Execute($"delete from {table}");

        // Same data folder, so the tables emptied above stay empty only if fresh caches keep the
        // start from fetching anything.
        var again = Phone.Start(folder: device.DataFolder);

        using (var db = again.Database())
            Assert.All(Tables, t => Assert.Equal(0, db.ExecuteScalar<int>($"select count(*) from {t}")));
    }

    [Fact]
    public void NewsServiceFetchesTheLatestNewsIntoTheStore()
    {
        var device = Phone.Start(withServer: false);
        device.Do("service Syrodor.Services.NewsService");
        Assert.Empty(device.Errors);
        // The first run had no server and still logged no error; only now can the service reach
        // the news route.
        Phone.UseServer(true);

        device.Do("service Syrodor.Services.NewsService");

        using (var db = device.Database())
            Assert.Equal(3, db.ExecuteScalar<int>("select count(*) from NewsItem"));
    }
}
