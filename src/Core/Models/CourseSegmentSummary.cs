/*
 * Pairs a title resource id with a course segment and its course count, and decides whether that
 * segment is enabled for a user.
 */
using SQLite;

namespace Syrodor.Core.Models
{
    public class CourseSegmentSummary
    {
        public int TitleResourceId { get; set; }
        public int CourseSegment { get; set; }
        public int CourseCount { get; set; }

        public CourseSegmentSummary()
        {
        }

        public static CourseSegmentSummary Create(int titleResourceId, int segment)
        {
            // CourseCount stays 0 here, so a segment other than continuing education is disabled
            // until the count is set.
            var summary = new CourseSegmentSummary();
            summary.TitleResourceId = titleResourceId;
            summary.CourseSegment = segment;
            return summary;
        }

        public bool EnabledFor(User user)
        {
            if (CourseSegment == Segment.CONTINUING_EDUCATION) return user.IsSyrodorMember;
            return CourseCount > 0;
        }
    }
}
