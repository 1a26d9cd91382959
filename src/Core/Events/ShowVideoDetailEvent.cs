namespace Syrodor.Core.Events
{
    /// <summary>
    /// Asks for one video's detail, identified by its Id.
    /// </summary>
    public class ShowVideoDetailEvent : EmptySenderEvent
    {
        public string VideoId { get; private set; }

        public ShowVideoDetailEvent(string videoId)
        {
            VideoId = videoId;
        }
    }
}
