/*
 * Lists savings offers with their logos and publishes an event carrying the ID of the one tapped.
 * The adapter is built and filled in OnCreate, before any view exists, so it outlives view
 * recreation and OnCreateView only binds it to the new ListView. Rows reuse recycled views through
 * a ViewHolder kept in each view's Tag.
 */
using Android.OS;
using Android.Util;
using Android.Views;
using Android.Widget;
using Syrodor.Core.Events;
using Syrodor.Core.Models;
using Android.Content;
using UrlImageViewHelper;
using Android.Content.Res;
using Syrodor.Core.Stores;

namespace Syrodor.Fragments
{
    public class SavingsListFragment : BaseFragment
    {
        /// <summary>
        /// Created once per fragment instance in OnCreate; OnCreateView relies on it being set.
        /// </summary>
        private Adapter adapter;

        public SavingsListFragment ()
        {
        }

        public override void OnCreate (Bundle savedInstanceState)
        {
            base.OnCreate (savedInstanceState);
            adapter = new Adapter (Activity);
            LoadSavings ();
        }

        public override View OnCreateView (LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {			
			var view = (ListView)inflater.Inflate(Resource.Layout.Savings_List, container, false);
            
            view.Adapter = adapter;
            view.ItemClick += OnSavingsSelected;	

			this.LogEvent("Savings");
            return view;
        }

        protected override int ActionBarTitle {
            get { return Resource.String.savings; }
        }

        public async void LoadSavings ()
        {
            var store = new SavingsStore (Core.Database.Open ());
            var savingsList = await store.AllItemsAsync ();
            // Clearing before adding means a repeat load replaces the rows instead of appending
            // duplicates.
            adapter.Clear ();
            adapter.AddAll (savingsList);
        }

        private void OnSavingsSelected (object sender, AdapterView.ItemClickEventArgs e)
        {
            // Looks up the offer whose row was tapped and publishes its database ID.
            var item = adapter.GetItem (e.Position);
            Publish(new ShowSavingsDetailEvent (item.Id));
        }

		

        /// <summary>
        /// Derives from Java.Lang.Object because a view's Tag holds only Java objects.
        /// </summary>
        private class ViewHolder : Java.Lang.Object
        {
            public ImageView Image;
        }

        private class Adapter : SupportArrayAdapter<Savings>
        {
            private readonly LayoutInflater inflater;

            public Adapter (Context context)
                : base (context, Resource.Layout.Savings_List_Item)
            {
                inflater = LayoutInflater.From (context);
            }

            public override View GetView (int position, View convertView, ViewGroup parent)
            {
                View view;
                ViewHolder viewHolder;

                // Without a recycled view, a row is inflated and its logo ImageView is cached in a
                // new holder. Otherwise the holder stored in Tag is reused, which saves the
                // lookup.
                if (convertView == null) {
                    view = inflater.Inflate (Resource.Layout.Savings_List_Item, parent, false);
                    viewHolder = new ViewHolder ();
                    viewHolder.Image = view.FindViewById<ImageView> (Resource.Id.savings_logo);
                    view.Tag = viewHolder;
                } else {
                    view = convertView;
                    viewHolder = (ViewHolder)view.Tag;
                }

                var savings = GetItem (position);
            
                // When LogoUrl is null the default logo is shown, so a recycled row does not keep
                // the previous offer's logo.
                if (savings.LogoUrl != null) {
                    // The second argument is the drawable shown until the logo at this URL is
                    // available.
                    viewHolder.Image.SetUrlDrawable (savings.LogoUrl, Resource.Drawable.ic_member_savings_logo);
                } else {
                    viewHolder.Image.SetImageResource (Resource.Drawable.ic_member_savings_logo);
                }

                return view;
            }
        }
    }
}
