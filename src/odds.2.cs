/*
 * Plain holder for a moneyline value and its to_base field as text.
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
