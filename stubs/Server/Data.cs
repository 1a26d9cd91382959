// Stand-in for the board's web services, its content site and the video feed: the records behind them, read from data.json.
using System.Text.Json;

namespace Syrodor.Server
{
    /// <summary>
    /// Holds the records behind the server's services as plain classes that System.Text.Json fills
    /// from one JSON file. Load reads that file with case-insensitive property names, skipped
    /// comments and trailing commas allowed. It then copies Pages and Playlists into dictionaries
    /// whose keys ignore case, because the serializer's case option does not apply to dictionary
    /// keys.
    /// </summary>
    public class EmailData { public string Email { get; set; } public int EmailID { get; set; } public int Type { get; set; } }

    public class CourseData
    {
        public int CourseID { get; set; }
        public string CourseName { get; set; }
        public DateTime? CourseStartDate { get; set; }
        public string Hours { get; set; }
        public int Credits { get; set; }
        public string ExamCity { get; set; }
        public DateTime? ExamDate { get; set; }
        public string ExamLocation { get; set; }
        public string ExamVenue { get; set; }
        public string Location { get; set; }
        public string Mark { get; set; }
        public int Segment { get; set; }
        public string Status { get; set; }
        public string Venue { get; set; }
        public string DeliveryMethod { get; set; }
        public string OrganisationText { get; set; }
        public string CourseCost { get; set; }
        public string ScheduleTime { get; set; }
        public string ContactTelephone { get; set; }
        public string CourseSummary { get; set; }
    }

    /// <summary>A student (Login is the student id) or a board member (Login is the member id, Board its MLS board).</summary>
    public class UserData
    {
        public string Kind { get; set; }
        public string Login { get; set; }
        public string Password { get; set; }
        public int PersonID { get; set; }
        public int MemberID { get; set; }
        public string Board { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public DateTime? RECORenewalDate { get; set; }
        public List<EmailData> Emails { get; set; } = new();
        public List<CourseData> Courses { get; set; } = new();
        public bool IsMember => Kind == "member";
        /// <summary>Credits count only for courses the user has completed.</summary>
        public int TotalCredits => Courses.Where(c => c.Status == "Completed").Sum(c => c.Credits);
    }

    public class ClauseData { public string ItemID { get; set; } public string ClauseID { get; set; } public string Title { get; set; } public string Content { get; set; } }
    public class CategoryData { public string ItemID { get; set; } public string Category { get; set; } public List<ClauseData> Clauses { get; set; } = new(); }

    public class EventData
    {
        public string ItemID { get; set; }
        public string Title { get; set; }
        public string Address { get; set; }
        public string Contact { get; set; }
        public string Description { get; set; }
        public string Location { get; set; }
        public string Phone { get; set; }
        public string Room { get; set; }
        public DateTime Start { get; set; }
        public DateTime End { get; set; }
    }

    public class NewsData
    {
        public int Id { get; set; }
        public DateTime Date { get; set; }
        public string ImagePath { get; set; }
        public string FeaturedImagePath { get; set; }
        public string ShareLink { get; set; }
        public string ShortDescription { get; set; }
        public string Text { get; set; }
        public string Title { get; set; }
        public bool IsFeatured { get; set; }
    }

    public class ChoiceData { public string Content { get; set; } public bool Correct { get; set; } public string Feedback { get; set; } }
    public class QuestionData
    {
        public string ItemID { get; set; }
        public string ParentItemID { get; set; }
        public string QuestionText { get; set; }
        public string ShareLink { get; set; }
        public List<ChoiceData> Choices { get; set; } = new();
    }

    public class SavingsData { public int Id { get; set; } public string Title { get; set; } public string LogoUrl { get; set; } public string InnerHtml { get; set; } }

    public class VideoData
    {
        public string Id { get; set; }
        public string Title { get; set; }
        public string Description { get; set; }
        public int ViewCount { get; set; }
        public int Duration { get; set; }
        public string Thumbnail { get; set; }
        public string Image { get; set; }
    }

    public class ServerData
    {
        public List<UserData> Users { get; set; } = new();
        public List<CategoryData> ClauseCategories { get; set; } = new();
        public List<EventData> Events { get; set; } = new();
        public List<NewsData> News { get; set; } = new();
        public QuestionData QuestionOfTheDay { get; set; }
        public List<SavingsData> Savings { get; set; } = new();
        /// <summary>Content site pages by path ("about", "mobile/contact-us", ...).</summary>
        public Dictionary<string, string> Pages { get; set; } = new();
        public Dictionary<string, List<VideoData>> Playlists { get; set; } = new();

        public static ServerData Load(string path)
        {
            var options = new JsonSerializerOptions { PropertyNameCaseInsensitive = true, ReadCommentHandling = JsonCommentHandling.Skip, AllowTrailingCommas = true };
            var data = JsonSerializer.Deserialize<ServerData>(File.ReadAllText(path), options);
            data.Pages = new Dictionary<string, string>(data.Pages, StringComparer.OrdinalIgnoreCase);
            data.Playlists = new Dictionary<string, List<VideoData>>(data.Playlists, StringComparer.OrdinalIgnoreCase);
            return data;
        }
    }
}
