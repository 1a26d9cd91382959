using System;
using System.IO;
using System.Threading.Tasks;
using Syrodor.Core.Models;
using Syrodor.Core.Parsers;
using Syrodor.Core.Requests;
using Syrodor.Core.Stores;
using SQLite;

namespace Syrodor.Core.Sync
{
    public class CourseSync : DatabaseSync
    {
        private readonly Session session;
        private SyrodorRequest request;

        public CourseSync(SQLiteConnection connection, Session session)
            : base(connection)
        {
            this.session = session;
        }

        public override string CacheKey
        {
            // Each user has a separate cache key, so one member's cache age does not apply to
            // another.
            get { return string.Format("courses-{0}", session.UserId); }
        }

        public override long MaxAge
        {
            get { return Settings.CoursesMaxAge; }
        }

        ///
        /// Contacts the server to get the course history.
        ///
        /// <returns>A task that represents the request returning a Stream of the course history.</returns>
        public async override Task<Stream> GetStreamAsync()
        {
            // The request is kept in a field so Cancel can reach it; Cancel before this point
            // finds nothing to cancel.
            request = new CourseRequest(session);
            return await request.GetStreamAsync();
        }

        ///
        /// Parses a Stream of the course history, updates the user's credits and saves the courses into the database.
        ///
        /// <param name="stream">Stream containing the course history.</param>
        /// <returns>A task that represents saving the course history into the database.</returns>
        /// <exception cref="SQLiteException">Thrown when there is a problem writing to the database.</exception>
        public async override Task ProcessAsync(Stream stream)
        {
            var parser = new ApiParser<CourseHistory>();
            CourseHistory courseHistory = await parser.ParseAsync(stream);

            // The credits and the courses are written in one transaction, so either both are saved
            // or neither is.
            try
            {
                connection.BeginTransaction();
                await UpdateUserCredits (courseHistory);
                await SaveCourses (courseHistory);
                connection.Commit ();
            }
            catch (Exception ex)
            {
                Console.WriteLine (ex);
                connection.Rollback ();
                // Rethrows after rolling back, so the caller still sees the failure.
                throw;
            }
        }

        private async Task UpdateUserCredits (CourseHistory courseHistory)
        {
            var user = session.User;
            // Changes the session's in-memory user as well as the stored row.
            user.TotalCredits = courseHistory.TotalCredits;

            var store = new UserStore (connection);
            await store.UpdateAsync (user);
        }

        private async Task SaveCourses (CourseHistory courseHistory)
        {
            var store = new CourseStore (connection);
            await store.ReplaceAllAsync (courseHistory.Courses);
        }

        public override void Cancel()
        {
            request?.Cancel();
        }
    }
}
