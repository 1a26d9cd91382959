/*
 * TinyMessenger message without data; subscribers react to its type alone.
 */
namespace Syrodor.Core.Events
{
    public class ShowStudentSignInEvent : EmptySenderEvent
    {
    }
}
