namespace DroppingOddsMonitor
{
    /// <summary>
    /// A spread line of a period, as read from the feed; the raw string is kept.
    /// </summary>
    public class Spread
    {
        public string spread_home;
    }
}
