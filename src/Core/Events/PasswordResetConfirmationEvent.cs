/*
 * Carries the success flag and server message returned by the second reset step, as published by
 * PasswordReset.Confirm.
 */
namespace Syrodor.Core.Events
{
    public class PasswordResetConfirmationEvent : EmptySenderEvent
    {
        public readonly bool Success;
        public readonly string Message;

        public PasswordResetConfirmationEvent (bool success, string message)
        {
            Success = success;
            Message = message;
        }
    }
}
