using Android.Widget;

namespace Syrodor.Fragments
{
    public partial class CourseDetailFragment
    {
        /// <summary>
        /// The course segments 1 to 4 that the course list passes; SegmentTitles is keyed by them.
        /// </summary>
        public enum SegmentedSegment
        {
            Online = 1,
            Web = 2,
            GST = 3,
            LL = 4
        }

        TextView CourseNameText { get { return View.FindViewById<TextView>(Resource.Id.TxtCourseName); } }

        TextView ScheduleTimeText { get { return View.FindViewById<TextView>(Resource.Id.TxtScheduleTime); } }

        TextView ContactText { get { return View.FindViewById<TextView>(Resource.Id.TxtContact); } }

        TextView CourseSummaryText { get { return View.FindViewById<TextView>(Resource.Id.TxtCourseSummary); } }
    }
}
