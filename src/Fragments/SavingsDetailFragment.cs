/*
 * Shows one savings offer's stored HTML in a WebView. Create puts the offer ID into the argument
 * bundle. OnStart reads it back and loads the matching row through SavingsStore on every start.
 */
using System;
using Android.OS;
using Android.Support.V4.App;
using Android.Util;
using Android.Views;
using Android.Webkit;
using Syrodor.Core.Stores;

namespace Syrodor.Fragments
{
    public class SavingsDetailFragment : BaseFragment
    {
        private const string SAVINGS_ID = "savings_id";

        public SavingsDetailFragment ()
        {
        }

        /// <summary>
        /// The ID travels in Arguments because Android keeps them when it recreates the fragment
        /// through the empty constructor.
        /// </summary>
        public static SavingsDetailFragment Create (int savingsId)
        {
            var arguments = new Bundle ();
            arguments.PutInt (SAVINGS_ID, savingsId);

            var fragment = new SavingsDetailFragment ();
            fragment.Arguments = arguments;

            return fragment;
        }

        public override View OnCreateView (LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = inflater.Inflate (Resource.Layout.Savings_Detail, container, false);
            this.LogEvent("SavingsDetail");

            return view;
        }

        protected override int ActionBarTitle {
            get {
                return Resource.String.savings;
            }
        }

        public override void OnStart ()
        {
            base.OnStart ();

            if (Arguments.ContainsKey (SAVINGS_ID)) {
                LoadSavings (Arguments.GetInt (SAVINGS_ID));
            } else {
                // Reached when the bundle holds no ID.
                throw new ArgumentException ("Must specify a saving's ID");
            }
        }

        /// <summary>
        /// Async void, so the caller cannot await or catch it. The ID must match a stored row,
        /// since a null result makes reading InnerHtml throw.
        /// </summary>
        public async void LoadSavings (int savingsId)
        {
            var webView = View.FindViewById<WebView> (Resource.Id.savings_contents);
            var store = new SavingsStore (Core.Database.Open ());
            var savings = await store.FindAsync (savingsId);
            webView.LoadHtml (savings.InnerHtml);
        }
    }
}
