namespace DroppingOddsMonitor
{
    /// <summary>
    /// One participant of an event, as read from the feed.
    /// </summary>
    public class participant
    {
        public string participant_name;
    }
}
