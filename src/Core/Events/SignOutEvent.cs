/*
 * Signals sign-out and carries no data of its own.
 */
namespace Syrodor.Core.Events
{
    public class SignOutEvent : EmptySenderEvent
    {
        public SignOutEvent()
        {
        }
    }
}
