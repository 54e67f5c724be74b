/*
 * Plain holder for one odds entry kept as two strings.
 */
namespace DroppingOddsMonitor
{
    public class odds
    {
        public string moneyline_value;
        public string to_base;

        public odds() { }
    }
}
