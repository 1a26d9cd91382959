/*
 * Runs a full sync each time the service is started and reports its start and end on the event
 * bus. OnStartCommand starts DoSync without awaiting it and returns NotSticky, so the system
 * doesn't restart the service if its process is killed. Binding isn't offered.
 */
using System;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Util;
using Syrodor.Core.Sync;
using Syrodor.Core.Events;
using Syrodor.Core.Models;

namespace Syrodor.Services
{
    [Service]
    public class SyncService : Service
    {
        public SyncService()
        {

        }

        public override StartCommandResult OnStartCommand (Intent intent, StartCommandFlags flags, int startId)
        {
            DoSync();            
            return StartCommandResult.NotSticky;
        }

        public override IBinder OnBind (Intent intent)
        {
            return null;
        }

        async void DoSync()
        {
            this.Bus().Publish(new SyncStartedEvent());
            try
            {
                // The connection is disposed whether SyncAll finishes or throws.
                using (var connection = Core.Database.Open())
                {
                    await new SyncAll(connection).ExecuteAsync();
                }
                this.Bus().Publish(new SyncCompletedEvent());
            }
            catch (Exception e)
            {
                // A failed sync is reported to listeners rather than thrown.
                this.Bus().Publish(new SyncCompletedEvent(e));
            }
        }
    }
}
