/*
 * Plain holder for visiting, home and draw moneyline values kept as strings.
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
