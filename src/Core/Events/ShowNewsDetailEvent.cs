/*
 * Bus message carrying an article id, which stays publicly settable after construction.
 */
using Syrodor.Core.Models;
using TinyMessenger;

namespace Syrodor.Core.Events
{
	public class ShowNewsDetailEvent : EmptySenderEvent
	{
		public int ArticleId { get; set; }

		public ShowNewsDetailEvent(int articleId){
			ArticleId = articleId;
		}
	}
}
