/*
 * Shows the courses of one segment, read from the local SQLite database, with an optional header
 * for a renewal date and total credits. The segment number given to Create is stored in the
 * fragment arguments and decides the title, whether the header exists and which courses load.
 * OnCreateView builds the header, attaches the adapter, starts loading, and subscribes
 * OnCoursesUpdated to course-history update events so both loads run again. Picking a date in the
 * header updates the header at once, saves the user locally, then sends a PUT to the server
 * through a nested helper. Tapping a row publishes an event carrying the segment and course id.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using Syrodor.Core.Models;
using SQLite;
using Syrodor.Dialogs;
using Syrodor.Core.Stores;
using Syrodor.Views;
using Syrodor.Core.Events;
using Syrodor.Core;
using Syrodor.Core.Requests;
using Syrodor.Core.Parsers;

namespace Syrodor.Fragments
{
    public class CourseListFragment : BaseFragment
    {
        const string SEGMENT_KEY = "segment";
        SupportArrayAdapter<Course> adapter;
        ListView listView;
        CourseListHeaderView header;
		/// <summary>
		/// Maps segment number to title string resource; ActionBarTitle indexes it directly, so a
		/// segment outside 1 to 4 throws KeyNotFoundException.
		/// </summary>
		public static Dictionary<int, int> SegmentTitles = new Dictionary<int, int> {
			{ 1, Resource.String.course_history_title },
            { 2, Resource.String.required_courses_title },
            { 3, Resource.String.course_finances_title },
            { 4, Resource.String.credits_history_title }
		};

        protected override int ActionBarBackgroundColor {
            get {
                return Resource.Color.cl_toolbar_background;
            }
        }

        /// <summary>
        /// Reads the value Create stored; Bundle.GetInt returns 0 when the key is absent.
        /// </summary>
        int SegmentId {
            get {
                return Arguments.GetInt(SEGMENT_KEY);
            }
        }

        bool ShowReco {
            get { 
                return this.SegmentId == 2 || this.SegmentId == 4; 
            }
        }

        bool ShowCredits {
            get {
                return this.SegmentId == 4;
            }
        }

        /// <summary>
        /// ShowCredits is true only for segment 4, which ShowReco already covers, so this equals
        /// ShowReco: segments 2 and 4 have a header.
        /// </summary>
        bool HasHeader {
            get {
                return this.ShowReco || this.ShowCredits;
            }
        }

        /// <summary>
        /// ListView counts header views among item positions, so with a header the first course
        /// sits at position 1 and this offset maps it back to adapter index 0.
        /// </summary>
        public int AdapterPositionOffset {
            get { 
                return this.HasHeader ? -1 : 0;
            }
        }

        protected override int ActionBarTitle {
            get {
                return CourseListFragment.SegmentTitles[ this.SegmentId ];
            }
        }

		public static CourseListFragment Create( int segment ){
			var args = new Bundle();
            args.PutInt( SEGMENT_KEY, segment );
			var fragment = new CourseListFragment();
			fragment.Arguments = args;

			return fragment;
		}

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // attachToRoot is false because the fragment returns the view and the framework adds
            // it to the container.
            this.listView = (ListView) inflater.Inflate(Resource.Layout.course_list_fragment, container, false);

            // The header is added before the adapter is set, which older Android versions require.
            AttachMarkOrRecoHeader();

            this.adapter = new Adapter(this.Activity);
            this.listView.Adapter = this.adapter;
            this.listView.ItemClick += OnCourseSelected;
			// Async void, so this returns at its first await and the list fills after the view is
			// returned.
			LoadCoursesAndCredits();

            Subscribe<CourseHistoryUpdatedEvent>(OnCoursesUpdated);

            return this.listView;
        }

        void OnCoursesUpdated(CourseHistoryUpdatedEvent ev) {
            LoadCoursesAndCredits();
        }

        void AttachMarkOrRecoHeader() {
            if (HasHeader) {
                header = new CourseListHeaderView(this.Activity, ShowReco, ShowCredits);
                // Each tap creates a new dialog whose callback awaits the whole save-and-send
                // sequence.
                header.EditButtonClick += (a, b) => {
                    var dialog = new RecoDatePickerDialog();
                    dialog.OnRecoDateSelected = async (date) => {
                        await SendRecoUpdate(date);
                    };
                    dialog.Show(this.Activity.SupportFragmentManager, "reco_date");
                };
                this.listView.AddHeaderView(this.header);
            }
        }

        void UpdateRecoDateView( DateTime date ){
            this.header.RECODate = date;
        }

        /// <summary>
        /// The header shows the new date before anything is saved, so it changes even if saving or
        /// sending fails.
        /// </summary>
        async Task SendRecoUpdate( DateTime recoDate ){
            this.UpdateRecoDateView(recoDate);
            // send update to server
            await RecoDateService.UpdateAsync(this, recoDate);
        }

        /// <summary>
        /// Holds the store, user and fragment across the steps of one update; the constructor is
        /// private, so instances come only from UpdateAsync.
        /// </summary>
        class RecoDateService {
            CourseListFragment fragment;

            RecoDateService( CourseListFragment courseListFragment ){
                this.fragment = courseListFragment;
            }

            public static async Task UpdateAsync( CourseListFragment fragment, DateTime date  ){
                await new RecoDateService(fragment).UpdateReco(date);
            }

            Syrodor.Core.Stores.UserStore users;
            DateTime? oldRecoDate;
            User user;
            /// <summary>
            /// Order matters: load the current session user, save the new date locally, then try
            /// the server, and only after the connection closes update the UI.
            /// </summary>
            public async Task UpdateReco( DateTime newRecoDate ){
                // update model
                // save changes locally
                // send to server
                using( var db = Database.Open() ){
					var session = await new SessionStore(db).FindCurrentAsync();
                    // This local shadows the user field; the next lines copy it into the field so
                    // UpdateUser can reach it.
                    var user = session.User;

					users = new UserStore(db);
                    oldRecoDate = user.RECORenewalDate;
                    this.user = user;

                    // Needs users and this.user set first, since UpdateUser uses both.
                    await this.UpdateUser(newRecoDate);

                    // Any exception from the request or parsing is caught here, so the local
                    // change stays saved and UpdateUi still runs.
                    try {
						await SendDataToServer(session, newRecoDate);
                    } catch( Exception ex ){
                    }
                }

                this.UpdateUi(newRecoDate);
            }

            /// <summary>
            /// Skips the UI when the fragment is gone or detached, and clears the reference so
            /// later calls do nothing.
            /// </summary>
            void UpdateUi( DateTime date ){
                if (this.fragment != null && this.fragment.IsAdded) {
                    this.fragment.UpdateRecoDateView(date);
                    this.fragment = null;
                }
            }

			async Task SendDataToServer(Core.Models.Session session, DateTime renewalDate){
                var request = new UpdateRecoRenewalDateRequest{
					SessionId = session.Id,
					RenewalDate = renewalDate.Ticks
                };
                var parser = new ApiParser<string>();
				var resp = await request.PutAsync();
				using (var stream = await resp.Content.ReadAsStreamAsync()) {
					parser.Parse(stream);
				}
			}

			async Task UpdateUser(DateTime newRecoDate){
                this.user.RECORenewalDate = newRecoDate;
                await this.users.UpdateAsync(this.user);
            }
        }

        /// <summary>
        /// One connection serves both loads and is disposed after both finish; callers cannot await
        /// this method.
        /// </summary>
        public async void LoadCoursesAndCredits() {
			using( var db = Database.Open() ){
                await LoadCourses(db, this.SegmentId);
                await LoadCredits(db);
			}
        }

        public async Task LoadCourses(SQLiteConnection db, int segment) {
			var courseStore = new CourseStore(db);
			
			var courses = await courseStore.CoursesForSegmentAsync(segment);

            // Clearing before adding replaces the list rather than appending to it.
            this.adapter.Clear();
            this.adapter.AddAll(courses);
            this.adapter.NotifyDataSetChanged();
        }

        public async Task LoadCredits(SQLiteConnection db) {
            var sessionStore = new SessionStore(db);

            var session = await sessionStore.FindCurrentAsync();

            // Segment 4 shows credits when logged in; segment 2 always hides them; logged out
            // hides them and leaves TotalCredits unchanged.
            if (this.HasHeader) {
                if (session.IsLoggedIn) {
                    header.TotalCredits = session.User.TotalCredits.ToString();

                    if (this.ShowCredits) {
                        header.ShowCredits();
                    } else {
                        header.HideCredits();
                    }
                } else {
                    header.HideCredits();
                }
            }
        }

        void OnCourseSelected( object sender, AdapterView.ItemClickEventArgs e ) {
            // Example: in segment 4, tapping position 1 gives index 0, the first course; tapping
            // the header at position 0 gives -1 and returns.
            var position = e.Position + AdapterPositionOffset;

            if (position < 0 )
                return;
            
            var item = this.adapter.GetItem(position);

            // publish event that says show course by segment and course id
            Publish(new ShowCourseEvent(SegmentId, item.Id));
        }

        class Adapter : SupportArrayAdapter<Course>
        {
            readonly LayoutInflater inflater;

            public Adapter(Context context) : base(context, Resource.Layout.course_list_row) {
                this.inflater = LayoutInflater.From(context);
            }

            public override View GetView(int position, View convertView, ViewGroup parent) {
                // Reuses a row ListView recycles and inflates a new one only when none is given.
                var view = convertView ?? inflater.Inflate(Resource.Layout.course_list_row, parent, false);
                
                var course = GetItem(position);

                view.FindViewById<TextView>(Resource.Id.course_name_text).Text = course.CourseName;
                view.FindViewById<TextView>(Resource.Id.start_date_text).Text = course.CourseStartDate.ToSyrodorDateString();

                ShowMark(view, course);
                ShowStatus(view, course);

                return view;
            }

            static void ShowMark( View view, Course course ){
                var markText = view.FindViewById<TextView>(Resource.Id.mark_text);
                var labelText = view.FindViewById<TextView>(Resource.Id.mark_label);
				
                // Both branches set visibility and text, so a recycled row never keeps the
                // previous course's mark; Gone also frees the row space.
                if ( course.HasMark ) {
                    markText.Visibility = ViewStates.Visible;
                    labelText.Visibility = ViewStates.Visible;
                    markText.Text = course.Mark;
                } else {
                    markText.Visibility = ViewStates.Gone;
                    labelText.Visibility = ViewStates.Gone;
                    markText.Text = string.Empty;
                }
            }

            static void ShowStatus( View view, Course course ){
                var statusText = view.FindViewById<TextView>(Resource.Id.course_status_text);

                // Same reset rule as ShowMark so recycled rows do not show an old status.
                if (course.HasStatus) {
                    statusText.Text = course.Status;
                    statusText.Visibility = ViewStates.Visible;
                } else {
                    statusText.Text = string.Empty;
                    statusText.Visibility = ViewStates.Gone;
                }
            }
        }
    }
}


namespace Syrodor.Core.Events
{
	/// <summary>
	/// Carries the segment and course of a tapped row to subscribers; private setters fix both
	/// values at construction.
	/// </summary>
	public class ShowCourseEvent : EmptySenderEvent
	{
		public int CourseId { get; private set; }
		public int SegmentId { get; private set; }

		public ShowCourseEvent(int segmentId, int courseId)
		{
			this.SegmentId = segmentId;
			this.CourseId = courseId;
		}
	}
}
