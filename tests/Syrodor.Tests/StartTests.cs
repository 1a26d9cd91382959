/*
 * Starts the app without a server and checks the first-start install. Every expected table must
 * exist, the bundled html and json files must be copied into Documents, and the drawer must be
 * open on News with the signed-in entries locked. A second start on the same data folder must keep
 * the database contents and open with the drawer closed. Other tests run the HTML formatter on its
 * own and run the sync service offline.
 */
using Xunit;

namespace Syrodor.Tests;

public class StartTests
{
    /// <summary>
    /// The exact set of tables, compared sorted and excluding SQLite's internal tables.
    /// </summary>
    static readonly string[] Tables = { "User", "Session", "Choice", "Question", "NewsItem", "EventInfo", "Course", "Video",
        "Savings", "SyrodorPedia", "CacheInfo", "Clause", "Category", "Heading", "Section", "LegalQuestion" };

    [Fact]
    public void StartInstallsOpensTheMenuOnNewsAndASecondStartSkipsTheInstall()
    {
        var device = Phone.Start(withServer: false);
        var screen = device.Screen();

        var personal = Path.Combine(device.DataFolder, "Documents");
        using (var db = device.Database())
            Assert.Equal(Tables.OrderBy(t => t), db.QueryScalars<string>("select name from sqlite_master where type = 'table' and name not like 'sqlite_%'").OrderBy(t => t));
        foreach (var file in new[] { "html/about_syrodor.html", "html/contact_syrodor.html", "html/about_syrodor_college.html", "json/oreapedia.json", "json/legal-forum.json" })
            Assert.True(File.Exists(Path.Combine(personal, file)), file);
        Assert.Contains("activity MainActivity", screen);
        Assert.Contains("(drawer open)", screen);
        Assert.Contains("Button #SignInButton \"Sign in\"", screen);
        foreach (var title in new[] { "About SYRODOR", "News", "Videos", "SYRODOR Real Estate College", "Question of the Day", "Contact Us" })
            Assert.Contains($"TextView #Title \"{title}\"", screen);
        foreach (var locked in new[] { "My Portfolio Lite", "Reference Book", "Events", "Member Savings" })
            Assert.Contains($"TextView #Title \"{locked}\" icons ", screen.Split('\n').Single(l => l.Contains($"\"{locked}\"") && l.Contains("ic_lock")));
        Assert.Contains("ListView #NewsItems", screen);
        Assert.Contains("action bar \"News\"", screen);

        // The inserted row must survive the second start, which shows the install does not
        // recreate the tables.
        using (var db = device.Database())
            db.Execute("insert into NewsItem (Title) values ('kept')");
        // The two backs finish the activity.
        device.Do("drawer close", "drawer open", "drawer close", "back", "back");
        Assert.True(device.Finished);

        // Reusing the same DataFolder makes this a second start on the existing install.
        var again = Phone.Start(withServer: false, folder: device.DataFolder).Screen();
        Assert.Contains("\"kept\"", again);
        Assert.Contains("(drawer closed)", again);
    }

    [Fact]
    public void AboutShowsTheInstalledPageThroughTheFormatter()
    {
        var device = Phone.Start(withServer: false);

        var screen = device.Do("row menu_fragment 1");

        Assert.Contains("action bar \"About SYRODOR\"", screen);
        Assert.Contains("max-width:100%", screen);
        var page = File.ReadAllText(Path.Combine(device.DataFolder, "Documents", "html", "about_syrodor.html"));
        Assert.Contains(page.Split('\n').First(l => l.Contains("<h1>")).Trim(), screen);

        // The formatter lowercases the head tag, injects viewport and iframe sizing rules, and
        // wraps the dashed phone number in a tel link. The run of digits inside the image path is
        // left unlinked.
        var html = new HtmlFormatter().Format("<HEAD></HEAD><img src=\"/p/41655501001.png\"> 416-555-0100");
        Assert.StartsWith("<head>\r\n<meta name=\"viewport\"", html);
        Assert.Contains("iframe {max-width:100%; width:auto;", html);
        Assert.EndsWith("<img src=\"/p/41655501001.png\"> <a href=\"tel:416-555-0100\">416-555-0100</a>", html);
    }

    [Fact]
    public void AFailedSyncIsReportedAndTheAppKeepsRunning()
    {
        var device = Phone.Start(withServer: false);

        // Runs the sync service with the addresses pointing at a closed port.
        var screen = device.Do("service Syrodor.Services.SyncService");

        Assert.Contains("toast \"Sync Failed.", screen);
        Assert.Contains("activity MainActivity", screen);
        // No question was ever stored, so sharing reports a missing Question of the Day instead of
        // failing.
        Assert.Contains("toast \"Missing Question of the Day\"", device.Do("drawer open", "row menu_fragment 5", "option shareButton"));
        Assert.Empty(device.Errors);
    }
}
