/*
 * Drives the app on a fresh device against the local server replacement and checks the public
 * screens: news, videos, question of the day, the college page and contact. Several tests edit the
 * device's SQLite database directly to plant stale rows. They then navigate away and back to show
 * that the list is read from the database, and use Refresh to show that the server's rows replace
 * the edits. Failure paths point the base addresses at a closed port inside try/finally, so later
 * steps and tests reach the server again.
 */
using Xunit;

namespace Syrodor.Tests;

public class PublicScreenTests
{
    /// <summary>
    /// The server's news titles, in the order the list is expected to show them.
    /// </summary>
    static readonly string[] News = { "Home sales rise for a third straight month", "New standard forms take effect January 1", "College opens registration for spring courses" };

    // The number of the list row whose lines hold the text.
    static int RowOf(string screen, string text)
    {
        // Starting at -1 means text found before any row header, or not found at all, answers -1.
        var row = -1;
        foreach (var line in screen.Split('\n'))
        {
            // A line ending in ": QuestionView" opens a new list row and starts with that row's
            // index. For example, "2: QuestionView" sets row to 2, and a later line holding the
            // text returns 2.
            if (line.TrimEnd().EndsWith(": QuestionView")) row = int.Parse(line.Trim().Split(':')[0]);
            if (line.Contains(text)) return row;
        }
        return -1;
    }

    [Fact]
    public void NewsListsTheServersRowsAndRefreshReloadsOrKeepsThemOnError()
    {
        var device = Phone.Start();
        var screen = device.Screen();
        // The three titles must appear top to bottom in the server's order, judged by their
        // positions in the screen text.
        Assert.True(screen.IndexOf(News[0]) < screen.IndexOf(News[1]) && screen.IndexOf(News[1]) < screen.IndexOf(News[2]));
        Assert.Contains("TextView #date \"March 03\"", screen);

        // Overwrites every stored title. Leaving for About and coming back must show "stale"
        // rather than the server's titles, so that navigation reads the database without fetching.
        using (var db = device.Database())
            db.Execute("update NewsItem set Title = 'stale'");
        Assert.DoesNotContain(News[0], device.Do("drawer open", "row menu_fragment 1", "drawer open", "row menu_fragment 2"));
        // Refresh must fetch again and replace the stale rows with the server's.
        screen = device.Do("option Refresh");
        Assert.DoesNotContain("stale", screen);
        Assert.True(screen.IndexOf(News[0]) < screen.IndexOf(News[2]));

        // With the closed port the refresh fails. The finally restores the server address even if
        // Do throws, so later tests are unaffected.
        Phone.UseServer(false);
        try { screen = device.Do("option Refresh"); }
        finally { Phone.UseServer(true); }
        // The failure appears as a toast, and the rows loaded earlier stay on screen.
        Assert.Contains("toast \"Could not refresh. Please try again later.\"", screen);
        Assert.Contains(News[2], screen);
    }

    [Fact]
    public void NewsDetailShowsTheArticleAndSharesItsLink()
    {
        var device = Phone.Start();

        // Row 1 is the second news item, which matches News[1]. The share option produces the
        // chooser intent checked below.
        var screen = device.Do("row NewsItems 1", "option shareButton");

        Assert.Contains($"TextView #news_title \"{News[1]}\"", screen);
        Assert.Contains("TextView #news_date \"February 20, 2025\"", screen);
        // The article image is fetched from the server's images path, so the expected address
        // includes the port chosen when the server started.
        Assert.Contains("ImageView #news_article_image image " + Phone.ServerUrl + "/images/news2.png (", screen);
        Assert.Contains("<p>The updated standard forms take effect on January 1.", screen);
        Assert.Contains($"intent CHOOSER INTENT=[SEND text/plain TITLE=\"{News[1]}\"", screen);
        // The shared text is the title followed by the article's public link.
        Assert.Contains($"TEXT=\"{News[1]}: https://www.realtyboard.example/news/new-standard-forms\"", screen);
    }

    [Fact]
    public void VideosListTheFeedAndRefreshReloadsIt()
    {
        var device = Phone.Start();
        // Drawer row 3 opens Videos.
        var screen = device.Do("row menu_fragment 3");
        Assert.Contains("action bar \"Videos\"", screen);
        Assert.Contains("ImageView #Thumbnail image " + Phone.ServerUrl + "/images/video1-sq.png (", screen);
        Assert.Contains("TextView #Title \"Understanding the Standard Forms\"", screen);
        Assert.Contains("TextView #ViewCount \"1523 views\"", screen);
        Assert.Contains("TextView #Duration \"4:05\"", screen);
        // A duration of 62:05 shows that minutes are not folded into hours.
        Assert.Contains("TextView #Duration \"62:05\"", screen);

        // Deleting every video row means that returning to Videos must show no "Welcome to the
        // College" until Refresh fetches the feed again.
        using (var db = device.Database())
            db.Execute("delete from Video");
        Assert.DoesNotContain("Welcome to the College", device.Do("drawer open", "row menu_fragment 1", "drawer open", "row menu_fragment 3"));
        Assert.Contains("TextView #Title \"Welcome to the College\"", device.Do("option Refresh"));
    }

