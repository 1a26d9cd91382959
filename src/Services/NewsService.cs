using Android.App;
using Android.Content;
using Syrodor.Core.Sync;

namespace Syrodor.Services
{
    [Service]
    public class NewsService : Service
    {
        public NewsService()
        {
        }

        /// <summary>
        /// Downloads the latest news into the store; started and not awaited by OnStartCommand. A
        /// failure leaves the stored news as they were.
        /// </summary>
        async void GetLatestNews()
        {
            var connection = Core.Database.Open();
            var news = new NewsSync(connection);

            try
            {
                await news.ExecuteAsync();
            }
            catch (System.Exception e)
            {
                // A failed download is written to the log rather than thrown, so it cannot end the app.
                System.Console.WriteLine(e);
            }
        }

        public override Android.OS.IBinder OnBind(Intent intent)
        {
            return null;
        }

        public override StartCommandResult OnStartCommand(Intent intent, StartCommandFlags flags, int startId)
        {
            // Each start command runs a new sync, so repeated starts can overlap.
            GetLatestNews();
            return StartCommandResult.NotSticky;
        }
    }
}
