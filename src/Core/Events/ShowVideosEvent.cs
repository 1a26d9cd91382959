using Syrodor.Core.Models;
using TinyMessenger;

namespace Syrodor.Core.Events
{
	/// <summary>
	/// TinyMessenger message without data; subscribers react to its type alone.
	/// </summary>
	public class ShowVideosEvent : EmptySenderEvent
	{
	}
}
