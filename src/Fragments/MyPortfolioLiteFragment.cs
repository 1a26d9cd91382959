/*
 * Lists four course segments with their course counts for the portfolio screen. OnCreateView wires
 * a CourseSummaryAdapter to the list, starts an asynchronous load from the SQLite database and
 * subscribes to course history updates, which rerun the same load. Tapping a segment that has
 * courses publishes a ShowCourseListEvent with the user id taken from the fragment arguments.
 */
using System;
using System.Linq;
using Android.OS;
using Android.Views;
using Android.Widget;
using Android.Support.V4.App;
using SQLite;
using Syrodor.Core;
using Syrodor.Core.Models;
using Syrodor.Core.Events;
using Syrodor.Core.Stores;

namespace Syrodor.Fragments
{
	public class MyPortfolioLiteFragment : BaseFragment
	{
		const string USER_KEY = "user_id";
		CourseSummaryAdapter adapter;

		protected override int ActionBarBackgroundColor { get { return Resource.Color.gold; } }
		/// <summary>
		/// Arguments are set only by Create, so an instance built another way has no user id to
		/// read.
		/// </summary>
		int UserId { get { return Arguments.GetInt(USER_KEY); } }
		protected override int ActionBarTitle { get { return Resource.String.my_portfolio; } }
		/// <summary>
		/// Starts as the guest session. LoadCourseSummaries replaces it with the stored session and
		/// hands its user to the adapter.
		/// </summary>
		Session CurrentSession = Session.Anonymous;

		public MyPortfolioLiteFragment()
		{}

		public static MyPortfolioLiteFragment Create(int userId)
		{
			var args = new Bundle();
			args.PutInt(USER_KEY, userId);

			var fragment = new MyPortfolioLiteFragment();
			fragment.Arguments = args;

			return fragment;
		}

		public override void OnCreate (Bundle savedInstanceState)
		{
			base.OnCreate (savedInstanceState);
		}

		public override View OnCreateView (LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
			var view = inflater.Inflate(Resource.Layout.course_summary_list, container, false) as ListView;

			// CurrentSession is still the guest session here, so rows start out enabled for the
			// guest until the load sets the real user.
			adapter = new CourseSummaryAdapter(Activity, CurrentSession.User);
			view.Adapter = adapter;
			view.ItemClick += OnCourseFilterSelected;

			// LoadCourseSummaries is async void and returns at its first await, so the view is
			// returned before the rows are filled.
			LoadCourseSummaries();
			Subscribe<CourseHistoryUpdatedEvent>(OnCoursesUpdated);

			this.LogEvent("MyPortfolio");

			return view;
		}

		CourseSegmentSummary[] CreateSegmentSummaries()
		{
			var titles = new [] { Resource.String.segment1_title, Resource.String.segment2_title, Resource.String.segment3_title, Resource.String.segment4_title };
			var segments = new [] { Segment.PRE_REGISTRATION, Segment.ARTICLING, Segment.BROKERAGE, Segment.CONTINUING_EDUCATION };

			// Zip pairs titles and segments by position, for example segment1_title with
			// PRE_REGISTRATION, giving four summaries.
			return titles.Zip(segments, CourseSegmentSummary.Create).ToArray();
		}

		public void OnCoursesUpdated (CourseHistoryUpdatedEvent ev)
		{
			LoadCourseSummaries();
		}

		async void LoadCourseSummaries()
		{
			// Each load opens its own connection and closes it after the rows are replaced.
			var db = new SQLiteConnection(Database.Path);
			var sessions = new SessionStore(db);
			var courses = new CourseStore(db);
			var segments = CreateSegmentSummaries();

			CurrentSession = await sessions.FindCurrentAsync();
			adapter.user = CurrentSession.User;

			courses.FillCourseCounts(segments);

			// Clearing before AddAll replaces the rows instead of appending them on each update.
			adapter.Clear();
			adapter.AddAll(segments);
			adapter.NotifyDataSetChanged();

			db.Close();
		}

		public void OnCourseFilterSelected (object sender, AdapterView.ItemClickEventArgs args)
		{
			var summary = adapter.GetItem(args.Position);

			// Segments with a count of zero ignore taps.
			if (summary.CourseCount > 0) {
				Publish (new ShowCourseListEvent (summary.CourseSegment, UserId));
			}
		}

		public class CourseSummaryAdapter : SupportArrayAdapter<CourseSegmentSummary>
		{
			internal User user;

			public CourseSummaryAdapter (Android.Content.Context context, User user)
				: base (context, Resource.Layout.practice_filter_item, Resource.Id.practice_filter_item_text)
			{
				this.user = user;
			}

			public override View GetView (int position, View convertView, ViewGroup parent)
			{
				var view = base.GetView (position, convertView, parent);
				var summary = GetItem (position);

				view.Enabled = summary.EnabledFor (user);

				var textView = view.FindViewById<TextView> (Resource.Id.practice_filter_item_text);
				textView.SetText(summary.TitleResourceId);

				return view;
			}
		}
	}
}
