/*
 * Event payload naming one savings record by id, fixed at construction through a private setter.
 */
using Android.Content;

namespace Syrodor.Core.Events
{
    public class ShowSavingsDetailEvent : EmptySenderEvent
    {
        public int SavingsId { get; private set; }
        
        public ShowSavingsDetailEvent(int savingsId)
        {
            SavingsId = savingsId;
        }
    }
}
