// Stands in for the outside services the app calls: Google Play services maps
// (Android.Gms.Maps, Android.Gms.Common), the geocoder (Android.Locations, answering from a small
// table of place names), Flurry analytics (written to the log) and UrlImageViewHelper (loads
// images with HttpClient).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using Android.Content;
using Android.Gms.Maps.Model;
using Android.OS;
using Android.Util;
using Android.Views;
using Android.Widget;

namespace Android.Gms.Common
{
    public class GooglePlayServicesNotAvailableException : Exception { }
}

namespace Android.Gms.Maps.Model
{
    public class LatLng : Java.Lang.Object
    {
        public LatLng(double latitude, double longitude) { Latitude = latitude; Longitude = longitude; }
        public double Latitude { get; }
        public double Longitude { get; }
        public override string ToString() => $"{Latitude},{Longitude}";
    }

    public class MarkerOptions : Java.Lang.Object
    {
        internal LatLng Position;
        internal string Title;
        public MarkerOptions SetPosition(LatLng latlng) { Position = latlng; return this; }
        public MarkerOptions SetTitle(string title) { Title = title; return this; }
    }

    public class Marker : Java.Lang.Object
    {
        internal Marker(MarkerOptions options) { Position = options.Position; Title = options.Title; }
        public LatLng Position { get; }
        public string Title { get; }
    }
}

namespace Android.Gms.Maps
{
    public static class MapsInitializer
    {
        /// <summary>
        /// Does nothing here. In Google Play services this readies classes such as
        /// CameraUpdateFactory before they are used.
        /// </summary>
        public static void Initialize(Context context) { }
    }

    public class CameraUpdate : Java.Lang.Object
    {
        internal CameraUpdate(LatLng target, float zoom) { Target = target; Zoom = zoom; }
        internal LatLng Target { get; }
        internal float Zoom { get; }
    }

    public static class CameraUpdateFactory
    {
        public static CameraUpdate NewLatLngZoom(LatLng latLng, float zoom) => new CameraUpdate(latLng, zoom);
    }

    public class UiSettings : Java.Lang.Object
    {
        public bool ScrollGesturesEnabled { get; set; } = true;
    }

    public class GoogleMap : Java.Lang.Object
    {
        public class MapClickEventArgs : EventArgs
        {
            internal MapClickEventArgs(LatLng point) { Point = point; }
            public LatLng Point { get; }
        }

        public class CameraChangeEventArgs : EventArgs { }

        internal readonly List<Marker> Markers = new List<Marker>();
        internal CameraUpdate Camera = new CameraUpdate(new LatLng(0, 0), 2);

        public UiSettings UiSettings { get; } = new UiSettings();
        public event EventHandler<MapClickEventArgs> MapClick;
        public event EventHandler<CameraChangeEventArgs> CameraChange;

        public Marker AddMarker(MarkerOptions options)
        {
            var marker = new Marker(options);
            Markers.Add(marker);
            return marker;
        }

        // The camera moves; the change is reported when the animation ends, later on the main loop.
        public void AnimateCamera(CameraUpdate update)
        {
            Camera = update;
            Device.Current.Post(() => CameraChange?.Invoke(this, new CameraChangeEventArgs()));
        }

        internal void Tap() => MapClick?.Invoke(this, new MapClickEventArgs(Camera.Target));

        public override string ToString() =>
            $"camera {Camera.Target} zoom {Camera.Zoom}{(UiSettings.ScrollGesturesEnabled ? "" : " (fixed)")}, {Markers.Count} marker(s)" +
            string.Concat(Markers.Select(m => m.Position + (m.Title != null ? $" \"{m.Title}\"" : "")).Distinct().Select(m => " at " + m));
    }

    public class MapView : FrameLayout
    {
        public MapView(Context context, IAttributeSet attrs = null) : base(context, attrs) { }
        internal bool Resumed;
        public GoogleMap Map { get; private set; }
        public void OnCreate(Bundle savedInstanceState) => Map = new GoogleMap();
        public void OnResume() => Resumed = true;
        public void OnPause() => Resumed = false;
        public void OnDestroy() => Map = null;
        /// <summary>
        /// Ignored here, while the Google Play services MapView passes the low-memory notice on to
        /// its map.
        /// </summary>
        public void OnLowMemory() { }
        internal override string Details() => " " + (Map?.ToString() ?? "(not created)");
    }
}

