/*
 * Refreshes all cached content in a fixed order, sharing one SQLite connection across the
 * database-backed syncs and awaiting each before the next starts.
 */
using System;
using SQLite;
using System.Net.Http;
using System.Threading.Tasks;
using Android.Content;
using Syrodor.Core.Requests;

namespace Syrodor.Core.Sync
{
    public class SyncAll
    {
        private readonly SQLiteConnection connection;

        public SyncAll(SQLiteConnection connection)
        {
            this.connection = connection;
        }

        public async Task ExecuteAsync()
        {
            // Each await rethrows a failure, which stops every later sync in this list.
            await new NewsSync(connection).ExecuteAsync();
            await new VideoSync(connection).ExecuteAsync();
            await new QuestionSync(connection).ExecuteAsync();
            await new EventSync(connection).ExecuteAsync();
            await new SavingsSync(connection).ExecuteAsync();
            // Arguments are local file name, site path to fetch, and maximum age.
            await new ContentSync("about_syrodor.html", "/about?app=1", Settings.AboutSyrodorMaxAge).ExecuteAsync();
            await new ContentSync("contact_syrodor.html", "/mobile/Contact-us", Settings.ContactUsMaxAge).ExecuteAsync();
            await new ContentSync("about_syrodor_college.html", "/mobile/about", Settings.AboutSyrodorCollegeMaxAge).ExecuteAsync();
        }
    }
}
