/*
 * Reports a finished sync; Success is true exactly when no exception was given.
 */
using System;

namespace Syrodor.Core.Events
{
	public class SyncCompletedEvent : EmptySenderEvent
	{
    	public SyncCompletedEvent() {}
		public SyncCompletedEvent(Exception exception) {
			Exception = exception;
		}

		public Exception Exception { get; private set; }
		public bool Success {
			get { return Exception == null; }
		}
	}
}
