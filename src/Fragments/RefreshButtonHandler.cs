/*
 * Adds a Refresh item to an options menu and runs a forced sync when that item is chosen. Refresh
 * opens a database connection, has the provider build the sync on it and awaits
 * ExecuteAsync(true). runningSync is set only while that runs, so Dispose can cancel it. After the
 * connection is closed, the provider hears one outcome: cancelled if Dispose ran, otherwise error
 * or complete.
 */
using System;
using Android.App;
using Android.Views;
using SQLite;
using Syrodor.Core.Sync;

namespace Syrodor.Fragments
{
    /// <summary>
    /// Puts a refresh item in the options menu. Choosing it runs the provider's sync, forced, on a
    /// new connection and reports back through the provider; after Dispose the outcome is reported
    /// as cancelled.
    /// </summary>
    public class RefreshButtonHandler<TSync> : IDisposable where TSync : BaseSync
    {
        public interface ISyncProvider
        {
            TSync CreateSync(SQLiteConnection connection);
            void OnRefreshComplete();
            void OnRefreshError(Exception e);
            void OnRefreshCancelled();
        }

        readonly ISyncProvider provider;
        TSync runningSync;
        bool disposed;

        public RefreshButtonHandler(Activity activity, ISyncProvider provider)
        {
            this.provider = provider;
        }

        public void OnCreateOptionsMenu(IMenu menu, MenuInflater inflater)
        {
            inflater.Inflate(Resource.Menu.main, menu);
        }

        public bool OnOptionsItemSelected(IMenuItem item)
        {
            if (item.ItemId != Resource.Id.Refresh) {
                // Any other item is left for the host to handle.
                return false;
            }

            Refresh();
            return true;
        }

        async void Refresh()
        {
            Exception error = null;
            using (var connection = Core.Database.Open()) {
                runningSync = provider.CreateSync(connection);
                try {
                    await runningSync.ExecuteAsync(true);
                } catch (Exception e) {
                    // The exception is kept rather than rethrown, so the connection is closed
                    // before the provider is told.
                    error = e;
                }
                runningSync = null;
            }

            // Disposal is checked first, so a sync that fails after Dispose is reported as
            // cancelled, not as an error.
            if (disposed) {
                provider.OnRefreshCancelled();
            } else if (error != null) {
                provider.OnRefreshError(error);
            } else {
                provider.OnRefreshComplete();
            }
        }

        public void Dispose()
        {
            disposed = true;
            // Refresh still reports cancelled once its await ends, whether or not the sync stopped
            // early.
            if (runningSync != null) {
                runningSync.Cancel();
            }
        }
    }
}
