/*
 * Common base for support-library fragments. Once the activity exists, it turns on the options
 * menu and paints the action bar with the subclass's title and color. Each time the menu is built,
 * it clears tabs and restores standard navigation. It also wraps the application's TinyMessenger
 * hub and keeps every subscription token, so that all of them are disposed when the fragment
 * detaches.
 */
using System;
using System.Collections.Generic;

using Android.App;
using Android.Content;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;

using Android.Support.V4.App;
using Android.Support.V7.App;
using Syrodor.Core.Events;
using TinyMessenger;

namespace Syrodor.Fragments
{
    public abstract class BaseFragment : Android.Support.V4.App.Fragment
    {
        protected abstract int ActionBarTitle { get; }

        protected virtual int ActionBarBackgroundColor {
            get{
                return Resource.Color.action_bar_blue;
            }
        }
		
        public Android.Support.V7.App.ActionBar ActionBar
        {
            get { return (Activity as ActionBarActivity).SupportActionBar; }
        }

        private BaseActivity SyrodorActivity {
            get { return Activity as BaseActivity; }
        }

        private ITinyMessengerHub Bus 
		{
			// The hub comes from the SyrodorApplication, so Subscribe and Publish need the
			// fragment attached to an activity.
			get { return (Activity.Application as SyrodorApplication).Bus;}
		}

        /// <summary>
        /// Tokens returned by Subscribe, kept so UnsubscribeAll can dispose each one.
        /// </summary>
        readonly List<TinyMessageSubscriptionToken> subscriptions =
            new List<TinyMessageSubscriptionToken>();

        protected BaseFragment()
        {
        }

        public override void OnActivityCreated(Bundle savedInstanceState)
        {
            base.OnActivityCreated(savedInstanceState);
            HasOptionsMenu = true;
            
            var colorDrawable = new ColorDrawable(Resources.GetColor(ActionBarBackgroundColor));
            ActionBar.SetBackgroundDrawable(colorDrawable);
			ActionBar.SetTitle(ActionBarTitle);
        }
		
		public override void OnCreateOptionsMenu (IMenu menu, MenuInflater inflater)
		{
			base.OnCreateOptionsMenu (menu, inflater);
			// Tabs and navigation mode live on the activity's action bar, so they are reset here
			// each time this fragment builds its menu.
			ActionBar.RemoveAllTabs ();
            ActionBar.NavigationMode = (int)ActionBarNavigationMode.Standard;
		}

        public void Subscribe<T>(Action<T> action) where T : class, ITinyMessage
        {
            subscriptions.Add(Bus.Subscribe(action));
        }

        public void Publish<T>(T ev) where T : class, ITinyMessage
        {
            Bus.Publish(ev);
        }

        public void UnsubscribeAll()
        {
            foreach (var sub in subscriptions) {
                sub.Dispose();
            }
        }

        public override void OnDetach()
        {
            base.OnDetach();
            UnsubscribeAll();
        }
    }
}
