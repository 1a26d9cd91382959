/*
 * Shows stored videos in a list and publishes a detail event for the tapped video. A
 * RefreshButtonHandler owns the refresh action: it asks this fragment for a VideoSync and reports
 * back through OnRefreshComplete, OnRefreshError or OnRefreshCancelled. After a completed refresh,
 * the list is reloaded from the local store. The list adapter recycles rows through a ViewHolder
 * kept in each row's Tag.
 */
using System;
using Android.Content;
using Android.OS;
using Android.Support.V4.Widget;
using Android.Views;
using Android.Widget;
using Syrodor.Core.Events;
using UrlImageViewHelper;
using Syrodor.Core.Models;
using Syrodor.Core.Stores;
using Syrodor.Core.Sync;

namespace Syrodor.Fragments
{
    public class VideoListFragment : BaseFragment, RefreshButtonHandler<VideoSync>.ISyncProvider
    {
        protected override int ActionBarTitle 
        {
            get { return Resource.String.Videos; }
        }

        public override View OnCreateView (Android.Views.LayoutInflater inflater, ViewGroup container,
                                           Bundle savedInstanceState)
        {
            var view = (ListView)inflater.Inflate (Resource.Layout.VideoList, container, false);
            // The handler and adapter must exist before LoadItems and the options menu callbacks
            // use them.
            refreshButtonHandler = new RefreshButtonHandler<VideoSync>(Activity, this);
            adapter = new Adapter(Activity);
            view.Adapter = adapter;
            view.ItemClick += ShowVideo;

            LoadItems ();
            this.LogEvent("Video");
            return view;
        }

        /// <summary>
        /// Because this is async void, the adapter is emptied and refilled only after the query
        /// finishes, so the list keeps its old rows until then.
        /// </summary>
        async void LoadItems ()
        {
            var items = await new VideoStore (Core.Database.Open ()).AllItemsAsync ();
            adapter.Clear ();
            adapter.AddAll (items);
        }

        void ShowVideo (object sender, AdapterView.ItemClickEventArgs e)
        {
            // This list has no header, so the click position is the adapter index.
            var item = adapter.GetItem (e.Position);
            this.Publish (new ShowVideoDetailEvent(item.Id));
        }

        public override void OnCreateOptionsMenu (IMenu menu, MenuInflater inflater)
        {
            // Clearing the menu first leaves the refresh button as its only item.
            menu.Clear ();
            refreshButtonHandler.OnCreateOptionsMenu (menu, inflater);
        }

        public override bool OnOptionsItemSelected (IMenuItem item)
        {
            // The base class handles the item only when the refresh handler didn't.
            return refreshButtonHandler.OnOptionsItemSelected (item) || base.OnOptionsItemSelected (item);
        }

        public override void OnDetach ()
        {
            // Disposed before the base detach; the handler is created again only when OnCreateView
            // runs.
            refreshButtonHandler.Dispose ();
            base.OnDetach ();
        }

        /// <summary>
        /// Called by the handler with the connection it wants the sync to use.
        /// </summary>
        public VideoSync CreateSync (SQLite.SQLiteConnection connection)
        {
            return new VideoSync (connection);
        }

        public void OnRefreshComplete ()
        {
            LoadItems ();
        }

        public void OnRefreshError (Exception e)
        {
            // Shows a short toast; the list keeps its current items.
            Toast.MakeText (Activity, Resource.String.EventsFailedToLoad, ToastLength.Short).Show ();
        }

        public void OnRefreshCancelled ()
        {
        }

        private Adapter adapter;
         private RefreshButtonHandler<VideoSync> refreshButtonHandler;

        /// <summary>
        /// Extends Java.Lang.Object so it can be stored in a view's Tag.
        /// </summary>
        private class ViewHolder : Java.Lang.Object
        {
            public TextView Title;
            public TextView ViewCount;
            public TextView Duration;
            public ImageView Thumbnail;
        }

        public class Adapter : SupportArrayAdapter<Video>
        {
            public Adapter (Context context) : base (context, Resource.Layout.VideoListItem)
            {
                inflater = LayoutInflater.From (context);
            }

            public override View GetView (int position, View convertView, ViewGroup parent)
            {
                View view;
                ViewHolder holder;
                // A null convertView gets a new row and holder. A recycled row reuses the holder
                // in its Tag and skips the view lookups.
                if (convertView == null) {
                    view = inflater.Inflate (Resource.Layout.VideoListItem, parent, false);
                    holder = new ViewHolder {
                        Title = view.FindViewById<TextView> (Resource.Id.Title),
                        ViewCount = view.FindViewById<TextView>(Resource.Id.ViewCount),
                        Duration = view.FindViewById<TextView>(Resource.Id.Duration),
                        Thumbnail = view.FindViewById<ImageView>(Resource.Id.Thumbnail)
                    };
                    view.Tag = holder;
                } else {
                    view = convertView;
                    holder = (ViewHolder) view.Tag;
                }

                var item = GetItem (position);
                holder.Title.Text = item.Title;
                holder.ViewCount.Text = item.Views;
                holder.Duration.Text = item.DurationString;
                // default_video_image is the placeholder drawable passed along with the thumbnail
                // URL.
                holder.Thumbnail.SetUrlDrawable(item.ThumbnailUrl, Resource.Drawable.default_video_image);

                return view;
            }

            private readonly LayoutInflater inflater;
        }
    }
}
