/*
 * Runs sign-in as an Android service. Callers build an intent with one of the Login overloads:
 * student id and password, or member id, board id and password. OnStartCommand reads the
 * login_type extra and dispatches to the matching request. The shared Login method fetches and
 * parses a Session, saves the user and session, and syncs the user's data. It reports progress on
 * the event bus with start, courses-updated, success and failure events.
 */
using System.IO;
using System.Net.Http;
using System.Threading.Tasks;
using System.Xml;
using Android.App;
using Android.Content;
using Syrodor.Core;
using Syrodor.Core.Events;
using Syrodor.Core.Models;
using Syrodor.Core.Parsers;
using Syrodor.Core.Requests;
using Syrodor.Core.Stores;
using Syrodor.Core.Sync;
using SQLite;

namespace Syrodor
{
    [Service]
    public class LoginService : Service
    {
        public LoginService()
        {
        }

        private const string STUDENT_ID = "student_id";
        private const string MEMBER_ID = "member_id";
        private const string SYRODOR_BOARD_ID = "syrodor_board_id";
        private const string PASSWORD = "password";
        private const string LOGIN_TYPE = "login_type";
        /// <summary>
        /// These are the accepted values of the login_type extra; OnStartCommand throws for any
        /// other value.
        /// </summary>
        private const int STUDENT_LOGIN = 0;
        private const int MEMBER_LOGIN = 1;

        /// <summary>
        /// This only builds the intent; the caller must start the service with it for sign-in to
        /// happen.
        /// </summary>
        public static Intent Login(Context context, string studentId, string password)
        {
            var intent = new Intent(context, typeof (LoginService));

            intent.PutExtra(STUDENT_ID, studentId);
            intent.PutExtra(PASSWORD, password);
            intent.PutExtra(LOGIN_TYPE, STUDENT_LOGIN);

            return intent;
        }

        /// <summary>
        /// This overload differs from the student one by adding the board id and tagging the intent
        /// as a member login.
        /// </summary>
        public static Intent Login(Context context, string memberId, string syrodorBoardId, string password)
        {
            var intent = new Intent(context, typeof (LoginService));

            intent.PutExtra(MEMBER_ID, memberId);
            intent.PutExtra(SYRODOR_BOARD_ID, syrodorBoardId);
            intent.PutExtra(PASSWORD, password);
            intent.PutExtra(LOGIN_TYPE, MEMBER_LOGIN);

            return intent;
        }

        /// <summary>
        /// async void because OnStartCommand cannot await; exceptions other than those caught in
        /// Login escape here unobserved by the caller.
        /// </summary>
        async void StudentLogin(Intent intent)
        {
            var studentId = intent.GetStringExtra(STUDENT_ID);
            var password = intent.GetStringExtra(PASSWORD);

            await Login(LoginRequest.Create(studentId, password));
        }

        async void MemberLogin(Intent intent)
        {
            var memberId = intent.GetStringExtra(MEMBER_ID);
            var syrodorBoardId = intent.GetStringExtra(SYRODOR_BOARD_ID);
            var password = intent.GetStringExtra(PASSWORD);

            await Login(LoginRequest.Create(memberId, syrodorBoardId, password));
        }

        private static async Task<Stream> GetStream(LoginRequest request)
        {
            return await request.GetStreamAsync();
        }

        private static async Task<Session> Parse(Stream stream)
        {
            var parser = new ApiParser<Session>();
            return await parser.ParseAsync(stream);
        }

        /// <summary>
        /// Publishes a start event, then exactly one of success or failure for HTTP, time-out, I/O and
        /// XML errors; other exception types publish no outcome event.
        /// </summary>
        private async Task Login(LoginRequest request)
        {
            PublishSignInStartEvent();

            // The stream is declared outside the try so finally can dispose it even when parsing,
            // saving or syncing fails.
            Stream stream = null;

            try
            {
                stream = await GetStream(request);
                var session = await Parse(stream);

                // User and session are saved, and the user's data synced, before the success events,
                // so subscribers that read the database see the new session and its courses.
                using (var db = Database.Open())
                {
                    await SaveSession(db, session);
                    await new UserDataSync(db, session).ExecuteAsync();

                    PublishCoursesUpdatedEvent();
                    PublishSuccessfulLoginEvent(session);
                }
            }
            catch (System.Exception e) when (e is FailedApiRequest || e is TaskCanceledException || e is IOException)
            {
                // Failed API requests, cancellations (HttpClient time-outs surface as
                // TaskCanceledException) and I/O errors share one message.
                PublishFailedSignInEvent(Resources.GetString(2131034205));
            }
            catch (XmlException)
            {
                // Malformed response XML gets its own message, separate from network failures.
                PublishFailedSignInEvent(Resources.GetString(2131034206));
            }
            finally
            {
                if (stream != null)
                {
                    stream.Dispose();
                }
            }
        }

        private void PublishSignInStartEvent()
        {
            this.Bus().Publish(new SignInStartedEvent());
        }

        private void PublishSuccessfulLoginEvent(Session session)
        {
            this.Bus().Publish(new SignInSuccessfulEvent(session));
        }

        private void PublishFailedSignInEvent(string message)
        {
            this.Bus().Publish(new SignInFailedEvent(message));
        }

        private void PublishCoursesUpdatedEvent()
        {
            this.Bus().Publish(new CourseHistoryUpdatedEvent());
        }

        private async Task SaveSession(SQLiteConnection db, Session session)
        {
            var user = session.User;
            // The parsed user's id is copied into the session's UserId before storing, so the
            // saved session refers to the user row.
            session.UserId = user.Id;

            var userStore = new UserStore(db);
            var sessionStore = new SessionStore(db);

            // The user goes through create-or-update, so repeat sign-ins replace the row; the
            // session is stored through CreateAsync.
            await userStore.CreateOrUpdateAsync(user);
            await sessionStore.CreateAsync(session);
        }

        public override Android.OS.IBinder OnBind(Intent intent)
        {
            // Binding is not supported, so the service is driven by start intents.
            return null;
        }

        public override StartCommandResult OnStartCommand(Intent intent, StartCommandFlags flags, int startId)
        {
            const int ERROR = -1;
            // A missing extra yields -1, which falls through to the default case and throws.
            var loginType = intent.GetIntExtra(LOGIN_TYPE, ERROR);

            switch (loginType)
            {
                case STUDENT_LOGIN:
                    // Neither login is awaited, so OnStartCommand returns at once while the
                    // sign-in continues.
                    StudentLogin(intent);
                    break;
                case MEMBER_LOGIN:
                    MemberLogin(intent);
                    break;
                default:
                    throw new System.ArgumentException("Missing or invalid login_type: " + loginType);
            }
            
            // With NotSticky, Android does not restart the service to redeliver this intent if the
            // process is killed.
            return StartCommandResult.NotSticky;
        }
    }
}
