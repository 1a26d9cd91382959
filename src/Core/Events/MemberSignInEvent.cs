namespace Syrodor.Core.Events
{
	public class MemberSignInEvent : EmptySenderEvent
	{
		public string StudentId { get; set; }
		public string SyrodorBoardId { get; set; }
		public string Password { get; set; }

		public MemberSignInEvent(string studentId, string syrodorBoardId, string password) {
			StudentId = studentId;
			SyrodorBoardId = syrodorBoardId;
			Password = password;
		}
	}
}
