/*
 * Builds the versioned database file path and opens SQLite connections to it. Each Open call
 * returns a new connection, which the caller must dispose.
 */
using System;
using Android.Content;

namespace Syrodor.Core
{
    public static class Database
    {
        public static string Path {
            // Version 3 gives <Personal>/databases/syrodor-3.db.
            get { return new PathHelper().DatabasePath(String.Format("syrodor-{0}.db", Version)); }
        }

        public static SQLite.SQLiteConnection Open ()
        {
            return new SQLite.SQLiteConnection(Path);
        }

        /// <summary>
        /// Changing this renames the database file, so DatabaseInstaller no longer finds a file at
        /// Database.Path.
        /// </summary>
        const int Version = 3;
    }
}
