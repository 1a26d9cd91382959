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

        /// <summary>
        /// Each start begins a sync without waiting for it. NotSticky means Android does not
        /// restart the service if it is killed partway through.
        /// </summary>
        public override StartCommandResult OnStartCommand (Intent intent, StartCommandFlags flags, int startId)
        {
            DoSync();            
            return StartCommandResult.NotSticky;
        }

        /// <summary>
        /// Only started, never bound.
        /// </summary>
        public override IBinder OnBind (Intent intent)
        {
            return null;
        }

        async void DoSync()
        {
            using (var sync = new SyncAll(HockeyApp.Session.CurrentSession))
            {
                await sync.SyncAsync();
            }
        }
    }
}
