/*
 * Main screen that turns bus messages into navigation: each handler builds a fragment and swaps it
 * into the content frame, or shows a dialog, toast or progress indicator. Fragment swaps go
 * through ShowFragment, which tags each transaction with the fragment's class name plus an
 * optional slug and skips the swap when that tag matches currentTag. OnBackStackChanged keeps
 * currentTag equal to the name of the top back-stack entry. Subscriptions are made in OnCreate and
 * made again in OnResume once BaseActivity's OnPause has cleared them. Sign-in requests start
 * LoginService through an intent, and separate started, successful and failed events open and
 * close the signing-in dialog.
 */
using System;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Support.V4.App;
using Android.Support.V7.App;
using Android.Util;
using Android.Views;
using Android.Widget;
using Syrodor.Core;
using Syrodor.Core.Events;
using Syrodor.Core.Models;
using Syrodor.Core.Stores;
using Syrodor.Dialogs;
using Syrodor.Fragments;
using TinyMessenger;


namespace Syrodor
{
	[Activity(Label = "")]
	public class MainActivity : BaseActivity
	{
		MenuFragment menuFragment;
		/// <summary>
		/// Tag of the fragment on top of the back stack, or null at the root; ShowFragment compares
		/// new tags against it.
		/// </summary>
		string currentTag;

		/// <summary>
		/// Finds the progress dialog that SignInStarted shows under the "signing_in" tag, so both
		/// sign-in result handlers can dismiss it.
		/// </summary>
		Android.Support.V4.App.DialogFragment SigningInDialog
		{
			get { return (Android.Support.V4.App.DialogFragment)SupportFragmentManager.FindFragmentByTag ("signing_in"); }
		}

		protected override void OnCreate (Bundle bundle)
		{
			base.OnCreate (bundle);
			SupportRequestWindowFeature ((int) WindowFeatures.ActionBar);
			// Hooked before any transaction, so every push and pop updates currentTag.
			SupportFragmentManager.BackStackChanged += OnBackStackChanged;


			// OnResume runs after OnCreate and then sees HasSubscriptions true, so these handlers
			// are not subscribed twice.
			SubscribeToNavigationEvents ();

			SetContentView (Resource.Layout.activity_main);
			SetupDrawerMenu ();
			// ResumeSession is async void, so OnCreate returns before the session lookup finishes.
			ResumeSession ();
		}

		protected override void OnResume ()
		{
			base.OnResume ();
			// OnPause disposes of every subscription, so after a pause the list is empty and the
			// handlers are subscribed again here.
			if (!HasSubscriptions) {
				SubscribeToNavigationEvents ();
			}
		}
			

		void SubscribeToNavigationEvents ()
		{
			Subscribe<ErrorEvent> (Error);
			Subscribe<NetworkEventStarted> (NetworkEventStarted);
			Subscribe<NetworkEventFinished> (NetworkEventFinished);
			Subscribe<ShowAboutSyrodorEvent> (ShowAboutSyrodor);
			Subscribe<ShowNewsListEvent> (ShowNewsList);
			Subscribe<ShowNewsDetailEvent> (ShowNewsDetail);
			Subscribe<ShowSyrodorRealEstateCollegeEvent> (ShowSyrodorRealEstateCollege);
			Subscribe<ShowAboutSyrodorCollegeEvent> (ShowAboutSyrodorCollege);
			Subscribe<ShowQuestionOfTheDayEvent> (ShowQuestionOfTheDay);
			Subscribe<ShowContactEvent> (ShowContact);
			Subscribe<ShowVideosEvent> (ShowVideos);
			Subscribe<ShowVideoDetailEvent> (ShowVideoDetail);
			Subscribe<ShowReferenceEvent> (ShowReference);
			Subscribe<ShowClauseListEvent> (ShowClauseList);
			Subscribe<ShowClauseEvent> (ShowClause);
			Subscribe<ShowForumSectionEvent> (ShowForumSection);
			Subscribe<ShowLegalQuestionEvent> (ShowLegalQuestion);
			Subscribe<ShowSyrodorPediaEvent> (ShowSyrodorPedia);
			Subscribe<ShowMyPortfolioLiteEvent> (ShowMyPortfolioLite);
			Subscribe<ShowCourseListEvent> (ShowCourseList);
			Subscribe<ShowCourseEvent> (ShowCourseDetail);
			Subscribe<ShowEventListEvent>(ShowEventList);
			Subscribe<ShowEventDetailEvent>(ShowEventDetail);
			Subscribe<ShowSavingsEvent>(ShowSavingsList);
			Subscribe<ShowSavingsDetailEvent>(ShowSavingsDetail);
			// sign-in
			Subscribe<ShowSignInEvent> (ShowSignIn);
			Subscribe<ShowStudentSignInEvent> (ShowStudentSignIn);
			Subscribe<ShowMemberSignInEvent> (ShowMemberSignIn);
			Subscribe<StudentSignInEvent> (StudentSignIn);
			Subscribe<MemberSignInEvent> (MemberSignIn);
			Subscribe<SignInStartedEvent> (SignInStarted);
			Subscribe<SignInSuccessfulEvent> (SignInSuccessful);
			Subscribe<SignInFailedEvent> (SignInFailed);
			Subscribe<ShowPasswordResetDialogEvent> (ShowPasswordResetDialog);
			Subscribe<PasswordResetConfirmationEvent> (ConfirmPasswordReset);
			Subscribe<ShowDisambiguateEmailDialogEvent> (ShowDisambiguateEmailDialog);
			// sync
			Subscribe<SyncStartedEvent> (OnSyncStarted);
			Subscribe<SyncCompletedEvent> (OnSyncCompleted);
		}

