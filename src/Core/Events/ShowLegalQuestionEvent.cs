/*
 * Message carrying a legal question id; ForumSectionFragment publishes it when a question in its
 * list is tapped.
 */
using TinyMessenger;

namespace Syrodor.Core.Events
{
	public class ShowLegalQuestionEvent
		: EmptySenderEvent
	{
		public string QuestionId { get; private set; }

		public ShowLegalQuestionEvent(string questionId)
		{
			QuestionId = questionId;
		}
	}
}
