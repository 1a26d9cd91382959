/*
 * Shared extension helpers for fragments and services. They render HTML into a WebView through
 * HtmlFormatter, reach the message bus by casting the owning Application to SyrodorApplication,
 * format dates, send Flurry analytics events and shuffle a sequence. The bus helpers only work
 * when the application object is a SyrodorApplication.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Webkit;
using Android.Widget;
using TinyMessenger;
using Com.Flurry.Android;

namespace Syrodor
{
	public static class ExtensionMethods
	{
		/// <summary>
		/// One Random is kept for every AsRandom call instead of a new one per call.
		/// </summary>
		private static Random random = new Random();
		public static void LoadHtml(this WebView webView, string html, params string[] extraStyles)
		{
			var formatter = new HtmlFormatter();
			// The fixed base URL gives the page an http origin for resolving relative links. The
			// trailing null is the history URL.
			webView.LoadDataWithBaseURL("http://app.example", formatter.Format(html, extraStyles), "text/html", "utf-8", null);
		}

		public static SyrodorApplication SyrodorApp(this Service service)
		{
			// This is a direct cast, so a different Application type throws InvalidCastException.
			// The Bus helpers use 'as' instead and fail on .Bus with a null reference.
			return (SyrodorApplication)service.Application;
		}

		/// <summary>
		/// Assumes the fragment is attached and its application is a SyrodorApplication; otherwise
		/// this throws a null reference.
		/// </summary>
		public static void Publish<T>(this Android.Support.V4.App.Fragment fragment, T ev) where T : class, ITinyMessage
		{
			(fragment.Activity.Application as SyrodorApplication).Bus.Publish(ev);
		}

		public static ITinyMessengerHub Bus(this Android.Support.V4.App.Fragment fragment)
		{
			return (fragment.Activity.Application as SyrodorApplication).Bus;
		}

		public static ITinyMessengerHub Bus(this Service service)
		{
			return (service.Application as SyrodorApplication).Bus;
		}

		public static ITinyMessengerHub Bus(this IntentService service)
		{
			return (service.Application as SyrodorApplication).Bus;
		}

		public static string ToSyrodorDateString(this DateTime date)
		{
			// Prints the full month name and a two-digit day, so day 2 prints as 02.
			return date.ToString("MMMM dd");
		}

		public static string ToSyrodorLongDateString(this DateTime date)
		{
			return date.ToString("MMMM dd, yyyy");
		}

		/// <summary>
		/// The fragment is only the extension receiver; the event goes straight to FlurryAgent.
		/// </summary>
		public static void LogEvent(this Android.Support.V4.App.Fragment fragment, string eventName)
		{
			FlurryAgent.LogEvent(eventName);
		}

		public static void LogEvent(this Android.Support.V4.App.Fragment fragment, string eventName, string key, string value)
		{
			var dictionary = new Dictionary<string, string>(1);
			dictionary.Add(key, value);
			FlurryAgent.LogEvent(eventName, dictionary);
		}

		/// <summary>
		/// Fisher–Yates shuffle on a copied array. Position i swaps with a random index from i to
		/// the end, so the source sequence is left untouched.
		/// </summary>
		public static IEnumerable<T> AsRandom<T>(this IEnumerable<T> sequence)
		{
			var values = sequence.ToArray();
			// Stops before the last slot, which has only itself left to swap with. Empty or
			// one-element input skips the loop and comes back unchanged.
			for (int i = 0; i < values.Length - 1; i++)
			{
				int swapIndex = random.Next(i, values.Length);
				if (swapIndex != i)
				{
					var temp = values[i];
					values[i] = values[swapIndex];
					values[swapIndex] = temp;
				}
			}
			// The shuffle runs eagerly, before returning, so enumerating the result twice yields
			// the same order.
			return values;
		}
	}
}
