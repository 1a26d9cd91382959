namespace Syrodor.Core.Events
{
    //
    /// The event sent when the sync status has changed.
    ///
    public class SyncStatusChanged : EmptySenderEvent
    {
    }
}
