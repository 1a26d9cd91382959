/*
 * Runs the user's syncs one after another on a shared connection: courses, then events, then the
 * reference data. Each sync is awaited before the next starts, so an exception in one stops the
 * ones after it.
 */
using System;
using System.Threading.Tasks;

using Android.Util;
using SQLite;

using Syrodor.Core.Models;
using Syrodor.Core.Stores;

namespace Syrodor.Core.Sync {
    public class UserDataSync
    {
        readonly SQLiteConnection connection;
        readonly Session session;

        public UserDataSync(SQLiteConnection connection, Session session) {
            this.connection = connection;
            this.session = session;
        }

        public async Task ExecuteAsync ()
        {
           var courses = new CourseSync (connection, session);
           await courses.ExecuteAsync ();
           var events = new EventSync (connection);
           await events.ExecuteAsync ();

            // The clause, forum and SyrodorPedia syncs run only when the session grants reference
            // access.
            if (session.CanAccessReferences) {
                var clauses = new ClauseSync (connection, session);
                await clauses.ExecuteAsync ();

                var forum = new ForumSync (connection, session);
                await forum.ExecuteAsync ();

                var syrodorPedia = new SyrodorPediaSync (connection, session);
                await syrodorPedia.ExecuteAsync ();
            }
        }
    }
}
