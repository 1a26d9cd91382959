/*
 * Event payload holding a course segment and a user id, both fixed at construction because their
 * setters are private.
 */
using Android.Content;

namespace Syrodor.Core.Events
{
    public class ShowCourseListEvent : EmptySenderEvent
    {
        public int Segment { get; private set; }
        public int UserId { get; private set; }
        
        public ShowCourseListEvent(int segment, int userId)
        {
            Segment = segment;
            UserId = userId;
        }
    }
}
