/*
 * Data-free marker published after an awaited reset call returns successfully.
 */
namespace Syrodor.Core.Events
{
    public class NetworkEventFinished : EmptySenderEvent {}
}
