/*
 * Event payloads that carry a category or a single clause to whichever subscriber shows a clause
 * list or one clause.
 */
using Syrodor.Core.Models;

namespace Syrodor.Core.Events
{
	public class ShowClauseListEvent : EmptySenderEvent
	{
		public Category Category { get; set; }

		public ShowClauseListEvent (Category category)
		{
			Category = category;
		}
	}

	public class ShowClauseEvent : EmptySenderEvent
	{
		public Clause Clause { get; private set; }

		public ShowClauseEvent (Clause clause)
		{
			Clause = clause;
		}
	}
}
