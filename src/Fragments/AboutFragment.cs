/*
 * Shows the about page. OnCreateView inflates the layout, starts an asynchronous read of the HTML
 * file whose path PathHelper supplies, and logs an analytics event. When the read finishes, the
 * text goes into the WebView through LoadHtml. AboutSyrodorPath is virtual, so a subclass can
 * point at another file.
 */
using System;
using System.Threading.Tasks;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.Webkit;
using System.IO;

namespace Syrodor.Fragments {
	public class AboutFragment : BaseFragment {
		readonly PathHelper paths = new PathHelper();

		protected virtual string AboutSyrodorPath { get { return paths.HtmlFile("about_syrodor.html"); } }

		protected override int ActionBarTitle {
			get { return Resource.String.about_syrodor; }
		}

		public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState) {
			var view = inflater.Inflate(Resource.Layout.fragment_about, container, false);
			var bodyView = view.FindViewById<WebView>(Resource.Id.content_body);

			PopulateBodyText(bodyView);

			this.LogEvent("AboutSYRODOR");

			return view;
		}

		/// <summary>
		/// Because this is async void, OnCreateView returns the view before the file is read, and
		/// an exception here never reaches the caller.
		/// </summary>
		async void PopulateBodyText(WebView bodyView) {
			var bodyHtml = await ReadStringAsync(AboutSyrodorPath);
			bodyView.LoadHtml(bodyHtml);
		}

		static async Task<string> ReadStringAsync(string path) {
			// The using block disposes the reader once the read ends, even if it throws.
			using(var stream = new StreamReader(path)) {
				return await stream.ReadToEndAsync();
			}
		}
	}
}
