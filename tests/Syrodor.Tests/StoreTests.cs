/*
 * Exercises the data stores against an in-memory SQLite connection. xUnit builds a new instance
 * for each test, so each test gets fresh tables from the constructor, and Dispose closes the
 * connection afterwards. The tests cover news replacement and lookup, questions stored with their
 * choices, course counts per segment, and the forum flattened into heading and section rows.
 */
using SQLite;
using Syrodor.Core.Models;
using Syrodor.Core.Models.LegalForum;
using Syrodor.Core.Requests;
using Syrodor.Core.Stores;
using Xunit;

namespace Syrodor.Tests;

public class StoreTests : IDisposable
{
    readonly SQLiteConnection db = new SQLiteConnection(":memory:");

    public StoreTests()
    {
        db.CreateTable<NewsItem>();
        db.CreateTable<Question>();
        db.CreateTable<Choice>();
        db.CreateTable<Course>();
        db.CreateTable<Heading>();
        db.CreateTable<Section>();
        db.CreateTable<LegalQuestion>();
    }

    public void Dispose() => db.Dispose();

    [Fact]
    public async Task ReplaceAllReplacesTheNewsAndFindLooksUpById()
    {
        var store = new NewsStore(db);
        // The second ReplaceAll must drop "old", so only the two new titles remain.
        await store.ReplaceAllAsync(new List<NewsItem> { new NewsItem { Title = "old" } });
        await store.ReplaceAllAsync(new List<NewsItem> { new NewsItem { Title = "first" }, new NewsItem { Title = "second" } });

        var items = await store.AllItemsAsync();
        Assert.Equal(new[] { "first", "second" }, items.Select(i => i.Title));
        Assert.Equal("second", (await store.FindAsync(items[1].Id)).Title);
        // An unknown id gives null rather than throwing.
        Assert.Null(store.Find(-1));
    }

    /// <summary>
    /// Builds a question whose choice is marked correct only when its content is "right".
    /// </summary>
    static Question Question(string id, params string[] choices) => new Question {
        Id = id, QuestionText = "Q" + id,
        Choices = choices.Select(c => new Choice { Content = c, Correct = c == "right" }).ToList()
    };

    [Fact]
    public async Task LatestQuestionComesWithItsChoicesAndAStoredAgainQuestionShowsItsChange()
    {
        var store = new QuestionStore(db);
        await store.InsertOrReplaceAsync(Question("1", "a", "b"));
        await store.InsertOrReplaceAsync(Question("2", "right", "wrong"));
        // Storing id 2 again replaces its choices: "wrong" goes and "changed" comes in.
        await store.InsertOrReplaceAsync(Question("2", "right", "changed"));

        var latest = await store.LatestAsync();
        Assert.Equal("Q2", latest.QuestionText);
        Assert.Equal(new[] { "changed", "right" }, latest.Choices.Select(c => c.Content).OrderBy(c => c));
        // Every stored question keeps exactly two choices, so storing a question again does not
        // add to its old set.
        Assert.All(await store.AllAsync(), q => Assert.Equal(2, q.Choices.Count));

        await store.InsertOrReplaceAsync(Question("3", "a", "b", "c", "d"));
        await store.InsertOrReplaceAsync(Question("3", "a", "b", "c", "e"));
        // Replacing question 3 keeps four choices in Id order, with "d" replaced by "e".
        Assert.Equal(new[] { "a", "b", "c", "e" }, (await store.FindAsync("3")).Choices.OrderBy(c => c.Id).Select(c => c.Content));
    }

    [Fact]
    public void FillCourseCountsCountsEachSegmentsCourses()
    {
        // Segment 1 has two courses, segment 2 has none and segment 3 has one.
        db.InsertAll(new[] { new Course { Id = 1, Segment = 1 }, new Course { Id = 2, Segment = 1 }, new Course { Id = 3, Segment = 3 } });
        var summaries = new[] { 1, 2, 3 }.Select(s => CourseSegmentSummary.Create(0, s)).ToArray();

        new CourseStore(db).FillCourseCounts(summaries);

        Assert.Equal(new[] { 2, 0, 1 }, summaries.Select(s => s.CourseCount));
    }

    [Fact]
    public async Task ForumHeadingsComeEachAboveTheirSections()
    {
        // Leases is given before Agency. The rows come back ordered by heading title, and each
        // heading is followed by its sections.
        var forum = new LegalForum(new List<KeyValuePair<Heading, Section[]>> {
            new(new Heading { Id = "h2", Title = "Leases" }, new[] { new Section { Id = "s2", HeadingId = "h2", Title = "Deposits", Questions = new List<LegalQuestion> { new LegalQuestion { Id = "q1", SectionId = "s2", Question = "?" } } } }),
            new(new Heading { Id = "h1", Title = "Agency" }, new[] { new Section { Id = "s1", HeadingId = "h1", Title = "Duties", Questions = new List<LegalQuestion>() } }),
        });
        var store = new ForumStore(db);
        await store.ReplaceAllAsync(forum);

        var rows = await store.GetHeadingsAsync();

        Assert.Equal(new[] { "Agency", "Duties", "Leases", "Deposits" }, rows.Select(r => r.IsHeading ? r.HeadingTitle : r.SectionTitle));
        Assert.Equal(new[] { true, false, true, false }, rows.Select(r => r.IsHeading));
        // Questions are looked up by their section's id.
        Assert.Equal("q1", (await store.GetQuestionsForAsync("s2")).Single().Id);
    }
}
