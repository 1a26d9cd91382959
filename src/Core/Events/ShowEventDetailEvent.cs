/*
 * Carries the id of the event whose details subscribers should show.
 */
namespace Syrodor.Core.Events
{
    public class ShowEventDetailEvent : EmptySenderEvent
    {
        public string EventId { get; private set; }

        public ShowEventDetailEvent(string eventId)
        {
            EventId = eventId;
        }
    }
}
