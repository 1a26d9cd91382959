/*
 * Published before each reset call, with a label naming the step.
 */
namespace Syrodor.Core.Events
{
    public class NetworkEventStarted : EmptySenderEvent
    {
        public readonly string Message;

        public NetworkEventStarted (string message)
        {
            this.Message = message;
        }
    }
}
