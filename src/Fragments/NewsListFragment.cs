/*
 * Lists stored news items and lets the user refresh them. OnCreate creates the adapter and refresh
 * handler and loads items from the news store. It also reloads them on each SyncCompletedEvent.
 * The fragment is the handler's sync provider: it supplies a NewsSync for a given connection and
 * reacts to completion, error and cancellation. Tapping a row publishes a ShowNewsDetailEvent with
 * the item's id.
 */
using System;
using Android.OS;
using Android.Support.V4.App;
using Android.Views;
using Android.Widget;
using Syrodor.Core.Events;
using Syrodor.Core.Models;
using Syrodor.Core.Stores;
using Syrodor.Core.Sync;
using SQLite;

namespace Syrodor.Fragments
{
    public class NewsListFragment : BaseFragment, RefreshButtonHandler<NewsSync>.ISyncProvider
    {
        protected override int ActionBarTitle
        {
            get { return 2131034177; }
        }

        public NewsListFragment() {}

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            adapter = new NewsItemAdapter(Activity);
            refreshButtonHandler = new RefreshButtonHandler<NewsSync>(Activity, this);
            LoadNewsItems();

            // This reloads after any published SyncCompletedEvent, not just one from this screen's
            // refresh button.
            this.Subscribe<SyncCompletedEvent>(e => LoadNewsItems());
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = inflater.Inflate(2130903081, container, false);
            var list = view.FindViewById<ListView>(2131165292);
            list.Adapter = adapter;
            list.ItemClick += ShowArticle;

            this.LogEvent("News");

            return view;
        }

        private void ShowArticle(object sender, Android.Widget.AdapterView.ItemClickEventArgs e)
        {
            var item = adapter.GetItem(e.Position);
            this.Publish(new ShowNewsDetailEvent(item.Id));
        }

        NewsItemAdapter adapter;
        RefreshButtonHandler<NewsSync> refreshButtonHandler;

        private async void LoadNewsItems()
        {
            var store = new NewsStore(Core.Database.Open());
            var items = await store.AllItemsAsync();

            // Clearing first makes each reload replace the list instead of appending to it.
            adapter.Clear();
            adapter.AddAll(items);
        }

        public override void OnCreateOptionsMenu(IMenu menu, MenuInflater inflater)
        {
            base.OnCreateOptionsMenu(menu, inflater);
            // Clearing the menu removes items inflated earlier, and the refresh handler then adds
            // its own.
            menu.Clear();

            refreshButtonHandler.OnCreateOptionsMenu(menu, inflater);
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            // The handler gets the item first; the base class is consulted only when the handler
            // returns false.
            return refreshButtonHandler.OnOptionsItemSelected(item)
                || base.OnOptionsItemSelected(item);
        }

        public override void OnDetach()
        {
            // Disposes the refresh handler created in OnCreate before the base detach runs.
            refreshButtonHandler.Dispose();
            base.OnDetach();
        }

        public NewsSync CreateSync(SQLiteConnection connection)
        {
            return new NewsSync(connection);
        }

        public void OnRefreshComplete()
        {
            LoadNewsItems();
        }

        public void OnRefreshError(Exception e)
        {
            // An error shows a short toast and leaves the list with the items it already had.
            Toast.MakeText(Activity, 2131034204, ToastLength.Short).Show();
        }

        /// <summary>
        /// Cancellation changes nothing, so the list stays as last loaded.
        /// </summary>
        public void OnRefreshCancelled()
        {
        }
    }
}
