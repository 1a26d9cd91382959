/*
 * Routes TinyMessenger publishing and subscribing through the application's hub and records every
 * token that Subscribe returns, so OnPause can dispose of each subscription the activity made. It
 * also starts a Flurry session in OnStart and ends it in OnStop.
 */
using System.Collections.Generic;
using Android.OS;
using Android.Support.V7.App;
using TinyMessenger;


namespace Syrodor
{
	public class BaseActivity : ActionBarActivity
	{
		SyrodorApplication SyrodorApp { get { return Application as SyrodorApplication; } }

		/// <summary>
		/// Requires the Application to be SyrodorApplication; otherwise the cast yields null and
		/// this throws.
		/// </summary>
		ITinyMessengerHub Bus { get { return SyrodorApp.Bus; } }

		public bool HasSubscriptions { get { return subscriptions.Count > 0; } }

		/// <summary>
		/// Tokens returned by Subscribe; HasSubscriptions reads its count and UnsubscribeAll
		/// empties it.
		/// </summary>
		readonly List<TinyMessageSubscriptionToken> subscriptions = new List<TinyMessageSubscriptionToken> ();

		public void Publish<T> (T message)
			where T : class, ITinyMessage
		{
			Bus.Publish (message);
		}

		public void Subscribe<T> (System.Action<T> action)
			where T : class, ITinyMessage
		{
			subscriptions.Add (Bus.Subscribe (action));
		}

		public void UnsubscribeAll ()
		{
			// Disposes of the tokens front to back, removing each one after disposal, until the
			// list is empty; an empty list skips the loop.
			while (subscriptions.Count > 0) {
				var token = subscriptions [0];
				token.Dispose ();
				subscriptions.Remove (token);
			}
		}
			
		protected override void OnStart()
		{
			base.OnStart ();
			Com.Flurry.Android.FlurryAgent.OnStartSession (this, "YOUR_FLURRY_API_KEY");
		}
		
		protected override void OnStop()
		{
			Com.Flurry.Android.FlurryAgent.OnEndSession (this);
			base.OnStop ();
		}

		protected override void OnPause()
		{
			UnsubscribeAll ();
			base.OnPause ();
		}
	}
}
