/*
 * An empty EmptySenderEvent subclass with only a parameterless constructor.
 */
namespace Syrodor.Core.Events
{
	public class SyncStartedEvent : EmptySenderEvent
	{
    	public SyncStartedEvent() {}
	}
}
