/*
 * Wraps an exception that PasswordReset publishes on the hub when a reset request fails.
 */
using System;

namespace Syrodor.Core.Events
{
    public class ErrorEvent : EmptySenderEvent
    {
        public readonly Exception Error;

        public ErrorEvent (Exception error)
        {
            this.Error = error;
        }
    }
}
