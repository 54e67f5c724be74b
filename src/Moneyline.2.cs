/*
 * Plain holder for the visiting, home and draw moneyline values as text.
 */
namespace DroppingOddsMonitor
{
    public class Moneyline
    {
        public string moneyline_visiting;
        public string moneyline_home;
        public string moneyline_draw;

        public Moneyline() { }
    }
}
