/*
 * Turns a list of history entries into parallel arrays of odds and time labels for a graph, both
 * built by walking the list from its last element to its first so that index i in either array
 * refers to the same entry.
 */
using System.Collections.Generic;
using System.Linq;

namespace DroppingOddsMonitor
{
    public class HistoryOdds
    {
        private List<DropIemHistoryEntry> dropIemHistoryList;

        public HistoryOdds(List<DropIemHistoryEntry> _dropIemHistory)
        {
            dropIemHistoryList = _dropIemHistory;
        }

        public double[] getOddsArray(int side)
        {
            List<double> odds = new List<double>();

            // Reverses the order: entries [a, b, c] yield the side values of c, b, a.
            for (int i = dropIemHistoryList.Count; i > 0; i--)
            {
                odds.Add(dropIemHistoryList[i - 1].oddsVector[side]);
            }

            return odds.ToArray();

        }

        private bool isSameDayForAllEntries()
        {
            // Reads index 0 first, so the list must not be empty; only the local day of the month
            // is compared.
            int day = dropIemHistoryList[0].timeStamp.ToLocalTime().Day;
            for (int i = 0; i < dropIemHistoryList.Count; i++)
            {
                if (dropIemHistoryList[i].timeStamp.ToLocalTime().Day != day)
                    return false;
            }

            return true;
        }


        public string[] getTimeArray()
        {
            List<string> times = new List<string>();

            bool allAreSameDay = isSameDayForAllEntries();

            for (int i = dropIemHistoryList.Count; i > 0; i--)
            {
                if (allAreSameDay)  // so skip the day value, such as "20Sep"" in "20Sep_22:45" so that time will be "22:45"
                    times.Add(dropIemHistoryList[i - 1].TimeForGraph);
                else
                    times.Add(dropIemHistoryList[i - 1].TimeWithDayForGraph);
            }

            return times.ToArray();
        }
    }

}
