/*
 * An empty EmptySenderEvent subclass that carries no data.
 */
namespace Syrodor.Core.Events
{
	public class CourseHistoryUpdatedEvent : EmptySenderEvent
	{
    	public CourseHistoryUpdatedEvent() {}
	}
}
