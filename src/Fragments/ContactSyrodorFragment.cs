/*
 * Contact page with a map and HTML text. OnCreateView sets up the map through LocationFragment's
 * InitializeMapView, passing the saved state, and loads the contact HTML file into a WebView
 * asynchronously. OnResume centres the map on a fixed office coordinate every time the fragment
 * resumes, so panning away is undone on return.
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

using Android.Gms.Maps;
using Android.Gms.Maps.Model;
using System.IO;

namespace Syrodor.Fragments {
	public class ContactSyrodorFragment : LocationFragment {
		const int ZoomLevel = 14;
		/// <summary>
		/// Latitude and longitude in degrees.
		/// </summary>
		LatLng OfficeLocation = new LatLng(43.761215, -79.356449);

		string ContactSyrodorPath { get { return new PathHelper().HtmlFile("contact_syrodor.html"); } }

		protected override int ActionBarTitle {
			get { return Resource.String.about_contact_syrodor; }
		}

		public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState) {
			var view = inflater.Inflate(Resource.Layout.fragment_contact_syrodor, container, false);

			// The saved state is handed on so the map view can restore itself.
			InitializeMapView(view, Resource.Id.map, savedInstanceState);
			var bodyView = view.FindViewById<WebView>(Resource.Id.content_body);
			PopulateBodyText(bodyView);

			this.LogEvent("Contact");

			return view;
		}

		public override void OnResume() {
			base.OnResume();

			CenterMap(OfficeLocation, zoomLevel: ZoomLevel);
		}

		/// <summary>
		/// The view is returned before this read finishes; the body fills in afterwards.
		/// </summary>
		async void PopulateBodyText(WebView bodyView) {
			var bodyHtml = await ReadStringAsync(ContactSyrodorPath);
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
