/*
 * Marker message with no payload, sent over the TinyMessenger bus.
 */
namespace Syrodor.Core.Events
{
    public class AppInstalledEvent : EmptySenderEvent
    {
    }
}
