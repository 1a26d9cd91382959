/*
 * Signs students and members in and out, and drives the forgot-password flow against the local
 * server. Results are read from the screen's dialog lines, the device's toasts and errors, and the
 * device database. A successful sign-in stores the session, the user and related rows, and unlocks
 * menu entries. A failed one stores nothing. Signing out deletes the session and course data along
 * with the course cache stamps, and locks the menu again.
 */
using Xunit;

namespace Syrodor.Tests;

public class SignInTests
{
    /// <summary>
    /// Dialog content is drawn as lines starting with "| ". Joining those lines gives just the open
    /// dialog's text, or an empty string when no dialog is shown.
    /// </summary>
    static string Dialogs(string screen) => string.Join("\n", screen.Split('\n').Where(l => l.StartsWith("| ")));

    /// <summary>
    /// Cuts the screen at the menu view so title lookups ignore matching text elsewhere. This needs
    /// the drawer menu on screen.
    /// </summary>
    static string Menu(string screen) => screen.Substring(screen.IndexOf("MainMenuView"));

    /// <summary>
    /// Single requires exactly one menu line with the title. The entry counts as locked when that
    /// line names the ic_lock icon.
    /// </summary>
    static bool Locked(string screen, string title) => Menu(screen).Split('\n').Single(l => l.Contains($"#Title \"{title}\"")).Contains("ic_lock");

    /// <summary>
    /// Row 0 of the sign-in chooser is the student form, which has no board spinner.
    /// </summary>
    static string StudentSignIn(Android.Device device, string id, string password) =>
        device.Do("tap SignInButton", "row 0", $"type student_id {id}", $"type password {password}", "button positive");

    /// <summary>
    /// Opens a new connection for each count and disposes it after the query. The optional where
    /// text is appended as written.
    /// </summary>
    static int Count(Android.Device device, string table, string where = "")
    {
        using var db = device.Database();
        return db.ExecuteScalar<int>($"select count(*) from {table} {where}");
    }

    [Fact]
    public void AStudentSignsInAndTheirDataIsStored()
    {
        var device = Phone.Start();

        var screen = StudentSignIn(device, "S1001", "pass1");

        Assert.Empty(Dialogs(screen));
        // Exactly one toast, the sign-in confirmation, may have been shown.
        Assert.Equal(new[] { "signed in." }, device.Toasts);
        screen = device.Do("drawer open");
        Assert.Contains("Button #SignInButton \"Sign out\"", screen);
        Assert.Contains("TextView #SignedInAs \"Emily Tran\"", screen);
        foreach (var title in new[] { "My Portfolio Lite", "Events", "Member Savings" })
            Assert.False(Locked(screen, title), title);
        // A student's sign-in leaves the Reference Book locked.
        Assert.True(Locked(screen, "Reference Book"));
        using var db = device.Database();
        Assert.Equal(200101, db.ExecuteScalar<int>("select UserId from Session"));
        Assert.Equal(1, db.ExecuteScalar<int>("select count(*) from User"));
        Assert.Equal(3, db.ExecuteScalar<int>("select count(*) from Course"));
        Assert.NotEqual(0, db.ExecuteScalar<int>("select count(*) from EventInfo"));
        // The User table has no Password column, so the password is not kept as a field of the
        // stored user.
        Assert.DoesNotContain(db.GetTableInfo("User"), c => c.Name == "Password");
        Assert.Empty(device.Errors);
    }

    [Fact]
    public void AWrongPasswordShowsTheFailureAndStoresNothing()
    {
        var device = Phone.Start();

        var screen = StudentSignIn(device, "S1001", "wrong");

        Assert.Equal("| dialog \"Sign-in failed\"\n| message \"Your ID or password was not accepted, or the server could not be reached.\"\n| buttons: [positive: OK]", Dialogs(screen));
        Assert.Empty(device.Toasts);
        // The sum is zero only if the Session, User and Course tables are all empty.
        Assert.Equal(0, Count(device, "Session") + Count(device, "User") + Count(device, "Course"));
        screen = device.Do("button positive", "drawer open");
        Assert.Contains("Button #SignInButton \"Sign in\"", screen);
        Assert.True(Locked(screen, "My Portfolio Lite"));
    }

