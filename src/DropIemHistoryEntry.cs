/*
 * Holds one snapshot of three odds values and its timestamp, and formats it for tooltips and graph
 * axis labels. An entry flagged as the starting odd is labelled "start" or "starting odd" instead
 * of with a time. In a tooltip, a value of zero is shown as a dash. Times are converted to local
 * time before formatting.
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

        public DropIemHistoryEntry()
        {
        }

        /// <summary>
        /// Reads indexes 0 to 2, so the array must hold at least three values. timeStamp and
        /// isStartOdd keep their defaults until set.
        /// </summary>
        public DropIemHistoryEntry(string timeString, double[] oddsVector) {
            this.timeString=timeString;
            // Here we make copy of the values, because otherwise the values will
            // be overwritten when the oddsVector variable gets overwritten
            this.oddsVector = new double[]{oddsVector[0], oddsVector[1], oddsVector[2]};
        }

        public string createToolTipEntry(int index) {
            // Overwrites the timeString field with the formatted timestamp as a side effect, so
            // any text given to the constructor is replaced.
            timeString = createTimeEntry();
            if (isStartOdd)
                return "starting odd    " + oddsVector[index].ToString("0.00");
            // Zero marks a side with no change, so only a dash is shown and the time is dropped.
            if (oddsVector[index].Equals(noChangeValue))
                return DropIemHistoryEntry.noChangeEntry;
            return timeString + "    " + oddsVector[index].ToString("0.00");

        }

        public string createTimeEntry()
        {
            return timeStamp.ToLocalTime().ToString("MMM-dd HH:mm");
        }

        public string TimeForGraph
        {
            get {
                if (this.isStartOdd)
                    return "start";
                return timeStamp.ToLocalTime().ToString("HH:mm");
            }
        }
        public string TimeWithDayForGraph
        {
            get {
                if (this.isStartOdd)
                    return "start";
                // Adds the day and month, giving labels shaped like "05Mar_14:30".
                return timeStamp.ToLocalTime().ToString("ddMMM_HH:mm");
            }
        }


    }
}
