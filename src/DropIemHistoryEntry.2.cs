/*
 * Holds one snapshot of three odds values with its timestamp and turns it into tooltip text and
 * chart axis labels, where an entry flagged as the starting odd is labelled specially instead of
 * by its time.
 */
using System;

namespace DroppingOddsMonitor
{
    public class DropIemHistoryEntry
    {
        public const double noChangeValue = 0.0;
        public const string noChangeEntry = "-";
        public string timeString;
        public double[] oddsVector;
        public DateTime timeStamp;
        public bool isStartOdd;

        public DropIemHistoryEntry() { }

        public DropIemHistoryEntry(string timeString, double[] oddsVector)
        {
            this.timeString = timeString;
            // Copies only the first three values into a new array, so the caller's array must hold
            // at least three and later changes to it don't reach this entry.
            this.oddsVector = new double[] { oddsVector[0], oddsVector[1], oddsVector[2] };
        }

        public string createToolTipEntry(int index)
        {
            // Overwrites the stored time text with the local-time format on every call.
            timeString = createTimeEntry();
            if (isStartOdd)
                return "starting odd    " + oddsVector[index].ToString("0.00");
            else if (oddsVector[index].Equals(DropIemHistoryEntry.noChangeValue))
                return DropIemHistoryEntry.noChangeEntry;
            return timeString + "    " + oddsVector[index].ToString("0.00");
        }

        public string createTimeEntry()
        {
            return (timeStamp.ToLocalTime().ToString("MMM-dd HH:mm"));
        }

        public string TimeForGraph
        {
            get
            {
                if (isStartOdd)
                {
                    return "start";
                }
                return timeStamp.ToLocalTime().ToString("HH:mm");
            }
        }

        public string TimeWithDayForGraph {
                get
                {
                    if (isStartOdd)
                    {
                        return "start";
                    }
                    return timeStamp.ToLocalTime().ToString("ddMMM_HH:mm");
                }        
        }
    }

}
