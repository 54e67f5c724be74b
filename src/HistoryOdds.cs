/*
 * Turns a shared list of history entries into parallel arrays for a graph: one odds series for a
 * chosen side and one label series. Both arrays walk the list from last to first, so the list's
 * last entry comes out first. Index i in each array therefore describes the same entry. The list
 * is held by reference, so changes made to it later show up in the next call.
 */
using System.Collections.Generic;
using System.Linq;

namespace DroppingOddsMonitor
{
    public class HistoryOdds
    {
        List<DropIemHistoryEntry> dropIemHistoryList;

        public HistoryOdds(List<DropIemHistoryEntry> _dropIemHistory)
        {
            dropIemHistoryList = _dropIemHistory;

        }



        /// <summary>
        /// side picks the index in each entry's oddsVector, so it must be 0, 1 or 2.
        /// </summary>
        public double[] getOddsArray(int side)
        {
            List<double> oddsArrayList = new List<double>();
            for (int index = dropIemHistoryList.Count; index > 0; index--)
            {
                oddsArrayList.Add(dropIemHistoryList[index-1].oddsVector[side]);
            }
            
            return oddsArrayList.ToArray();
        }

        /// <summary>
        /// Compares only the day of the month in local time. An empty list throws on the read of
        /// element 0.
        /// </summary>
        private bool isSameDayForAllEntries()
        {
            int firstTimeDay = dropIemHistoryList[0].timeStamp.ToLocalTime().Day;
            for (int index = 0; index < dropIemHistoryList.Count; index++) {
                int currentTimeDay = dropIemHistoryList[index].timeStamp.ToLocalTime().Day;
                if (currentTimeDay != firstTimeDay)
                    return false;

            }
            return true;
        
        }

        public string[] getTimeArray()
        {
            List<string> timeArrayList = new List<string>();
            // Decided once for the whole list so that every label uses the same format.
            bool sameDayForAllEntries= isSameDayForAllEntries();

            for (int index = dropIemHistoryList.Count; index > 0; index--)
            {
                if (sameDayForAllEntries)
                    timeArrayList.Add(dropIemHistoryList[index-1].TimeForGraph);
                else
                    timeArrayList.Add(dropIemHistoryList[index - 1].TimeWithDayForGraph);
            }
            return timeArrayList.ToArray();
        }


    }
}
