/*
 * Wraps a member id, board id and password, all set by the constructor, in an EmptySenderEvent.
 */
namespace Syrodor.Core.Events
{
	public class MemberSignInEvent : EmptySenderEvent
	{
		public string MemberId { get; set; }
		public string SyrodorBoardId { get; set; }
		public string Password { get; set; }

		public MemberSignInEvent(string memberId, string syrodorBoardId, string password) {
			MemberId = memberId;
			SyrodorBoardId = syrodorBoardId;
			Password = password;
		}
	}
}
