/*
 * Bus message carrying a user id that is fixed once constructed.
 */
namespace Syrodor.Core.Events
{
    public class ShowMyPortfolioLiteEvent : EmptySenderEvent
    {
        public int UserId { get; private set; }

        public ShowMyPortfolioLiteEvent (int userId)
        {
            this.UserId = userId;
        }
    }
}
