/*
 * Carries the tapped SyrodorPedia node. The list fragment publishes it when an item is clicked.
 */
using Syrodor.Core.Models;

namespace Syrodor.Core.Events
{
	public class ShowSyrodorPediaEvent : EmptySenderEvent
	{
		public ShowSyrodorPediaEvent (SyrodorPedia node)
		{
			Node = node;
		}

		public SyrodorPedia Node {
			get;
			private set;
		}
	}
}
