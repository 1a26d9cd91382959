/*
 * Bus message carrying the given Session, which the private setter fixes after construction.
 */
using Syrodor.Core.Models;
using TinyMessenger;

namespace Syrodor.Core.Events
{
	public class SignInSuccessfulEvent : EmptySenderEvent
	{
		public Session Session
		{
			get;
			private set;
		}

		public SignInSuccessfulEvent (Session session)
		{
			this.Session = session;
		}
	}
}
