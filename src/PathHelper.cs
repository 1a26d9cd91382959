/*
 * Maps file names to paths under the app's Personal folder, with one subfolder each for databases,
 * HTML, JSON and images. Each folder property creates its directory if it is missing, so asking
 * for a path also creates its parent folder. The file itself is not created.
 */
using System;
using System.IO;

namespace Syrodor
{
    public class PathHelper
    {
        private string AppFolder {
            get {
                return Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);
            }
        }
        private string DatabaseFolder {
            get {
                // For example, DatabasePath("syrodor-3.db") gives
                // <Personal>/databases/syrodor-3.db.
                return EnsureFolder(Path.Combine(AppFolder, "databases"));
            }
        }

        private string HtmlFolder {
            get {
                return EnsureFolder(Path.Combine(AppFolder, "html"));
            }
        }

        private string JsonFolder {
            get {
                return EnsureFolder(Path.Combine(AppFolder, "json"));
            }
        }

        private string ImageFolder {
            get {
                return EnsureFolder(Path.Combine(AppFolder, "images"));
            }
        }

        /// <summary>
        /// Path.Combine returns filename unchanged when it is already an absolute path.
        /// </summary>
        public string DatabasePath (string filename)
        {
            return Path.Combine(DatabaseFolder, filename);
        }

        public string HtmlFile (string filename)
        {
            return Path.Combine(HtmlFolder, filename);
        }

        public string JsonFile (string filename)
        {
            return Path.Combine(JsonFolder, filename);
        }

        public string Images (string filename)
        {
            return Path.Combine(ImageFolder, filename);
        }

        /// <summary>
        /// Runs on every folder property read; Directory.CreateDirectory also creates any missing
        /// parent folders.
        /// </summary>
        private string EnsureFolder (string path)
        {
            if (!Directory.Exists(path)) {
                Directory.CreateDirectory(path);
            }

            return path;
        }
    }
}
