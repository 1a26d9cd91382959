/*
 * Shows one course's details from the local course store and lets the user share a plain-text
 * summary of it. Create stores the segment and course ids in the arguments; the segment picks the
 * action bar title. OnStart calls PopulateFields, which loads the course field and fills or hides
 * each label and value pair. The share handler's callback builds its message from that same field.
 */
using System;
using System.Collections.Generic;
using System.Text;

using Android.OS;
using Android.Views;
using Android.Widget;
using Android.Content;
using Android.Text;

using Syrodor.Core.Models;
using Syrodor.Core.Stores;
using Syrodor.Core.Requests;
using Syrodor.Core.Parsers;

namespace Syrodor.Fragments
{
    public partial class CourseDetailFragment : BaseFragment
    {
        const string SEGMENT_KEY = "segment";
        const string COURSE_KEY = "course_id";

        ShareButtonHandler shareButtonHandler;
		Course course;

        /// <summary>
        /// Maps each segment id to its title string resource; ActionBarTitle indexes it directly,
        /// so a segment id outside these four throws KeyNotFoundException.
        /// </summary>
        public static Dictionary<int, int> SegmentTitles = new Dictionary<int, int>(4) {
            { (int)SegmentedSegment.Online, Resource.String.course_type_title_online },
            { (int)SegmentedSegment.Web, Resource.String.course_type_title_web },
            { (int)SegmentedSegment.GST, Resource.String.course_type_title_gst },
            { (int)SegmentedSegment.LL, Resource.String.course_type_title_ll }
        };

        /// <summary>
        /// Read from the arguments bundle on each access; a missing key gives 0, as Bundle.GetInt
        /// does.
        /// </summary>
        public int CourseId {
            get { return Arguments.GetInt (COURSE_KEY); }
        }

        public int SegmentId {
            get { return Arguments.GetInt (SEGMENT_KEY); }
        }

        protected override int ActionBarBackgroundColor {
            get { return Resource.Color.tab_free_course; }
        }

        protected override int ActionBarTitle {
            get { return SegmentTitles [SegmentId]; }
        }
		
        /// <summary>
        /// The ids go into Arguments rather than constructor parameters, so they survive when
        /// Android recreates the fragment through its empty constructor.
        /// </summary>
        public static CourseDetailFragment Create(int segmentId, int courseId)
        {
            var args = new Bundle();
            args.PutInt(SEGMENT_KEY, segmentId);
            args.PutInt(COURSE_KEY, courseId);

            var fragment = new CourseDetailFragment();
            fragment.Arguments = args;

            return fragment;
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container,
                                          Bundle savedInstanceState)
        {
            var view = inflater.Inflate(Resource.Layout.course_detail_fragment, container, false);

            this.LogEvent ("CourseDetail");

            return view;
        }

        public override void OnStart()
        {
            base.OnStart();
            // Runs on every start, so coming back to the fragment reloads the course.
            PopulateFields (CourseId);
        }

		/// <summary>
		/// Because this is async void, OnStart does not wait for it: views are filled only after
		/// FindAsync completes, and until then course is null or holds an earlier load.
		/// </summary>
		public async void PopulateFields(int courseId)
		{
			var courseStore = new CourseStore (Core.Database.Open());
			course = await courseStore.FindAsync (courseId);

            CourseNameText.Text = course.CourseName;

            // Each call finds its label and value views by id and either sets the text or hides
            // both; the overload used depends on whether the field is a string or a DateTime.
            SetTextOrHide(Resource.Id.LblCourseType, Resource.Id.TxtCourseType, course.DeliveryMethodText);
            SetTextOrHide(Resource.Id.LblLocation, Resource.Id.TxtLocation, course.Location);
            SetTextOrHide(Resource.Id.LblExamLocation, Resource.Id.TxtExamLocation, course.ExamLocation);
            SetTextOrHide(Resource.Id.LblDuration, Resource.Id.TxtDuration, course.Hours);
            SetTextOrHide(Resource.Id.LblVenue, Resource.Id.TxtVenue, course.Venue);
            SetTextOrHide(Resource.Id.LblExamVenue, Resource.Id.TxtExamVenue, course.ExamVenue);
            SetTextOrHide(Resource.Id.LblCity, Resource.Id.TxtExamCity, course.ExamCity);
            SetTextOrHide(Resource.Id.LblOrganiser, Resource.Id.TxtOrganiser, course.OrganisationText);
            SetTextOrHide(Resource.Id.LblCost, Resource.Id.TxtCost, course.CourseCost);
            SetTextOrHide(Resource.Id.LblCourseDate, Resource.Id.TxtCourseDate, course.CourseStartDate);
            SetTextOrHide(Resource.Id.LblExamDate, Resource.Id.TxtExamDate, course.ExamDate);

            // These three are set without any hiding, even when the value is null.
            ScheduleTimeText.Text = course.ScheduleTime;
            ContactText.Text = course.ContactTelephone;
            CourseSummaryText.Text = course.CourseSummary;
		}

