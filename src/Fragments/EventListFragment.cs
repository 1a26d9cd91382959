/*
 * Shows stored events as a list the user can tap. OnCreate builds the adapter and starts an
 * asynchronous load from the event store, and OnCreateView attaches that same adapter to the
 * inflated ListView. A tap publishes a ShowEventDetailEvent with the chosen event's id. The
 * adapter reuses row views through a ViewHolder kept in each view's Tag.
 */
using System;
using Android.OS;
using Android.Support.V4.App;
using Android.Views;
using Android.Widget;
using Syrodor.Core;
using Syrodor.Core.Events;
using Syrodor.Core.Models;
using Syrodor.Core.Stores;

namespace Syrodor.Fragments
{
    public class EventListFragment : BaseFragment
    {
        private Adapter adapter;

        protected override int ActionBarTitle
        {
            get { return 2131034185; }
        }

        public EventListFragment() {}

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            // The adapter must exist before LoadEvents fills it and before OnCreateView binds it
            // to the list.
            adapter = new Adapter(Activity);
            LoadEvents();
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = (ListView) inflater.Inflate(2130903073, container, false);
            view.Adapter = adapter;
            view.ItemClick += OnEventSelected;

            this.LogEvent("Events");

            return view;
        }

        /// <summary>
        /// The method is async void, so callers cannot observe when it finishes or whether it
        /// fails, and the list fills only after the await.
        /// </summary>
        public async void LoadEvents()
        {
            var store = new EventStore(Core.Database.Open());
            var events = await store.ByDateAsync();

            // Clearing before AddAll makes a repeated load replace the rows rather than append to
            // them.
            adapter.Clear();
            adapter.AddAll(events);
        }

        private void OnEventSelected(object sender, AdapterView.ItemClickEventArgs e)
        {
            // e.Position indexes the adapter's items, so this is the event in the tapped row.
            var item = adapter.GetItem(e.Position);
            this.Publish(new ShowEventDetailEvent(item.Id));
        }

        /// <summary>
        /// The holder derives from Java.Lang.Object because View.Tag only accepts a Java object.
        /// </summary>
        private class ViewHolder : Java.Lang.Object
        {
            public TextView Title;
            public TextView Date;
        }

        private class Adapter : SupportArrayAdapter<EventInfo>
        {
            readonly LayoutInflater inflater;

            public Adapter(Android.Content.Context context) : base(context, 2130903099)
            {
                inflater = LayoutInflater.From(context);
            }

            public override View GetView(int position, View convertView, ViewGroup parent)
            {
                View view;
                ViewHolder holder;

                // With no recycled row to reuse, a new one is inflated, and its two text views are
                // looked up once and cached in Tag.
                if (convertView == null)
                {
                    view = inflater.Inflate(2130903099, parent, false);
                    holder = new ViewHolder {
                        Title = view.FindViewById<TextView>(2131165230),
                        Date = view.FindViewById<TextView>(2131165276)
                    };

                    view.Tag = holder;
                }
                else
                {
                    view = convertView;
                    // A recycled row carries the holder from when it was first inflated, which
                    // avoids repeating the FindViewById lookups.
                    holder = (ViewHolder) view.Tag;
                }

                var e = GetItem(position);
                holder.Title.Text = e.Title;
                // Shows the start in the device's time zone, e.g. "3:05 PM March 9".
                holder.Date.Text = e.StartLocal.ToString("h:mm tt MMMM d");
                
                return view;
            }
        }
    }
}