		void ShowAboutSyrodor(ShowAboutSyrodorEvent ev)
		{
			ShowFragment (new AboutFragment ());
		}

		void ShowNewsList(ShowNewsListEvent ev)
		{
			ShowFragment (new NewsListFragment ());
		}

		void ShowSyrodorRealEstateCollege(ShowSyrodorRealEstateCollegeEvent ev)
		{
			ShowFragment (new SyrodorCollegeFragment ());
		}

		void ShowQuestionOfTheDay(ShowQuestionOfTheDayEvent ev)
		{
			ShowFragment (new QuestionOfTheDayFragment ());
		}

		void ShowAboutSyrodorCollege(ShowAboutSyrodorCollegeEvent ev)
		{
			ShowFragment (new AboutSyrodorCollegeFragment ());
		}
	

		void ShowContact(ShowContactEvent ev)
		{
			ShowFragment (new ContactSyrodorFragment ());
		}
			

		void ShowVideos(ShowVideosEvent ev)
		{
			ShowFragment (new VideoListFragment ());
		}

		void ShowVideoDetail(ShowVideoDetailEvent ev)
		{
			// Using the video id as the slug gives each video its own tag, so a different video
			// opens a new entry, while the video already on top is skipped.
			ShowFragment (VideoDetailFragment.Create (ev.VideoId), ev.VideoId);
		}

		void ShowMyPortfolioLite(ShowMyPortfolioLiteEvent ev)
		{
			ShowFragment (MyPortfolioLiteFragment.Create (ev.UserId));
		}

		void ShowCourseList(ShowCourseListEvent ev)
		{
			ShowFragment (CourseListFragment.Create (ev.Segment));
		}

		void ShowCourseDetail(ShowCourseEvent ev)
		{
			ShowFragment (CourseDetailFragment.Create (ev.SegmentId, ev.CourseId));
		}

		void ShowReference(ShowReferenceEvent ev)
		{
			ShowFragment (new ReferenceFragment());
		}

		void ShowClauseList(ShowClauseListEvent ev)
		{
			ShowFragment (ClauseListFragment.Create (ev.Category.Id));
		}

		void ShowClause(ShowClauseEvent ev)
		{
			ShowFragment (ClauseFragment.Create (ev.Clause.Id));
		}

		void ShowForumSection(ShowForumSectionEvent ev)
		{
			ShowFragment (ForumSectionFragment.Create (ev.SectionId));
		}

		void ShowLegalQuestion(ShowLegalQuestionEvent ev)
		{
			ShowFragment (ForumQuestionFragment.Create (ev.QuestionId));
		}

		void ShowSyrodorPedia(ShowSyrodorPediaEvent ev)
		{
			var node = ev.Node;

			// Nodes with children open as a list and leaf nodes as an article; both use the node
			// id as the slug, so each node gets its own tag.
			if (node.HasChildren)
			{
				// display list fragment
				ShowFragment (SyrodorPediaListFragment.Create (node.Id), node.Id);
			}
			else
			{
				// display article fragment
				ShowFragment (SyrodorPediaFragment.Create (node.Id), node.Id);
			}
		}


