/*
 * Signs a member in against the local server, opens the Reference Book and checks its three tabs.
 * These are the clause categories with their clauses, the legal forum's headings, sections and
 * questions, and the encyclopedia's topic tree with its articles. Titles lifts every title text
 * off a screen so lists can be compared in order. Sharing is checked through the intents the
 * device records on screen.
 */
using System.Text.RegularExpressions;
using Android;
using Xunit;

namespace Syrodor.Tests;

public class ReferenceTests
{
    /// <summary>Signs member 48213 in (board 101) and opens the Reference Book from the drawer.</summary>
    static Device OpenReference(out string screen)
    {
        // Board spinner entry 1 is picked because entry 0 does not sign in. Drawer row 8 is the
        // Reference Book.
        var device = Phone.Start();
        screen = device.Do("tap SignInButton", "row 1", "type student_id 48213", "type password member1",
            "pick board_spinner 1", "button positive", "drawer open", "row menu_fragment 8");
        return device;
    }

    /// <summary>
    /// Collects the quoted text of every title or android:text1 TextView in screen order. For
    /// example, 'TextView #title "Leases"' gives "Leases".
    /// </summary>
    static string[] Titles(string screen) =>
        Regex.Matches(screen, "TextView #(?:title|android:text1) \"([^\"]*)\"").Select(m => m.Groups[1].Value).ToArray();

    [Fact]
    public void EachTabShowsItsOwnList()
    {
        var device = OpenReference(out var screen);

        Assert.Contains("action bar \"Reference Book\"", screen);
        Assert.Contains("tabs: [0: Clauses]*  [1: Legal Forum]  [2: SYRODORpedia]", screen);
        Assert.Equal(new[] { "Conditions", "Financing", "Leases" }, Titles(screen));
        Assert.Contains("TextView #title \"Deposits\"", device.Do("tab 1"));
        Assert.Equal(new[] { "Agency", "Closing", "Deposit" }, Titles(device.Do("tab 2")));
        // Going back to tab 0 must show the clause categories again, unchanged by visiting the
        // other tabs.
        Assert.Equal(new[] { "Conditions", "Financing", "Leases" }, Titles(device.Do("tab 0")));
    }

    [Fact]
    public void AClauseCategoryListsItsClausesAndAClauseShowsAndSharesItsText()
    {
        var device = OpenReference(out _);

        // The first "row 1" opens the second category, and the second "row 1" opens that
        // category's second clause.
        Assert.Equal(new[] { "Condition - Arranging a New Mortgage", "Deposit - Additional Deposit" }, Titles(device.Do("row 1")));
        var screen = device.Do("row 1");
        Assert.Contains("<p>The Buyer agrees to pay a further sum as an additional deposit", screen);
        screen = device.Do("option shareButton");
        Assert.Contains("SEND text/plain TITLE=\"Deposit - Additional Deposit\"", screen);
        // Matches allows line breaks or spaces between the title and the clause text in the shared
        // message.
        Assert.Matches("TEXT=\"Deposit - Additional Deposit:\\s+The Buyer agrees to pay", screen);
    }

    [Fact]
    public void TheLegalForumListsHeadingsWithSectionsAndOpensQuestions()
    {
        var device = OpenReference(out _);

        var screen = device.Do("tab 1");
        Assert.Equal(new[] { "Agency and Representation", "Multiple representation", "Disclosure",
            "Agreements of Purchase and Sale", "Deposits", "Conditions" }, Titles(screen));
        // Row 3 is a heading, so tapping it leaves the screen as it was. Row 4 is a section and
        // opens its questions.
        Assert.Equal(screen, device.Do("row 3"));

        string question, answer;
        using (var db = device.Database())
        {
            // Reads the stored question straight from the database so its full text can be
            // compared. It must be longer than 200 characters for the truncation check to mean
            // anything.
            question = db.ExecuteScalar<string>("select Question from LegalQuestion where Id = ?", "q1");
            answer = db.ExecuteScalar<string>("select Answer from LegalQuestion where Id = ?", "q1");
        }
        Assert.True(question.Length > 200);
        screen = device.Do("row 4");
        Assert.Contains("action bar \"Legal Forum\"", screen);
        // The list shows only the first 200 characters of a long question, while the detail screen
        // below shows it whole.
        Assert.Equal(new[] { question[..200], "Can the listing brokerage return the deposit to the buyer when a condition is not met?" }, Titles(screen));

        screen = device.Do("row 0");
        Assert.Contains($"TextView #question \"{question}\"", screen);
        Assert.Contains($"TextView #answer \"{answer}\"", screen);
    }

    [Fact]
    public void AnEncyclopediaTopicOpensItsChildrenAndALeafShowsAndSharesItsArticle()
    {
        var device = OpenReference(out _);

        device.Do("tab 2");
        // Row 0 is a topic with children, so it opens another list rather than an article.
        Assert.Equal(new[] { "Buyer representation", "Seller representation" }, Titles(device.Do("row 0")));
        var screen = device.Do("row 1");
        Assert.Contains("action bar \"SYRODORpedia\"", screen);
        // The WebView's base is the app's asset folder, so the relative stylesheet link resolves.
        // The stylesheet must also exist in the built Assets folder.
        Assert.Contains("WebView base file:///android_asset/", screen);
        Assert.Contains("<link href=\"Stylesheets/SyrodorPedia-Android.css\"", screen);
        Assert.True(File.Exists(Path.Combine(Path.GetDirectoryName(typeof(SyrodorApplication).Assembly.Location), "Assets", "Stylesheets", "SyrodorPedia-Android.css")));
        Assert.Contains("<p>A listing agreement makes the seller a client of the brokerage.", screen);

        screen = device.Do("option shareButton");
        // Articles are shared as message/rfc822 with a subject, unlike the plain-text shares of
        // clauses and news.
        Assert.Contains("SEND message/rfc822 SUBJECT=\"Seller representation\"", screen);
        Assert.Matches("TEXT=\"Seller representation:\\s+Seller representation\\s+A listing agreement makes the seller", screen);
    }
}
