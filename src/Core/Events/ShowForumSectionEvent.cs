/*
 * Message carrying a section id, which is fixed at construction because the setter is private.
 */
using TinyMessenger;

namespace Syrodor.Core.Events
{
	public class ShowForumSectionEvent
		: EmptySenderEvent
	{
		public string SectionId { get; private set; }

		public ShowForumSectionEvent(string id)
		{
			SectionId = id;
		}
	}
}
