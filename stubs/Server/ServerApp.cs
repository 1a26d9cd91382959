// Stand-in for the board's web services (Portfolio, College and Content services), its content site
// and the video feed: one ASP.NET Core minimal API answering from data.json.
using System.Collections.Concurrent;
using System.IO.Compression;
using System.Text.Encodings.Web;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace Syrodor.Server
{
    public static class ServerApp
    {
        /// <summary>Creates the app (args go to WebApplication.CreateBuilder; "--data PATH" picks the data file), maps every route and returns it unstarted.</summary>
        public static WebApplication Build(string[] args)
        {
            var builder = WebApplication.CreateBuilder(args);
            builder.Logging.SetMinimumLevel(LogLevel.Warning);
            var app = builder.Build();
            // Read from the arguments only, so an environment variable named DATA cannot pick the file.
            var i = Array.IndexOf(args, "--data");
            var path = i >= 0 && i + 1 < args.Length ? args[i + 1] : args.FirstOrDefault(a => a.StartsWith("--data="))?[7..];
            var data = ServerData.Load(path ?? Path.Combine(AppContext.BaseDirectory, "data.json"));
            new Routes(data).Map(app);
            return app;
        }
    }

    /// <summary>Writes DateTime the way DataContractJsonSerializer reads it: "\/Date(ms)\/", UTC.</summary>
    class WcfDateConverter : JsonConverter<DateTime>
    {
        static readonly long Epoch = DateTime.UnixEpoch.Ticks;
        public override DateTime Read(ref Utf8JsonReader reader, Type t, JsonSerializerOptions o)
        {
            var s = reader.GetString().Replace("\\", "");
            return s.StartsWith("/Date(") ? new DateTime(Epoch + long.Parse(s[6..s.IndexOf(')')]) * 10000, DateTimeKind.Utc) : DateTime.Parse(s);
        }
        public override void Write(Utf8JsonWriter writer, DateTime value, JsonSerializerOptions o)
        {
            // A local time is turned into UTC; an unspecified one is taken as UTC already.
            var ticks = value.Kind == DateTimeKind.Local ? value.ToUniversalTime().Ticks : value.Ticks;
            // Local values get no offset suffix here, whereas DataContractJsonSerializer writes
            // non-UTC DateTime values as \/Date(ms+hhmm)\/ with the local offset appended.
            writer.WriteRawValue($"\"\\/Date({(ticks - Epoch) / 10000})\\/\"", skipInputValidation: true);
        }
    }

    class Routes
    {
        readonly ServerData data;
        readonly ConcurrentDictionary<string, UserData> sessions = new(StringComparer.OrdinalIgnoreCase);
        readonly object gate = new();
        static readonly JsonSerializerOptions Json = new() { Encoder = JavaScriptEncoder.UnsafeRelaxedJsonEscaping, Converters = { new WcfDateConverter() } };

        public Routes(ServerData data) { this.data = data; }

        static IResult Reply(bool success, string message, object payload, int status = 200) =>
            Results.Json(new { Success = success, Message = message, Data = payload }, Json, "application/json; charset=utf-8", status);
        static IResult Ok(object payload, string message = "") => Reply(true, message, payload);
        static IResult Fail(string message, int status = 200) => Reply(false, message, null, status);

        /// <summary>Image and link paths in the data ("/images/x.png") are made absolute against the request's own host.</summary>
        static string Abs(HttpRequest req, string url) =>
            url != null && url.StartsWith('/') ? $"{req.Scheme}://{req.Host}{url}" : url;

        UserData SessionUser(string sessionId) => sessions.TryGetValue(sessionId ?? "", out var u) ? u : null;

        /// <summary>The reset takes a student id or member id; a numeric PersonID is accepted after those.</summary>
        UserData FindByLogin(string id) =>
            data.Users.FirstOrDefault(u => string.Equals(u.Login, id?.Trim(), StringComparison.OrdinalIgnoreCase))
            ?? data.Users.FirstOrDefault(u => int.TryParse(id, out var n) && u.PersonID == n);

        object UserJson(UserData u)
        {
            lock (gate)
                return new
                {
                    u.PersonID, MemberID = u.IsMember ? u.MemberID : 0, MLSBoardID = u.IsMember ? u.Board : null,
                    u.FirstName, u.LastName, u.TotalCredits, IsSyrodorMember = u.IsMember, u.RECORenewalDate, Password = (string)null,
                };
        }

        IResult SignIn(UserData user)
        {
            if (user == null) return Fail("The ID or password is not correct.", 401);
            var id = Guid.NewGuid().ToString();
            sessions[id] = user;
            return Ok(new { SessionID = id, Member = UserJson(user) }, $"Welcome, {user.FirstName}.");
        }

        static Dictionary<string, object> CourseJson(CourseData c)
        {
            var d = new Dictionary<string, object>
            {
                ["CourseID"] = c.CourseID, ["CourseName"] = c.CourseName, ["Hours"] = c.Hours, ["ExamCity"] = c.ExamCity,
                ["ExamLocation"] = c.ExamLocation, ["ExamVenue"] = c.ExamVenue, ["Location"] = c.Location, ["Mark"] = c.Mark,
                ["Segment"] = c.Segment, ["Status"] = c.Status, ["Venue"] = c.Venue, ["DeliveryMethod"] = c.DeliveryMethod,
                ["OrganisationText"] = c.OrganisationText, ["CourseCost"] = c.CourseCost, ["ScheduleTime"] = c.ScheduleTime,
                ["ContactTelephone"] = c.ContactTelephone, ["CourseSummary"] = c.CourseSummary,
            };
            // A date the course lacks is left out, so the app keeps DateTime.MinValue.
            if (c.CourseStartDate is DateTime start) d["CourseStartDate"] = start;
            if (c.ExamDate is DateTime exam) d["ExamDate"] = exam;
            return d;
        }

        static IResult Html(string page) =>
            page == null ? Results.NotFound() : Results.Content(page, "text/html; charset=utf-8");

        public void Map(WebApplication app)
        {
            // ---- PortfolioService: sign-in, password reset, RECO date ----
            app.MapGet("/PortfolioService.svc/students/{studentId}/{password}", (string studentId, string password) =>
                SignIn(data.Users.FirstOrDefault(u => !u.IsMember && string.Equals(u.Login, studentId, StringComparison.OrdinalIgnoreCase) && u.Password == password)));

            app.MapGet("/PortfolioService.svc/members/{memberId}/{password}/{boardId}", (string memberId, string password, string boardId) =>
                SignIn(data.Users.FirstOrDefault(u => u.IsMember && u.Login == memberId?.Trim() && u.Password == password && u.Board == boardId)));

            app.MapGet("/PortfolioService.svc/students/forgotpassword/step1", (string username) =>
            {
                if (string.IsNullOrWhiteSpace(username)) return Fail("Please enter your student or member ID.");
                var user = FindByLogin(username);
                if (user == null) return Fail($"No account was found for the ID {username}.");
                if (user.Emails.Count == 0) return Fail("There is no e-mail address on file for this account. Please contact the college.");
                return Ok(user.Emails.Select(e => new { e.Email, e.EmailID, e.Type }).ToList(), $"{user.Emails.Count} e-mail address(es) found.");
            });

            app.MapGet("/PortfolioService.svc/students/forgotpassword/step2", (string personID, string ipAddress, string email) =>
            {
                var user = FindByLogin(personID);
                if (user == null) return Fail($"No account was found for the ID {personID}.");
                var match = user.Emails.FirstOrDefault(e => string.Equals(e.Email, email?.Trim(), StringComparison.OrdinalIgnoreCase));
                if (match == null) return Fail($"{email} is not an e-mail address on file for this account.");
                return Reply(true, $"A new password has been sent to {match.Email}", null);
            });

            app.MapPut("/PortfolioService.svc/users/{sessionId}/reco", async (string sessionId, string date, HttpRequest req) =>
            {
                var user = SessionUser(sessionId);
                if (user == null) return Fail("Your session has expired. Please sign in again.", 401);
                var text = date;
                if (string.IsNullOrWhiteSpace(text)) text = await new StreamReader(req.Body).ReadToEndAsync();
                if (!long.TryParse(text?.Trim(), out var ticks) || ticks < DateTime.MinValue.Ticks || ticks > DateTime.MaxValue.Ticks)
                    return Fail("The RECO renewal date is not valid.", 400);
                var renewal = new DateTime(ticks, DateTimeKind.Utc);
                lock (gate) user.RECORenewalDate = renewal;
                return Ok(renewal.ToString("yyyy-MM-dd"), "RECO renewal date updated.");
            });

            // ---- CollegeService: the session user's course history ----
            app.MapGet("/CollegeService.svc/users/{sessionId}/courses", (string sessionId) =>
            {
                var user = SessionUser(sessionId);
                if (user == null) return Fail("Your session has expired. Please sign in again.", 401);
                return Ok(new { Courses = user.Courses.OrderBy(c => c.Segment).ThenBy(c => c.CourseStartDate).Select(CourseJson).ToList(), user.TotalCredits });
            });

            // ---- ContentService ----
            app.MapGet("/ContentService.svc/clauses/{sessionId}/root", (string sessionId) =>
            {
                var user = SessionUser(sessionId);
                if (user == null) return Fail("Your session has expired. Please sign in again.", 401);
                if (!user.IsMember) return Fail("Standard clauses are available to members only.", 401);
                return Ok(data.ClauseCategories.Select(cat => new
                {
                    cat.ItemID, cat.Category,
                    Clauses = cat.Clauses.Select(c => new { c.ItemID, c.Title, c.Content, ParentItemID = cat.ItemID, c.ClauseID }).ToList(),
                }).ToList());
            });

            app.MapGet("/ContentService.svc/events", (string fromDateTicks) =>
            {
                long from = 0;
                if (!string.IsNullOrEmpty(fromDateTicks) && (!long.TryParse(fromDateTicks, out from) || from < 0 || from > DateTime.MaxValue.Ticks))
                    return Fail("fromDateTicks is not a valid date.", 400);
                return Ok(data.Events.Where(e => e.Start.Ticks >= from).OrderBy(e => e.Start).Select(e => new
                {
                    e.ItemID, e.Title, e.Address, e.Contact, e.Description, e.Location, e.Phone, e.Room, e.Start, e.End,
                }).ToList());
            });

            app.MapGet("/ContentService.svc/news", (HttpRequest req) => Ok(data.News.Select(n => new
            {
                n.Id, n.Date, ImagePath = Abs(req, n.ImagePath), FeaturedImagePath = Abs(req, n.FeaturedImagePath), ShareLink = Abs(req, n.ShareLink),
                n.ShortDescription, n.Text, n.Title, n.IsFeatured,
            }).ToList()));

            app.MapGet("/ContentService.svc/questionOfTheDay", (HttpRequest req) =>
            {
                var q = data.QuestionOfTheDay;
                if (q == null) return Fail("There is no question of the day.");
                return Ok(new
                {
                    q.ItemID, q.ParentItemID, q.QuestionText, ShareLink = Abs(req, q.ShareLink),
                    MultipleChoise = q.Choices.Select(c => new { Id = 0, QuestionId = (string)null, c.Content, c.Correct, Selected = false, c.Feedback }).ToList(),
                });
            });

            app.MapGet("/ContentService.svc/membersavings", (HttpRequest req) => Ok(data.Savings.Select(s => new
            {
                s.Id, s.InnerHtml, LogoUrl = Abs(req, s.LogoUrl), s.Title,
            }).ToList()));

            // ---- Content site ----
            app.MapGet("/about", () => Html(data.Pages.GetValueOrDefault("about")));
            app.MapGet("/mobile/{page}", (string page) => Html(data.Pages.GetValueOrDefault("mobile/" + page)));

            // ---- Video feed (JSON-C playlist, not the envelope) ----
            app.MapGet("/feeds/api/playlists/{id}", (string id, HttpRequest req) =>
                data.Playlists.TryGetValue(id, out var videos)
                    ? Results.Json(new
                    {
                        apiVersion = "2.1",
                        data = new
                        {
                            id, totalItems = videos.Count, startIndex = 1, itemsPerPage = videos.Count,
                            items = videos.Select((v, i) => new
                            {
                                id = $"{id}-{i + 1}", position = i + 1,
                                video = new
                                {
                                    id = v.Id, title = v.Title, description = v.Description, viewCount = v.ViewCount, duration = v.Duration,
                                    thumbnail = new { sqDefault = Abs(req, v.Thumbnail), hqDefault = Abs(req, v.Image) },
                                },
                            }).ToList(),
                        },
                    }, Json)
                    : Results.Json(new { apiVersion = "2.1", error = new { code = 404, message = "Playlist not found: " + id } }, Json, statusCode: 404));

            // ---- Placeholder images ----
            app.MapGet("/images/{**name}", (string name) => Results.Bytes(Png.For(name), "image/png"));
        }
    }

    /// <summary>Builds a small solid-colour PNG (8x8, colour from the name) in memory.</summary>
    static class Png
    {
        static readonly ConcurrentDictionary<string, byte[]> Cache = new();
        static readonly uint[] Crc = Enumerable.Range(0, 256).Select(n =>
        {
            var c = (uint)n;
            for (var k = 0; k < 8; k++) c = (c & 1) != 0 ? 0xEDB88320 ^ (c >> 1) : c >> 1;
            return c;
        }).ToArray();

        public static byte[] For(string name) => Cache.GetOrAdd(name ?? "", Make);

        static byte[] Make(string name)
        {
            const int size = 8;
            var h = name.Aggregate(2166136261u, (a, ch) => (a ^ ch) * 16777619u);
            var raw = new byte[size * (1 + size * 3)];
            for (var y = 0; y < size; y++)
                for (var x = 0; x < size; x++)
                {
                    var p = y * (1 + size * 3) + 1 + x * 3;
                    raw[p] = (byte)(h >> 16 | 0x40); raw[p + 1] = (byte)(h >> 8 | 0x40); raw[p + 2] = (byte)(h | 0x40);
                }
            var z = new MemoryStream();
            using (var zs = new ZLibStream(z, CompressionLevel.Optimal, true)) zs.Write(raw);
            var png = new MemoryStream();
            png.Write(new byte[] { 0x89, 0x50, 0x4E, 0x47, 0x0D, 0x0A, 0x1A, 0x0A });
            Chunk(png, "IHDR", new byte[] { 0, 0, 0, size, 0, 0, 0, size, 8, 2, 0, 0, 0 });
            Chunk(png, "IDAT", z.ToArray());
            Chunk(png, "IEND", Array.Empty<byte>());
            return png.ToArray();
        }

        static void Chunk(Stream s, string type, byte[] body)
        {
            var typed = System.Text.Encoding.ASCII.GetBytes(type).Concat(body).ToArray();
            var crc = ~typed.Aggregate(0xFFFFFFFFu, (c, b) => Crc[(c ^ b) & 0xFF] ^ (c >> 8));
            s.Write(BigEndian((uint)body.Length)); s.Write(typed); s.Write(BigEndian(crc));
        }

        static byte[] BigEndian(uint v) => new[] { (byte)(v >> 24), (byte)(v >> 16), (byte)(v >> 8), (byte)v };
    }
}