		void ShowEventList(ShowEventListEvent ev)
		{
			ShowFragment (new EventListFragment ());
		}

		void ShowEventDetail(ShowEventDetailEvent ev) {
			ShowFragment (EventDetailFragment.Create (ev.EventId));
		}


		void ShowSavingsList(ShowSavingsEvent ev)
		{
			ShowFragment (new SavingsListFragment ());
		}

		void ShowSavingsDetail(ShowSavingsDetailEvent ev) {
			ShowFragment (SavingsDetailFragment.Create(ev.SavingsId));
		}

		void ShowNewsDetail (ShowNewsDetailEvent ev)
		{
			// The article id becomes the slug, so each article gets a separate back-stack entry.
			ShowFragment (NewsDetailFragment.Create (ev.ArticleId), ev.ArticleId.ToString ());
		}

		void ShowSignIn (ShowSignInEvent ev)
		{
			var dialog = new SignInTypeDialog ();
			dialog.Show (SupportFragmentManager, "sign_in");
		}

		void ShowStudentSignIn (ShowStudentSignInEvent ev)
		{
			var dialog = new StudentSignInDialog ();
			dialog.Show (SupportFragmentManager, "student_sign_in");
		}

		void ShowMemberSignIn (ShowMemberSignInEvent ev)
		{
			var dialog = new MemberSignInDialog ();
			dialog.Show (SupportFragmentManager, "member_sign_in");
		}

		void StudentSignIn (StudentSignInEvent ev)
		{
			// The returned intent is only started here; results reach this screen through the
			// sign-in events subscribed above.
			var intent = LoginService.Login (this, ev.StudentId, ev.Password);
			StartService (intent);
		}

		void MemberSignIn (MemberSignInEvent ev)
		{
			// Member sign-in also sends the board id; it uses the same service as student sign-in.
			var intent = LoginService.Login (this, ev.MemberId, ev.SyrodorBoardId, ev.Password);
			StartService (intent);
		}

		void SignInStarted (SignInStartedEvent ev)
		{
			var dialog = ProgressDialogFragment.Create ("Signing in...");
			dialog.Show (SupportFragmentManager, "signing_in");
		}

		void SignInSuccessful (SignInSuccessfulEvent ev)
		{
			// Relies on SignInStarted having shown the "signing_in" dialog first.
			SigningInDialog.Dismiss ();
			Toast.MakeText (this, "signed in.", ToastLength.Short).Show ();
		}

		void SignInFailed (SignInFailedEvent ev)
		{
			SigningInDialog.Dismiss ();
			Alert (Resource.String.authentication_failed, ev.Message);
		}

		void ShowPasswordResetDialog (ShowPasswordResetDialogEvent ev)
		{
			var dialog = ForgotPasswordDialog.Create (ev.Username);
			dialog.Show (SupportFragmentManager, "forgot_password");
		}

		void ShowDisambiguateEmailDialog (ShowDisambiguateEmailDialogEvent ev)
		{
			// Only each email's Address is handed to the dialog.
			var emails = ev.Emails.Select (r => r.Address);
			var dialog = DisambiguateEmailDialog.Create (ev.Username, emails);
			dialog.Show (SupportFragmentManager, "disambiguate_email");
		}

		void ConfirmPasswordReset (PasswordResetConfirmationEvent ev)
		{
			// For example, a successful reset gives the title "Reset password successful", and a
			// failed one gives "Reset password failed".
			var title = string.Format ("Reset password {0}", ev.Success ? "successful" : "failed");
			Alert (title, ev.Message);
		}

		void ShowProgress (string message)
		{
			var dialog = ProgressDialogFragment.Create (message);
			dialog.Show (SupportFragmentManager, "progress");
		}

		/// <summary>
		/// Dismisses the dialog that ShowProgress registered under the "progress" tag, so each
		/// started network event needs a matching finished or error event.
		/// </summary>
		void HideProgress ()
		{
			var dialog = (Android.Support.V4.App.DialogFragment)SupportFragmentManager.FindFragmentByTag ("progress");
			dialog.Dismiss ();
		}

		void Error (ErrorEvent ev)
		{
			// The failed step published no finished event, so its progress dialog ends here.
			HideProgress ();
			Alert ("Error", ev.Error.Message);
		}

