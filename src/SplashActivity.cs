/*
 * Launcher screen that subscribes to AppInstalledEvent and starts InstallService. When the event
 * arrives, it starts SyncService, waits out the rest of the minimum splash time counted from
 * OnCreate, then opens MainActivity and finishes itself.
 */
using System;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Util;
using Syrodor.Core;
using Syrodor.Core.Models;
using Syrodor.Core.Events;
using Syrodor.Core.Stores;
using Syrodor.Services;

namespace Syrodor
{
	[Activity (Label = "SYRODOR", MainLauncher = true, Theme = "@style/Theme.Splash")]
	public class SplashActivity : BaseActivity
	{
		private DateTime createTime;

		protected override void OnCreate (Bundle bundle)
		{
			base.OnCreate (bundle);
			SetContentView (Resource.Layout.splash);
			// Start point for measuring the minimum splash time.
			createTime = DateTime.Now;
            WaitForAppInstall();
		}

        private void WaitForAppInstall()
        {
            // Subscribing before the service starts means the completion event has a handler ready
            // whenever it is published.
            Subscribe<AppInstalledEvent>(OnAppInstalled);

            var intent = new Intent(this, typeof(InstallService));
            StartService(intent);
        }
        
        private async void OnAppInstalled(AppInstalledEvent ev)
        {
            Android.Util.Log.Debug("Installation", "Complete");

            StartSync();

            await WaitForSplashScreenDelay();

            StartActivity(typeof(MainActivity));
            Finish();
        }

		private void StartSync()
		{
			var intent = new Intent(ApplicationContext, typeof(Services.SyncService));
			StartService(intent);
		}

		private async Task WaitForSplashScreenDelay()
		{
			// keep the splash screen visible for at least the configured delay
			var minimumDelay = Settings.SplashScreenDelay;
			var lifetime = DateTime.Now - createTime;
			var delay = minimumDelay - lifetime;
			// If the setting were 3 s and 1.2 s had passed since OnCreate, delay would be 1.8 s,
			// giving 1800 ms. Once the minimum has passed the difference is negative, and Math.Max
			// turns it into 0.
			var milliseconds = (int)Math.Max (0, delay.Ticks / TimeSpan.TicksPerMillisecond);
			Console.WriteLine ("Delaying splash screen {0} ms", milliseconds);				
			await Task.Delay (milliseconds);
		}
	}
}