    [Fact]
    public void VideoDetailShowsTheVideoAndTheImageOpensIt()
    {
        var device = Phone.Start();

        // Row 2 opens the third video, and tapping its image fires the VIEW intent checked last.
        var screen = device.Do("row menu_fragment 3", "row 2", "tap image");

        Assert.Contains("ImageView #image image " + Phone.ServerUrl + "/images/video3-hq.png (", screen);
        Assert.Contains("TextView #title \"Welcome to the College\"", screen);
        Assert.Contains("TextView #body \"What new students can expect from their first course.\"", screen);
        Assert.Contains("TextView #view_count \"310 views\"", screen);
        // A clip under a minute still shows a zero minutes field.
        Assert.Contains("TextView #duration \"0:59\"", screen);
        Assert.Contains("intent VIEW http://www.youtube.com/watch?v=vK1l2M3n4O5", screen);
    }

    [Fact]
    public void QuestionOfTheDayAnswersOnceRefreshesWithTheStoredChangeAndShares()
    {
        var device = Phone.Start();
        var screen = device.Do("row menu_fragment 5");
        // The heading uses today's local date, so the expected text is built when the test runs.
        Assert.Contains($"TextView #question_for \"Question for {DateTime.Now:MMMM d, yyyy}\"", screen);
        Assert.Contains("TextView #question_text \"A buyer's offer is conditional on financing.", screen);
        foreach (var letter in new[] { "A", "B", "C", "D" })
            Assert.Contains($"TextView #Letter \"{letter}\"", screen);

        // The row index is found from the choice text rather than assumed, because the test does
        // not rely on the order of the choices on screen.
        var right = $"row choices {RowOf(screen, "The buyer, in the buyer's")}";
        screen = device.Do(right);
        Assert.Contains("ImageView #Correct", screen);
        Assert.Contains("\"Correct. The standard clause leaves it", screen);
        // Tapping the correct choice a second time must leave the screen exactly as it was.
        Assert.Equal(screen, device.Do(right));
        screen = device.Do($"row choices {RowOf(screen, "The seller")}");
        Assert.Contains("ImageView #Incorrect", screen);
        Assert.Contains("\"No. The condition is for the buyer's benefit", screen);

        // Edits one stored choice. Refresh must reload the question, showing the server's text and
        // clearing both answer marks.
        using (var db = device.Database())
            db.Execute("update Choice set Content = 'stale' where Content = 'The lender'");
        screen = device.Do("option Refresh", "option shareButton");
        Assert.DoesNotContain("stale", screen);
        Assert.DoesNotContain("ImageView #", screen);
        Assert.Contains("TextView #AnswerText \"The lender\"", screen);
        Assert.Contains("TEXT=\"SYRODOR College Question of the Day: https://www.realtyboard.example/question-of-the-day\"", screen);
    }

    [Fact]
    public void CollegeLinksToItsPageAndTheQuestionWithThePortfolioLockedSignedOut()
    {
        var device = Phone.Start();

        // While signed out, drawer row 4 opens the college page with its portfolio link disabled.
        var screen = device.Do("row menu_fragment 4");
        Assert.Contains("TextView #my_portfolio_lite_link \"My Portfolio Lite\" (disabled)", screen);
        screen = device.Do("tap about_syrodor_college");
        Assert.Contains("action bar \"About the College\"", screen);
        Assert.Contains("<h1>SYRODOR Real Estate College</h1>", screen);
        // Back returns to the college page, and its question link opens Question of the Day.
        Assert.Contains("action bar \"Question of the Day\"", device.Do("back", "tap question_of_the_day"));
    }

    [Fact]
    public void ContactShowsThePageAndTheOfficeOnTheMapWhichOpensMaps()
    {
        var device = Phone.Start();

        // The map command taps the map, which produces the geo intent.
        var screen = device.Do("row menu_fragment 6", "map");

        Assert.Contains("<h1>Contact SYRODOR</h1>", screen);
        Assert.Contains("Phone: <a href=\"tel:416-555-0100\">416-555-0100</a><br>", screen);
        // The map camera is fixed on the office, with exactly one marker there.
        Assert.Contains("MapView #map camera 43.761215,-79.356449 zoom 14 (fixed), 1 marker(s) at 43.761215,-79.356449", screen);
        Assert.Contains("intent VIEW geo:43.761215,-79.356449?z=14", screen);

        // A culture that writes decimals with a comma.
        System.Globalization.CultureInfo.DefaultThreadCurrentCulture = new("fr-FR");
        // Under fr-FR the assertion below still requires dots in the geo URI. Resetting the
        // culture to null in finally keeps other tests on the default culture.
        try { screen = device.Do("map"); }
        finally { System.Globalization.CultureInfo.DefaultThreadCurrentCulture = null; }
        Assert.Contains("intent VIEW geo:43.761215,-79.356449?z=14", screen);
    }
}
