/*
 * Bus message carrying a student id and password exactly as given; both properties stay publicly
 * settable afterwards.
 */
namespace Syrodor.Core.Events
{
    public class StudentSignInEvent : EmptySenderEvent
    {
        public string StudentId { get; set; }
        public string Password { get; set; }

        public StudentSignInEvent(string studentId, string password) 
        {
            this.StudentId = studentId;
            this.Password = password;
        }
    }
}
