/*
 * Abstract base for the app's bus messages; reading Sender always throws an ArgumentException.
 */
using System;
using TinyMessenger;

namespace Syrodor.Core.Events
{
    public abstract class EmptySenderEvent : ITinyMessage
    {
        public object Sender
        {
            get { throw new ArgumentException("Doesn't actually implement Sender. Surprise!"); }
        }
    }
}