namespace Android.Locations
{
    public class Address : Java.Lang.Object
    {
        internal Address(string name, double latitude, double longitude) { FeatureName = name; Latitude = latitude; Longitude = longitude; }
        public string FeatureName { get; }
        public bool HasLatitude => !double.IsNaN(Latitude);
        public bool HasLongitude => !double.IsNaN(Longitude);
        public double Latitude { get; }
        public double Longitude { get; }
    }

    // Answers from a small table of places around Toronto; a query matches a place whose name it holds.
    public class Geocoder : Java.Lang.Object
    {
        static readonly (string Name, double Latitude, double Longitude)[] places =
        {
            ("Metro Toronto Convention Centre", 43.6435, -79.3871),
            ("Toronto Congress Centre", 43.7146, -79.5904),
            ("International Centre", 43.6965, -79.6306),
            ("Enercare Centre", 43.6343, -79.4147),
            ("Royal York", 43.6459, -79.3815),
            ("Sheraton Centre", 43.6510, -79.3835),
            ("Scotiabank Arena", 43.6435, -79.3791),
            ("Harbourfront", 43.6389, -79.3817),
            ("Don Mills", 43.7615, -79.3562),
            ("North York", 43.7615, -79.4111),
            ("Mississauga", 43.5890, -79.6441),
            ("Brampton", 43.7315, -79.7624),
            ("Markham", 43.8561, -79.3370),
            ("Vaughan", 43.8361, -79.4983),
            ("Oakville", 43.4675, -79.6877),
            ("Hamilton", 43.2557, -79.8711),
            ("Barrie", 44.3894, -79.6903),
            ("Ottawa", 45.4215, -75.6972),
            ("London", 42.9849, -81.2453),
            ("Kingston", 44.2312, -76.4860),
            ("Toronto", 43.6532, -79.3832),
        };

        public Geocoder(Context context) { }

        public Task<IList<Address>> GetFromLocationNameAsync(string locationName, int maxResults)
        {
            IList<Address> found = places.Where(p => locationName != null && locationName.IndexOf(p.Name, StringComparison.OrdinalIgnoreCase) >= 0)
                .Take(maxResults).Select(p => new Address(p.Name, p.Latitude, p.Longitude)).ToList();
            // The task is already complete when returned and no network lookup is made, unlike
            // Android's geocoder, which queries a backend service.
            return Task.FromResult(found);
        }
    }
}

namespace Com.Flurry.Android
{
    public static class FlurryAgent
    {
        public static void OnStartSession(Context context, string apiKey) => Log.Write("I", "Flurry", $"session started for {context.GetType().Name} (key {apiKey})");
        public static void OnEndSession(Context context) => Log.Write("I", "Flurry", $"session ended for {context.GetType().Name}");
        public static void LogEvent(string eventId) => Log.Write("I", "Flurry", "event " + eventId);
        public static void LogEvent(string eventId, IDictionary<string, string> parameters) =>
            Log.Write("I", "Flurry", $"event {eventId} {string.Join(", ", parameters.Select(p => p.Key + "=" + p.Value))}");
    }
}

namespace UrlImageViewHelper
{
    public static class UrlImageViewHelper
    {
        static readonly HttpClient http = new HttpClient { Timeout = TimeSpan.FromSeconds(30) };
        static readonly Dictionary<string, byte[]> cache = new Dictionary<string, byte[]>();

        // Shows the default drawable, then the image at the URL once loaded (kept in a cache, as
        // the library does); a failed load keeps the default.
        public static void SetUrlDrawable(this ImageView imageView, string url, int defaultResource)
        {
            imageView.PendingUrl = url;
            lock (cache)
                if (url != null && cache.TryGetValue(url, out var bytes))
                {
                    // The view gets a text with the URL and byte count instead of a decoded
                    // bitmap. The library decodes the downloaded image and sets it on the view.
                    imageView.Image = $"{url} ({bytes.Length} bytes)";
                    return;
                }
            imageView.SetImageResource(defaultResource);
            if (string.IsNullOrEmpty(url)) return;
            var device = Android.Device.Current;
            device.Track(async () =>
            {
                byte[] bytes;
                try { bytes = await http.GetByteArrayAsync(url); }
                catch (Exception e) { Log.Write("W", "UrlImageViewHelper", $"{url}: {e.Message}"); return; }
                lock (cache) cache[url] = bytes;
                device.Post(() => { if (imageView.PendingUrl == url) imageView.Image = $"{url} ({bytes.Length} bytes)"; });
            });
        }
    }
}
