/*
 * An event that carries nothing beyond what EmptySenderEvent gives it.
 */
namespace Syrodor.Core.Events
{
    public class ShowAboutSyrodorCollegeEvent : EmptySenderEvent
    {
    }
}
