using System.Linq;

namespace DroppingOddsMonitor
{
    /**
     * Class represents payload for News information send from server
     **/
    public class News
    {
        /// <summary>
        /// Field names must match the JSON keys of the server payload.
        /// </summary>
        public string text;
        public bool readOnce;
        public int newsDBid;

    }
}
