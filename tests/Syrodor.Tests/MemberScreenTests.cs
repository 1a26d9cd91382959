/*
 * Drives the app's signed-in screens with text commands to a Device and asserts on the screen
 * dumps, the app database and the local server. A student sees the portfolio segments, with those
 * lacking courses disabled, plus a course's detail and share text. A member, signed in with a
 * board picked, gets every segment enabled and the credit total, and can set a RECO date. That
 * date must reach both the User row and the server. Events are checked under a fixed time zone,
 * and savings by their logo URLs and one offer page.
 */
using Android;
using Xunit;

namespace Syrodor.Tests;

public class MemberScreenTests
{
    /// <summary>Signs in through the drawer's sign-in dialogs (a board position makes it a member) and opens the drawer.</summary>
    static Device SignIn(string id = "S1001", string password = "pass1", int board = 0, Device device = null)
    {
        // Row 0 of the first dialog is the student sign-in and row 1 the member one; only a member
        // also picks a board, so board 0 means a student.
        device ??= Phone.Start();
        device.Do("tap SignInButton", board == 0 ? "row 0" : "row 1", $"type student_id {id}", $"type password {password}");
        if (board > 0) device.Do($"pick board_spinner {board}");
        device.Do("button positive", "drawer open");
        return device;
    }

    [Fact]
    public void PortfolioListsTheSegmentsAndOpensOnlyThoseWithCourses()
    {
        var device = SignIn();

        var screen = device.Do("row menu_fragment 7", "row 2");

        Assert.Contains("action bar \"My Portfolio\"", screen);
        foreach (var title in new[] { "Pre-Registration", "Articling", "Brokerage", "Continuing Education" })
            Assert.Contains($"#practice_filter_item_text \"{title}\"", screen);
        // A segment without courses is disabled, and Continuing Education is for members only.
        Assert.Contains("1: LinearLayout\n        TextView #practice_filter_item_text \"Articling\"", screen);
        Assert.Contains("2: LinearLayout (disabled)\n        TextView #practice_filter_item_text \"Brokerage\"", screen);
        Assert.Contains("3: LinearLayout (disabled)\n        TextView #practice_filter_item_text \"Continuing Education\"", screen);
        screen = device.Do("row 0");
        Assert.Contains("action bar \"Pre-Registration Courses\"", screen);
        Assert.Contains("\"Residential Real Estate Transactions\"", screen);
    }

    [Fact]
    public async Task CourseListShowsCoursesCreditsAndSavesTheChosenRecoDate()
    {
        // A student signed in and out first: the screens read the member's own user row, not the first one.
        var device = SignIn();
        // Tapping the sign-in button while signed in signs the student out before the member signs
        // in on the same device.
        device.Do("tap SignInButton", "drawer open");
        SignIn("48213", "member1", 1, device);

        Assert.DoesNotContain("(disabled)", device.Do("row menu_fragment 7"));
        var screen = device.Do("row 1");
        Assert.Contains("action bar \"Articling Courses\"", screen);
        Assert.Contains("#RecoDateLabel", screen);
        // Articling shows the RECO date but no credit total; the total appears only on the
        // Continuing Education list below.
        Assert.DoesNotContain("#TotalCreditText", screen);

        screen = device.Do("back", "row 3");
        Assert.Contains("action bar \"Continuing Education Credits\"", screen);
        Assert.Contains("#TotalCreditText \"9\"", screen);
        Assert.Contains("#course_name_text \"Updating the Standard Forms\"\n        TextView #start_date_text \"October 01\"\n        TextView #mark_label \"Mark\"\n        TextView #mark_text \"Pass\"\n        TextView #course_status_text \"Completed\"", screen);
        Assert.Contains("#course_name_text \"Ethics in Multiple Offers\"\n        TextView #start_date_text \"January 01\"\n        TextView #course_status_text \"Registered\"", screen);

        Assert.Contains("| date picker", device.Do("tap EditRecoDate"));
        screen = device.Do("date 2032-02-14");

        Assert.Contains("#RecoDate \"February 14\"", screen);
        using (var db = device.Database())
            Assert.Equal(new DateTime(2032, 2, 14).Ticks, db.ExecuteScalar<long>("select RECORenewalDate from User where Id = 300201"));
        var signIn = $"{Phone.ServerUrl}/PortfolioService.svc/members/48213/member1/101";
        using var http = new HttpClient();
        // The server stores the app's ticks as UTC and writes (ticks - UnixEpoch ticks) / 10000,
        // so midnight of 2032-02-14 comes back as 1960329600000 ms in the member's sign-in reply.
        Assert.Contains("\"RECORenewalDate\":\"\\/Date(1960329600000)\\/\"", await http.GetStringAsync(signIn));
        // A second pick must overwrite the server's value: 1940544000000 ms is midnight UTC on
        // 2031-06-30.
        device.Do("tap EditRecoDate", "date 2031-06-30");
        Assert.Contains("Date(1940544000000)", await http.GetStringAsync(signIn));
    }