    [Fact]
    public void AMemberSignsInOnlyWithABoardAndReferenceUnlocks()
    {
        var device = Phone.Start();
        // Repeats the member sign-in with the board spinner entry given.
        string Member(int board) => device.Do("tap SignInButton", "row 1", "type student_id 48213", "type password member1",
            $"pick board_spinner {board}", "button positive", "drawer open");

        // Board entry 0 closes the dialog with no error dialog and no stored session.
        var screen = Member(0);
        Assert.Empty(Dialogs(screen));
        Assert.Contains("Button #SignInButton \"Sign in\"", screen);
        Assert.Equal(0, Count(device, "Session"));

        // Board entry 1 signs in, and the reference tables are filled as part of that sign-in.
        screen = Member(1);
        Assert.Equal(new[] { "signed in." }, device.Toasts);
        Assert.Contains("TextView #SignedInAs \"Priya Nadeau\"", screen);
        Assert.False(Locked(screen, "Reference Book"));
        Assert.NotEqual(0, Count(device, "Clause"));
        Assert.NotEqual(0, Count(device, "LegalQuestion"));
        Assert.NotEqual(0, Count(device, "SyrodorPedia"));
    }

    static string ForgotPassword(Android.Device device, string id)
    {
        // The neutral button on the student form opens the reset dialog, which must already hold
        // the ID typed before.
        var screen = device.Do("tap SignInButton", "row 0", $"type student_id {id}", "button neutral");
        Assert.Contains($"|   EditText \"{id}\"", screen);
        return device.Do("button positive");
    }

    [Fact]
    public void AResetWithOneAddressConfirmsAtOnce()
    {
        var screen = ForgotPassword(Phone.Start(), "S1001");

        Assert.Equal("| dialog \"Reset password successful\"\n| message \"A new password has been sent to emily.tran@mail.example\"\n| buttons: [positive: OK]", Dialogs(screen));
    }

    [Fact]
    public void AResetWithSeveralAddressesConfirmsTheChosenOne()
    {
        var device = Phone.Start();

        // This member ID has several addresses, so a chooser lists them. Its row 1 picks the
        // second address.
        var screen = ForgotPassword(device, "48213");
        Assert.Contains("| dialog \"Choose your e-mail address\"", screen);
        Assert.Contains("2: TextView #android:text1 \"priya.n@mail.example\"", screen);
        screen = device.Do("row 1");

        Assert.Equal("| dialog \"Reset password successful\"\n| message \"A new password has been sent to p.nadeau+home@home.example\"\n| buttons: [positive: OK]", Dialogs(screen));
    }

    [Fact]
    public void AResetForAnUnknownIdShowsTheErrorAndEndsTheProgress()
    {
        var device = Phone.Start();

        var screen = ForgotPassword(device, "X999");

        // For an unknown ID the server's own message is shown in the error dialog.
        Assert.Equal("| dialog \"Error\"\n| message \"No account was found for the ID X999.\"\n| buttons: [positive: OK]", Dialogs(screen));
        device.Do("button positive");
        // With the server unreachable, the dialog message starts with "Failed API request: " and
        // no unhandled error is recorded.
        Phone.UseServer(false);
        try { screen = ForgotPassword(device, "S1001"); }
        finally { Phone.UseServer(true); }
        Assert.StartsWith("| dialog \"Error\"\n| message \"Failed API request: ", Dialogs(screen));
        Assert.Empty(device.Errors);
    }

    [Fact]
    public void SigningOutDeletesTheUsersDataAndLocksTheMenu()
    {
        var device = Phone.Start();
        StudentSignIn(device, "S1001", "pass1");
        // While signed in, the college page's portfolio link is enabled.
        Assert.DoesNotContain("(disabled)", device.Do("drawer open", "row menu_fragment 4"));

        // Tapping the button again signs out and lands on the About page.
        var screen = device.Do("drawer open", "tap SignInButton");

        Assert.Contains("action bar \"About SYRODOR\"", screen);
        Assert.Contains("Button #SignInButton \"Sign in\"", screen);
        Assert.True(Locked(screen, "My Portfolio Lite"));
        Assert.Equal(0, Count(device, "Session") + Count(device, "Course"));
        // Cache stamps whose key starts with "courses" are removed along with the course rows.
        Assert.Equal(0, Count(device, "CacheInfo", "where Key like 'courses%'"));
        Assert.Contains("#my_portfolio_lite_link \"My Portfolio Lite\" (disabled)", device.Do("row menu_fragment 4"));
    }
}
