/*
 * Background service that runs a database installer and an asset installer (reading from the app's
 * assets) only when the application reports it is not installed, then publishes AppInstalledEvent
 * in both cases.
 */
using Android.App;
using Android.Content;
using Syrodor.Core;
using Syrodor.Core.Events;
using Syrodor.Core.Installers;
using Syrodor.Core.Stores;
using Syrodor.Services;

namespace Syrodor
{
    [Service]
    public class InstallService : IntentService
    {
        protected override void OnHandleIntent(Intent intent)
        {
            var app = new ApplicationInstaller();
            app.Add(new DatabaseInstaller());
            app.Add(new AssetInstaller(this.Assets.Open));

            if (!app.IsInstalled)
            {
                app.Install();
            }

            // tell client we are done
            this.Bus().Publish(new AppInstalledEvent());
        }
    }
}