        /// <summary>
        /// Only null hides the pair; an empty string is still shown as a blank value under its
        /// label.
        /// </summary>
        void SetTextOrHide(int labelResId, int valueResId, string value) {
            var label = View.FindViewById(labelResId);
            var text = View.FindViewById<TextView>(valueResId);

            if (value == null) {
                label.Visibility = ViewStates.Gone;
                text.Visibility = ViewStates.Gone;
            } else {
                text.Text = value;
            }
        }

        void SetTextOrHide(int labelResId, int valueResId, DateTime value) {

            var text = View.FindViewById<TextView>(valueResId);
            var label = View.FindViewById(labelResId);

            // A DateTime can't be null, so DateTime.MinValue, which is also its default, stands
            // for a missing date: an unset date hides the pair, and any later date is shown via
            // ToSyrodorLongDateString.
            if (value > DateTime.MinValue) {
                text.Text = value.ToSyrodorLongDateString();
            } else {
                label.Visibility = ViewStates.Gone;
                text.Visibility = ViewStates.Gone;
            }
        }

        public override void OnCreateOptionsMenu(IMenu menu, MenuInflater inflater)
        {
            base.OnCreateOptionsMenu(menu, inflater);

            // Rebuilt each time the menu is created, with OnShareButtonClicked as its callback.
            shareButtonHandler = new ShareButtonHandler(OnShareButtonClicked);
            shareButtonHandler.OnCreateOptionsMenu(menu, inflater);
        }

        void OnShareButtonClicked ()
        {
            // A tap before the course has loaded shares nothing.
            if (course == null) {
                return;
            }

            Intent sendIntent = new Intent(Intent.ActionSend);
            sendIntent.SetType("text/plain");

            string title = course.CourseName;

            var sb = new StringBuilder();

            if (!String.IsNullOrEmpty(course.DeliveryMethodText)) {
                sb.AppendFormat("Delivery Method: {0}\n", course.DeliveryMethodText);
            }

            var venue = course.Venue;
            var location = course.Location;

            // Venue and location share one heading. Example: venue "Hall A" and location "Main St"
            // give "Course Location:Hall A\n", then sixteen spaces (the heading's width) and "Main
            // St\n"; with no venue, the location follows the colon directly.
            if (!String.IsNullOrEmpty(venue) || !String.IsNullOrEmpty(location)) {
                sb.Append("Course Location:");

                if (!String.IsNullOrEmpty(venue)) {
                    sb.AppendFormat("{0}\n", venue);
                }

                if (!String.IsNullOrEmpty(location)) {
                    if (!String.IsNullOrEmpty(venue)) {
                        sb.Append("                ");
                    }
                    sb.AppendFormat("{0}\n", location);
                }
            }

            // Both the date and the time come from CourseStartDate, gated on HasCourseDate.
            if (course.HasCourseDate) {
                sb.AppendFormat("Course Date: {0}\n", course.CourseStartDate.ToShortDateString());
                sb.AppendFormat("Course Time: {0}\n", course.CourseStartDate.ToShortTimeString());
            }

            if (course.HasExamDate) {
                sb.AppendFormat("Exam Date: {0}\n", course.ExamDate.ToShortDateString());
            }

            if (!String.IsNullOrEmpty(course.ExamCity)) {
                sb.AppendFormat("Exam City: {0}\n", course.ExamCity);
            }

            if (!String.IsNullOrEmpty(course.ExamVenue)) {
                sb.AppendFormat("Exam Venue: {0}\n", course.ExamVenue);
            }

            if (!String.IsNullOrEmpty(course.ExamLocation)) {
                sb.AppendFormat("Exam Location: {0}\n", course.ExamLocation);
            }

            var message = sb.ToString();

            sendIntent.PutExtra(Intent.ExtraTitle, title);
            sendIntent.PutExtra(Intent.ExtraSubject, title);
            sendIntent.PutExtra(Intent.ExtraText, message);
            // The HTML extra is the same message passed through Html.FromHtml and turned back into
            // a string.
            sendIntent.PutExtra(Intent.ExtraHtmlText, Html.FromHtml(message).ToString());

            StartActivity(Intent.CreateChooser (sendIntent, "Share"));
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            // The share handler gets the first chance at each menu item; anything it doesn't claim
            // goes to the base fragment.
            if (shareButtonHandler.OnOptionsItemSelected (item)) {
                return true;
            } else {
                return base.OnOptionsItemSelected(item);
            }
        }

        public override void OnDetach()
        {
            // Releases the share handler created in OnCreateOptionsMenu before the base detach
            // runs.
            shareButtonHandler.Dispose ();

            base.OnDetach();
        }
    }
}
