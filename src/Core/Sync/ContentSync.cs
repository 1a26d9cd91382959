/*
 * Downloads one HTML page into a local file and treats that file's write time as its last-update
 * stamp. GetStreamAsync opens a request that Cancel can stop, and ProcessAsync overwrites the file
 * with the response stream. The timestamp methods ignore their key argument because the file path
 * already identifies the page.
 */
using System;
using System.IO;
using System.Net.Http;
using System.Threading.Tasks;
using Syrodor.Core.Requests;

namespace Syrodor.Core.Sync
{
    public class ContentSync : BaseSync
    {
        private readonly PathHelper paths = new PathHelper();
        private readonly string filePath;
        private readonly string relativeUrl;
        private readonly long TTL;
        /// <summary>
        /// Null until GetStreamAsync runs; Cancel checks for that.
        /// </summary>
        private SyrodorRequest request;

        public ContentSync(string filePath, string relativeUrl, long timeToLive)
        {
            this.filePath = filePath;
            this.relativeUrl = relativeUrl;
            TTL = timeToLive;
        }

        public override string CacheKey
        {
            get { return QualifiedPath; }
        }

        public override long MaxAge
        {
            get { return TTL; }
        }

        private string QualifiedPath
        {
            get { return paths.HtmlFile(filePath); }
        }

        public override async Task<Stream> GetStreamAsync()
        {
            request = new ContentRequest(relativeUrl);
            return await request.GetStreamAsync();
        }

        public override async Task ProcessAsync(Stream stream)
        {
            // File.Create truncates any earlier copy before writing.
            using (var fileStream = File.Create(QualifiedPath)) {
                await stream.CopyToAsync(fileStream);
            }
        }

        public override void WriteLastUpdatedTime(string key)
        {
            File.SetLastWriteTime(QualifiedPath, DateTime.Now);
        }

        public override long GetLastUpdatedTime(string key)
        {
            // A missing file gives a fixed early time rather than an exception.
            return File.GetLastWriteTime(QualifiedPath).Ticks;
        }

        public override void Cancel()
        {
            request?.Cancel();
        }
    }
}