    [Fact]
    public void CourseDetailShowsTheFieldsTheCourseHasAndSharesIt()
    {
        var device = SignIn();

        var screen = device.Do("row menu_fragment 7", "row 0", "row 1", "option shareButton");

        Assert.Contains("action bar \"Online Course\"", screen);
        foreach (var shown in new[] { "#TxtCourseName \"Residential Real Estate Transactions\"", "#TxtCourseType \"Classroom\"",
                     "#TxtLocation \"North York\"", "#TxtVenue \"Room 210\"", "#TxtDuration \"48\"", "#TxtCourseDate \"April 08, 2024\"", "#LblCourseDate" })
            Assert.Contains(shown, screen);
        // Fields this course lacks must be absent together with their labels, not shown empty.
        foreach (var hidden in new[] { "ExamLocation", "ExamVenue", "ExamCity", "LblCity", "Organiser", "Cost", "ExamDate" })
            Assert.DoesNotContain(hidden, screen);
        Assert.Contains("SEND text/plain TITLE=\"Residential Real Estate Transactions\"", screen);
        // The share text is matched literally, including the line break and indentation inside the
        // course location.
        Assert.Contains("TEXT=\"Delivery Method: Classroom\nCourse Location:Room 210\n                North York\n", screen);
    }

    [Fact]
    public void EventsListTheFutureOnesAndTheDetailMapsAndSharesThem()
    {
        var device = SignIn();
        // Times show in the device's zone, here 4 hours behind UTC.
        Environment.SetEnvironmentVariable("TZ", "America/Toronto");
        // ClearCachedData makes TimeZoneInfo.Local reread TZ; the finally block resets both so the
        // rest of the test and later tests see the host's own zone.
        TimeZoneInfo.ClearCachedData();
        string list, screen;
        try { (list, screen) = (device.Do("row menu_fragment 9"), device.Do("row 0")); }
        finally { Environment.SetEnvironmentVariable("TZ", null); TimeZoneInfo.ClearCachedData(); }
        Assert.Contains("#date \"10:00 AM March 12\"", list);
        Assert.Contains("#time \"10:00 AM\"", screen);

        screen = device.Do("back");
        // With TZ reset the same first event reads 2:00 PM, four hours after the 10:00 AM above;
        // events come in start order, and the Annual General Meeting must not be listed.
        Assert.Contains("#title \"Standard Forms Update Seminar\"\n        TextView #date \"2:00 PM March 12\"\n      1: LinearLayout\n        TextView #title \"Market Outlook Webinar\"", screen);
        Assert.Contains("2: LinearLayout\n        TextView #title \"Realty Conference 2030\"", screen);
        Assert.DoesNotContain("Annual General Meeting", screen);

        screen = device.Do("row 0", "map", "option shareButton");
        foreach (var text in new[] { "#title \"Standard Forms Update Seminar\"", "#date \"March 12\"", "#time \"02:00 PM\"", "#duration \"3 hours\"",
                     "#location \"Syrodor College, North York Campus\"", "1 marker(s) at 43.7615,-79.4111", "intent VIEW geo:43.7615,-79.4111?z=17",
                     "TEXT=\"Date: March 12\nDuration: 3 hours\nLocation: Syrodor College, North York Campus\nTime: 02:00 PM\n\"" })
            Assert.Contains(text, screen);

        screen = device.Do("back", "row 1", "map");
        // An event whose location is TBD gets no marker and no geo intent, unlike the first event.
        Assert.Contains("#location \"TBD\"", screen);
        Assert.Contains("0 marker(s)", screen);
        Assert.DoesNotContain("intent VIEW", screen);
    }

    [Fact]
    public void SavingsShowTheOffersLogosAndOneOpensItsPage()
    {
        var device = SignIn();

        var screen = device.Do("row menu_fragment 10");
        // The server makes each /images/ logo path absolute against the request's host, so each
        // image source starts with Phone.ServerUrl.
        foreach (var logo in new[] { "savings-office", "savings-car", "savings-mobile" })
            Assert.Contains($"ImageView #savings_logo image {Phone.ServerUrl}/images/{logo}.png", screen);

        screen = device.Do("row 1");
        Assert.Contains("<p>Up to <strong>20%</strong> off daily and weekly rentals", screen);
        // Rendering the offer's HTML page must log no errors.
        Assert.Empty(device.Errors);
    }
}
