/*
 * Treats the database as installed when its versioned file exists. Installing drops and recreates
 * each model table on one connection, so all stored rows are lost.
 */
using Syrodor.Core.Models;
using Syrodor.Core.Models.LegalForum;

namespace Syrodor.Core.Installers
{
    public class DatabaseInstaller : IInstaller
    {
        public bool IsInstalled {
            get {
                // Reading Database.Path creates the databases folder but not the file, so this
                // stays false until a connection has been opened.
                return System.IO.File.Exists(Database.Path);
            }
        }

        public DatabaseInstaller ()
        {
        }

        public bool Install ()
        {
            // The connection is kept in a field because RecreateTable reads it. It is disposed
            // when the using block ends, so RecreateTable only works during Install.
            using (connection = Database.Open())
            {
                RecreateTable<User>();
                RecreateTable<Session>();
                RecreateTable<Choice>();
                RecreateTable<Question>();
                RecreateTable<NewsItem>();
                RecreateTable<EventInfo>();
                RecreateTable<Course>();
                RecreateTable<Video>();
                RecreateTable<Savings>();
                RecreateTable<SyrodorPedia>();
                RecreateTable<CacheInfo>();
                RecreateTable<Clause>();
                RecreateTable<Category>();
                RecreateTable<Heading>();
                RecreateTable<Section>();
                RecreateTable<LegalQuestion>();
                return true;
            }
        }

        /// <summary>
        /// Dropping the table first means every table is rebuilt from the current schema of T.
        /// </summary>
        private void RecreateTable<T>()
        {
            connection.DropTable<T>();
            connection.CreateTable<T>();
        }

        private SQLite.SQLiteConnection connection;
    }
}
