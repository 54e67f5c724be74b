namespace DroppingOddsMonitor
{
    /// <summary>
    /// A total (under/over) line of a period, as read from the feed; the raw string is kept.
    /// </summary>
    public class Total
    {
        public string total_points;
    }
}