		void NetworkEventStarted (NetworkEventStarted ev)
		{
			ShowProgress (ev.Message);
		}

		void NetworkEventFinished (NetworkEventFinished ev)
		{
			HideProgress ();
		}

		/// <summary>
		/// Takes a string resource id as the title. Both overloads share the "notification" tag.
		/// </summary>
		void Alert (int title, string message)
		{
			var dialog = new SimpleDialog (title, message);
			dialog.Show (SupportFragmentManager, "notification");
		}

		void Alert (string title, string message)
		{
			var dialog = new SimpleDialog (title, message);
			dialog.Show (SupportFragmentManager, "notification");
		}

		void OnSyncStarted (SyncStartedEvent ev)
		{
			Toast.MakeText (this, "Sync started.", ToastLength.Short).Show ();
		}

		void OnSyncCompleted (SyncCompletedEvent ev) 
		{
			// A failed sync shows "Sync Failed. " followed by the exception's message.
			if (ev.Success)
				Toast.MakeText (this, "Sync finished.", ToastLength.Short).Show ();
			else
				Toast.MakeText (this, string.Format ("Sync Failed. {0}", ev.Exception.Message), ToastLength.Short).Show ();
		}

		/// <summary>
		/// The session found is only logged; nothing is navigated or changed.
		/// </summary>
		public async void ResumeSession()
		{
			var store = new SessionStore ();
			var session = await store.FindCurrentAsync ();
			if (!session.IsLoggedIn) {
				Log.Debug ("Session", "no session");
			} else {
                Log.Debug("Session", "session, login?");
			}
		}

		void SetupDrawerMenu ()
		{
			// The menu fragment comes from the layout that OnCreate set, so SetContentView must
			// run before this method.
			menuFragment = SupportFragmentManager.FindFragmentById (Resource.Id.menu_fragment) as MenuFragment;
			var drawer = FindViewById<Android.Support.V4.Widget.DrawerLayout> (Resource.Id.drawer_main);
			menuFragment.SetUp (Resource.Id.menu_fragment, drawer);
		}

		/// <summary>
		/// Without a slug, the tag is only the class name. A second request for the same fragment
		/// class while it is on top is skipped, whatever arguments the new instance was created
		/// with.
		/// </summary>
		void ShowFragment (Android.Support.V4.App.Fragment fragment)
		{
			ShowFragment (fragment, null);
		}

		void ShowFragment (Android.Support.V4.App.Fragment fragment, string slug)
		{
			var tag = GenerateTag (fragment, slug);
			// currentTag is null at the root, and Equals(null) is false, so any fragment is shown
			// there.
			if (tag.Equals (currentTag)) {
				Console.WriteLine ("ignoring call to ShowFragment as we're already on {0}", tag);
				return;
			}
			Console.WriteLine ("ShowFragment({0})", tag);

			// Replace and AddToBackStack use the same tag, so the entry's Name is the value
			// OnBackStackChanged later copies into currentTag.
			BeginTransaction ()
				.Replace (Resource.Id.content_frame, fragment, tag)
				.AddToBackStack (tag)
				.Commit ();
		}

		void OnBackStackChanged (object sender, EventArgs e)
		{
			var manager = SupportFragmentManager;
			// Runs after each push or pop, so the entry at count - 1 is the one now on top.
			var count = manager.BackStackEntryCount;
			if (count == 0) {
				// back at root fragment, remove the tag entirely
				currentTag = null;
			} else {
				// take detected change at 'our' index and store it
				currentTag = manager.GetBackStackEntryAt (count - 1).Name;
			}
		}
	
		static string GenerateTag (Android.Support.V4.App.Fragment fragment, string slug)
		{
			// If the slug is null, concatenation adds nothing and the tag is the bare class name.
			return fragment.Class.Name + slug;
		}

		Android.Support.V4.App.FragmentTransaction BeginTransaction ()
		{
			// New fragments slide in from the left and old ones out to the right; the same pair is
			// passed for back-navigation pops.
			return SupportFragmentManager
				.BeginTransaction ()
				.SetCustomAnimations (
			                          Android.Resource.Animation.SlideInLeft,
			                          Android.Resource.Animation.SlideOutRight,
					Android.Resource.Animation.SlideInLeft,
					Android.Resource.Animation.SlideOutRight);		
		}
	}
		
}
