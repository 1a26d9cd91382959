/*
 * Event that stores a sign-in failure message once at construction, read-only afterward.
 */
namespace Syrodor.Core.Events
{
	public class SignInFailedEvent : EmptySenderEvent
	{
		readonly string message;

		public SignInFailedEvent(string message)
		{
			this.message = message;
		}

		public string Message { get { return message; } }
	}

}
