/*
 * Runs one cached sync step. It reads the stored last-update tick count for CacheKey, and if
 * forced or older than MaxAge, fetches a stream, processes it, then stores the update time.
 * Subclasses supply the key, the age limit, how the time is stored, and overrides of
 * GetStreamAsync and ProcessAsync, whose base forms throw NotSupportedException.
 */
using System;
using System.IO;
using System.Threading.Tasks;
using Android.Util;

namespace Syrodor.Core.Sync
{
    public abstract class BaseSync
    {
        public long LastUpdate {get; private set;}

        public virtual bool ShouldSync
        {
            get
            {
                // Both values are DateTime ticks of 100 ns, so a MaxAge of one hour is
                // 36,000,000,000; with LastUpdate still 0 the elapsed time is the whole current
                // tick count.
                var elapsed = DateTime.Now.Ticks - this.LastUpdate;

                return elapsed > this.MaxAge;
            }
        }

        public abstract string CacheKey {get;}
        public abstract long MaxAge {get;}

        protected BaseSync()
        {
        }

        public async Task ExecuteAsync()
        {
            await this.ExecuteAsync(false);
        }

        public async virtual Task ExecuteAsync(bool forceUpdate)
        {
            // LastUpdate is reloaded first so that ShouldSync judges against the stored time, not
            // a stale value.
            this.LastUpdate = await this.GetLastUpdatedTimeAsync(this.CacheKey);

            if (forceUpdate || this.ShouldSync)
            {
                using (var stream = await this.GetStreamAsync())
                {
                    await this.ProcessAsync(stream);
                }

                // Written only after processing succeeds; if fetching or processing throws, no
                // time is stored and the next run tries again.
                await this.WriteLastUpdatedTimeAsync(this.CacheKey);

                Console.WriteLine("Completed {0} sync", this.CacheKey);
            }

            else
            {
                Console.WriteLine("Skpping {0} sync", this.CacheKey);
            }

        }

        public virtual async Task<Stream> GetStreamAsync()
        {
            throw new NotSupportedException();
        }

        public virtual async Task ProcessAsync(Stream stream)
        {
            throw new NotSupportedException();
        }

        public async Task WriteLastUpdatedTimeAsync(string key)
        {
            await Task.Run(()=>this.WriteLastUpdatedTime(key));
        }

        public abstract void WriteLastUpdatedTime(string key);

        public async Task<long> GetLastUpdatedTimeAsync(string key)
        {
            return await Task.Run(()=>this.GetLastUpdatedTime(key));
        }

        public abstract long GetLastUpdatedTime(string key);

        public abstract void Cancel();
    }
}
