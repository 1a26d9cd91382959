/*
 * Embeds a MapView that shows one fixed location, adds a marker there, and opens the device's maps
 * app on a tap. InitializeMapView must succeed first. Until then mapView stays null, CenterMap and
 * the lifecycle forwards do nothing, and Map would throw. Position and zoom are kept so the tap
 * handler can build a geo: link from them.
 */
using System;
using System.Globalization;
using System.Text;
using Android.Net;
using Android.Content;
using Android.Locations;
using Android.OS;
using Android.Util;
using Android.Views;
using Android.Widget;
using Android.Gms.Maps;
using Android.Gms.Maps.Model;
using Android.Gms.Common;

namespace Syrodor.Fragments
{
    /// <summary>
    /// Hosts a MapView and must forward the fragment lifecycle calls to it, when there is one.
    /// </summary>
    public abstract class LocationFragment : BaseFragment
    {
        private MapView mapView;
        /// <summary>
        /// Set by CenterMap; ViewInMaps does nothing while it is null.
        /// </summary>
        private LatLng location;
        private int zoomLevel;

        public GoogleMap Map
        {
            get { return mapView.Map; }
        }

        /// <summary>
        /// Returns false when Google Play Services is missing, leaving the fragment without a map.
        /// </summary>
        public bool InitializeMapView(View rootView, int mapResourceId, Bundle savedInstanceState)
        {
            try
            {
                MapsInitializer.Initialize(Activity);
                mapView = rootView.FindViewById<MapView>(mapResourceId);
                mapView.OnCreate(savedInstanceState);
                return true;
            }
            catch (GooglePlayServicesNotAvailableException e)
            {
                Console.WriteLine("unable to initialize the map {0}", e);
                return false;
            }
        }

        /// <summary>
        /// Locks scrolling so a tap opens the maps app instead of panning the map. Without a map
        /// it does nothing.
        /// </summary>
        public void CenterMap(LatLng location, int zoomLevel)
        {
            if (mapView == null)
            {
                return;
            }

            this.location = location;
            this.zoomLevel = zoomLevel;
            Map.MapClick += ViewInMaps;
            Map.UiSettings.ScrollGesturesEnabled = false;
            // Runs on every camera change, including the animation below, adding a marker at the
            // location each time.
            Map.CameraChange += (object sender, GoogleMap.CameraChangeEventArgs e) =>
           {
			
               Map.AddMarker(new MarkerOptions().SetPosition(location));

           };
            CameraUpdate cameraLocation = CameraUpdateFactory.NewLatLngZoom(location, zoomLevel);
            Map.AnimateCamera(cameraLocation);
        }

        public void ViewInMaps(object sender, GoogleMap.MapClickEventArgs e)
        {
            if (location == null)
            {
                return;
            }

            StringBuilder mapUri = new StringBuilder("geo:");
            // InvariantCulture keeps a decimal point in any locale, so 51.5 and -0.12 with zoom 15
            // give "geo:51.5,-0.12?z=15".
            mapUri.AppendFormat(CultureInfo.InvariantCulture, "{0},{1}", location.Latitude, location.Longitude);

            // A zoom of zero or less leaves the parameter out.
            if (zoomLevel > 0)
            {
                mapUri.AppendFormat("?z={0}", zoomLevel);
            }

            Android.Net.Uri geoUri = Android.Net.Uri.Parse(mapUri.ToString());
            Intent mapIntent = new Intent(Intent.ActionView, geoUri);

            // Hands the link to whichever app handles ACTION_VIEW for geo URIs.
            StartActivity(mapIntent);
        }

        public override void OnDestroyView()
        {
            base.OnDestroyView();
            mapView?.OnDestroy();
        }

        public override void OnResume()
        {
            base.OnResume();
            mapView?.OnResume();
        }

        public override void OnPause()
        {
			// The click handler is removed here and comes back only when CenterMap runs again.
			if (mapView != null)
			{
				Map.MapClick -= ViewInMaps;
			}
            base.OnPause();
            mapView?.OnPause();
        }

        public override void OnLowMemory()
        {
            base.OnLowMemory();
            mapView?.OnLowMemory();
        }
    }
}
