/*
 * Link screen for the college section: portfolio, about and question of the day. Each link
 * publishes an event on the application bus instead of navigating itself. The portfolio link is
 * enabled only while the Session is logged in. The Session setter refreshes the button and is
 * called from the stored current session on load and from the sign-in and sign-out events. Session
 * starts as Anonymous, so the button is disabled until the store answers.
 */
using System;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.Util;
using Android.Webkit;
using Android.Graphics;

using Syrodor.Core.Models;
using Syrodor.Core.Stores;
using Syrodor.Core.Events;

namespace Syrodor.Fragments {
	public class SyrodorCollegeFragment : BaseFragment {
		Session session = Session.Anonymous;
		TextView myPortfolioLite;

		/// <summary>
		/// The setter touches myPortfolioLite, so it must not run before OnCreateView has found
		/// that view.
		/// </summary>
		public Session Session {
			get { return session; }
			set {
				session = value;
				UpdatePortfolioButtonState();
			}
		}

		protected override int ActionBarBackgroundColor {
			get { return Resource.Color.actionbar_blue; }
		}

		protected override int ActionBarTitle {
			get { return Resource.String.title_syrodor_college; }
		}

		public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState) {
			var view = inflater.Inflate(Resource.Layout.fragment_syrodor_college, container, false);

			var blackFont = Typeface.CreateFromAsset(Activity.Assets, Syrodor.Core.Settings.Fonts.RobotoBlack);

			myPortfolioLite = view.FindViewById<TextView>(Resource.Id.my_portfolio_lite_link);
			myPortfolioLite.Click += ShowPortfolio;
			myPortfolioLite.Typeface = blackFont;
			var aboutCollegeButton = view.FindViewById<TextView>(Resource.Id.about_syrodor_college);
			aboutCollegeButton.Click += ShowAboutCollege;
			aboutCollegeButton.Typeface = blackFont;
			var questionOfTheDayButton = view.FindViewById<TextView>(Resource.Id.question_of_the_day);
			questionOfTheDayButton.Click += ShowQuestionOfTheDay;
			questionOfTheDayButton.Typeface = blackFont;

			// Subscribing before LoadSession means a sign-in during the load is still seen;
			// whichever sets Session last decides the button state.
			Subscribe<SignInSuccessfulEvent>(OnSignIn);
			Subscribe<SignOutEvent>(OnSignOut);
			LoadSession();
	
			return view;
		}

		public void OnSignIn(SignInSuccessfulEvent ev) {
			Session = ev.Session;
		}

		public void OnSignOut(SignOutEvent ev) {
			// Signing out falls back to the same Anonymous session used at start.
			Session = Session.Anonymous;
		}

		void UpdatePortfolioButtonState() {
			myPortfolioLite.Enabled = Session.IsLoggedIn;
		}

		async void LoadSession() {
			var store = new SessionStore(Core.Database.Open());
			Session = await store.FindCurrentAsync();
		}

		public void ShowPortfolio(object sender, EventArgs e) {
			// This repeats the button's Enabled rule, so a click while anonymous publishes
			// nothing.
			if(Session.IsLoggedIn) {
				this.Publish(new ShowMyPortfolioLiteEvent(session.UserId));
			}
		}

		public void ShowAboutCollege(object sender, EventArgs e) {
			// Only publishes an event; nothing is shown from here.
			this.Publish(new ShowAboutSyrodorCollegeEvent());
		}

		public void ShowQuestionOfTheDay(object sender, EventArgs e) {
			this.Publish(new ShowQuestionOfTheDayEvent());
		}
	}
}
