using Syrodor.Core.Models;
using Syrodor.Core.Models.LegalForum;

namespace Syrodor.Core.Installers
{
    /// <summary>
    /// Creates the local database schema.
    /// </summary>
    public class DatabaseInstaller : IInstaller
    {
        public bool IsInstalled {
            get {
                // The file name carries Database.Version, so bumping the version makes this false
                // and Install runs again against a new file.
                return System.IO.File.Exists(Database.Path);
            }
        }

        public DatabaseInstaller ()
        {
        }

        public bool Install ()
        {
            // The connection field is only valid inside this using block.
            using (connection = Database.Open())
            {
                EnsureExists<User>();
                EnsureExists<Session>();
                EnsureExists<Choice>();
                EnsureExists<Question>();
                EnsureExists<NewsItem>();
                EnsureExists<EventInfo>();
                EnsureExists<Course>();
                EnsureExists<Video>();
                EnsureExists<Savings>();
                EnsureExists<SyrodorPedia>();
                EnsureExists<CacheInfo>();
                EnsureExists<Clause>();
                EnsureExists<Category>();
                EnsureExists<Heading>();
                EnsureExists<Section>();
                EnsureExists<LegalQuestion>();
                return true;
            }
        }

        private void EnsureExists<T>()
        {
            // Dropping first means Install always empties these tables. Any existing rows are
            // lost.
            connection.DropTable<T>();
            connection.CreateTable<T>();
        }

        private SQLite.SQLiteConnection connection;
    }
}
