/*
 * Signals, with no data of its own, that the event list should be shown.
 */
namespace Syrodor.Core.Events
{
    public class ShowEventListEvent : EmptySenderEvent
    {
        public ShowEventListEvent()
        {
        }
    }
}
