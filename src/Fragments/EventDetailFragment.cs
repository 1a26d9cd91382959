/*
 * Shows one stored event and a map of where it is. Create puts the event id in the fragment
 * arguments. OnCreateView inflates the layout, sets up the map and starts LoadEventInfo, which
 * fills the text views after an await and then geocodes the event to center the map. The share
 * menu item sends a plain-text summary of that same loaded event, so sharing depends on the load
 * having finished.
 */
using System;
using System.Text;

using Android.Content;
using Android.Locations;
using Android.Gms.Maps.Model;
using Android.OS;
using Android.Text;
using Android.Util;
using Android.Views;
using Android.Widget;

using Syrodor.Core.Models;
using Syrodor.Core.Stores;

namespace Syrodor.Fragments
{
    public class EventDetailFragment : LocationFragment
    {
        /// <summary>
        /// Argument key written by Create and read by OnCreateView; both must use this same
        /// constant.
        /// </summary>
        private const string EVENT_ID = "event_id";

        private bool isMapAvailable;

        private View view;
        private TextView titleView, dateView, timeView, durationView, locationView;

        private ShareButtonHandler shareButtonHandler;

        private EventInfo eventInfo;

        protected override int ActionBarTitle
        {
            get { return Resource.String.menu_item_calendar; }
        }

        /// <summary>
        /// Each of these view properties looks up its TextView in view on first use and then keeps
        /// it, so OnCreateView must have inflated view before any of them is read.
        /// </summary>
        private TextView DateView
        {
            get
            {
                if (dateView == null)
                {
                    dateView = view.FindViewById<TextView>(Resource.Id.date);
                }
                return dateView;
            }
        }

        private TextView TimeView
        {
            get
            {
                if (timeView == null)
                {
                    timeView = view.FindViewById<TextView>(Resource.Id.time);
                }
                return timeView;
            }
        }

        private TextView DurationView
        {
            get
            {
                if (durationView == null)
                {
                    durationView = view.FindViewById<TextView>(Resource.Id.duration);
                }
                return durationView;
            }
        }

        private TextView LocationView
        {
            get
            {
                if (locationView == null)
                {
                    locationView = view.FindViewById<TextView>(Resource.Id.location);
                }
                return locationView;
            }
        }

        private TextView TitleView
        {
            get
            {
                if (titleView == null)
                {
                    titleView = view.FindViewById<TextView>(Resource.Id.title);
                }
                return titleView;
            }
        }

        /// <summary>
        /// Use this instead of the bare constructor, because OnCreateView throws when the arguments
        /// lack the id.
        /// </summary>
        public static EventDetailFragment Create(string eventId )
        {
            Bundle args = new Bundle();
            args.PutString(EVENT_ID, eventId);

            var fragment = new EventDetailFragment();
            fragment.Arguments = args;
            return fragment;
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            view = inflater.Inflate(Resource.Layout.fragment_event_detail, container, false);

            // The map is set up before the load starts, since the load ends by centering it.
            isMapAvailable = InitializeMapView(view, Resource.Id.mapView, savedInstanceState);

            if (Arguments.ContainsKey(EVENT_ID))
            {
                // LoadEventInfo is async void, so this returns the view before the text is filled
                // in, and no exception it raises can be caught here.
                LoadEventInfo(Arguments.GetString(EVENT_ID));
            }
            else
            {
                throw new ArgumentException("Must specify and article_id");
            }

            this.LogEvent("EventDetail");
            return view;
        }

        public async void LoadEventInfo(string eventId)
        {
            var store = new EventStore(Core.Database.Open());

            eventInfo = await store.FindAsync(eventId);
            TitleView.Text = eventInfo.Title;
            // Each field falls back to "TBD" when its Has flag is false; the screen order is
            // title, date, time, duration, location.
            DateView.Text = eventInfo.HasDate ? eventInfo.StartLocal.ToSyrodorDateString() : "TBD";
            TimeView.Text = eventInfo.HasTime ? eventInfo.Time : "TBD";
            DurationView.Text = eventInfo.HasDuration ? eventInfo.Duration : "TBD";
            LocationView.Text = eventInfo.HasLocation ? eventInfo.Location : "TBD";

            var geocoder = new Geocoder(Activity);
            // Title and location together, e.g. "Spring Fair, Main Hall", give the geocoder more
            // to match than the location alone.
            var query = string.Format("{0}, {1}", eventInfo.Title, eventInfo.Location);

            System.Collections.Generic.IList<Address> addresses = null;
            try
            {
                addresses = await geocoder.GetFromLocationNameAsync(query, 1);
            }
            catch (Java.IO.IOException)
            {
                // Offline or with no geocoding service, the map keeps its default position.
            }
            // Takes the first result that has both coordinates; with null addresses or no such
            // result, the map is left as it is.
            Address address = addresses != null ? System.Linq.Enumerable.FirstOrDefault(addresses, a => a.HasLatitude && a.HasLongitude) : null;
            if (address != null)
            {
                // Marks the address and centers on it at zoom level 17, close enough to show the
                // street around the marker.
                CenterMap(new LatLng(address.Latitude, address.Longitude), 17);
            }
        }

        public override void OnCreateOptionsMenu(IMenu menu, MenuInflater inflater)
        {
            base.OnCreateOptionsMenu(menu, inflater);

            // A new handler is made each time the menu is built; OnOptionsItemSelected and
            // OnDetach both use it.
            shareButtonHandler = new ShareButtonHandler(OnShareButtonClicked);
            shareButtonHandler.OnCreateOptionsMenu(menu, inflater);
        }

        /// <summary>
        /// Builds one "Label: value" line for each field the event has, and leaves out any field it
        /// lacks. This relies on eventInfo, which is set only after the async load has finished;
        /// a tap before then shares nothing.
        /// </summary>
        private void OnShareButtonClicked()
        {
            if (eventInfo == null)
            {
                return;
            }

            var intent = new Intent(Intent.ActionSend);
            intent.SetType("text/plain");

            // Lines go in the order date, duration, location, time, which differs from the screen;
            // an event with only a date and a location yields "Date: …\nLocation: …\n".
            string title = eventInfo.Title;
            StringBuilder builder = new StringBuilder();
            if (eventInfo.HasDate)
            {
                builder.AppendFormat("Date: {0}\n", eventInfo.StartLocal.ToSyrodorDateString());
            }

            if (eventInfo.HasDuration)
            {
                builder.AppendFormat("Duration: {0}\n", eventInfo.Duration);
            }

            if (eventInfo.HasLocation)
            {
                builder.AppendFormat("Location: {0}\n", eventInfo.Location);
            }

            if (eventInfo.HasTime)
            {
                builder.AppendFormat("Time: {0}\n", eventInfo.Time);
            }

            string content = builder.ToString();

            // The title fills both the title and subject extras.
            intent.PutExtra(Intent.ExtraTitle, title);
            intent.PutExtra(Intent.ExtraSubject, title);
            intent.PutExtra(Intent.ExtraText, content);
            // The HTML extra carries the text after Html.FromHtml parsing, turned back into a
            // plain string.
            intent.PutExtra(Intent.ExtraHtmlText, Html.FromHtml(content).ToString());

            // A chooser is shown each time instead of a default share target.
            StartActivity(Intent.CreateChooser(intent, "Share"));
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            // The share handler gets the item first; items it doesn't handle go to the base class.
            return shareButtonHandler.OnOptionsItemSelected(item) || base.OnOptionsItemSelected(item);
        }

        public override void OnDetach()
        {
            // The handler is set only in OnCreateOptionsMenu.
            shareButtonHandler.Dispose();
            base.OnDetach();
        }
    }
}
