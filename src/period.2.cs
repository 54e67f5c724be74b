using System;
using System.Collections.Generic;
using System.Linq;


namespace DroppingOddsMonitor
{
    /// <summary> This class represents the betting events period and all it's betting types for it (not per team).
    /// </summary>
    public class period
    {
        /// <summary>
        /// Represents the period_number value under the xml file
        /// </summary>
        public string period_number;
        /// <summary>
        /// Represents the display_period_description value under the xml file
        /// </summary>
        public string display_period_description;
        /// <summary>
        /// Represents the periodcutoff_datetimeGMT value under the xml file
        /// </summary>
        public string periodcutoff_datetimeGMT;
        /// <summary>
        /// Represents the period_status value under the xml file
        /// </summary>
        public string period_status;
        /// <summary>
        /// Represents the period_update value under the xml file
        /// </summary>
        public string period_update;
        /// <summary>
        /// Represents the spread_maximum value under the xml file
        /// </summary>
        public string spread_maximum;
        /// <summary>
        /// Represents the moneyline_maximum value under the xml file
        /// </summary>
        public string moneyline_maximum;
        /// <summary>
        /// Represents the total_maximum value under the xml file
        /// </summary>
        public string total_maximum;
        /// <summary>
        /// Represents the moneyline element under the xml file
        /// </summary>
        public Moneyline moneyline;
        /// <summary>
        /// Represents the spread element under the xml file
        /// </summary>
        public Spread spread;
        /// <summary>
        /// Represents the total element under the xml file
        /// </summary>
        public Total total;
        /// <summary>
        /// This field represents a list of all the spread that were set for the event.
        /// </summary>
        public List<Spread> spreadList;

        /// <summary>
        /// This field represents a list of all the Totals that were set for the event.
        /// </summary>
        public List<Total> totalList;

        /// <summary>
        /// This property is going to be used to remove duplicated periods ("_num_99")
        /// </summary>
        public bool toBeRemoved;
        
        /// <summary>
        /// Empty constructor.
        /// for serialzing purposes
        /// </summary>
        public period() { }

        /// <summary>
        /// period constructor.
        /// </summary>
        /// <param name="aperiod_number">The period number as it is under the xml file.</param>
        /// <param name="adisplay_period_description">The period period description as it is under the xml file.</param>
        /// <param name="aperiodcutoff_datetimeGMT"> The period periodcutoff_datetimeGMT as it is under the xml file.</param>
        /// <param name="aperiod_status">The period period_status as it is under the xml file.</param>
        /// <param name="aaspread">The period period spread (Spread class) as it is under the xml file.</param>
        public period(string aperiod_number, string adisplay_period_description, string aperiodcutoff_datetimeGMT, string aperiod_status, Spread aaspread)
        {
            // Only the spread is set here. moneyline, total, spreadList and totalList stay null,
            // so the lists must be assigned before SetSpreadList or SetTotalList is called.
            period_number = aperiod_number;
            display_period_description = adisplay_period_description;
            periodcutoff_datetimeGMT = aperiodcutoff_datetimeGMT;
            period_status = aperiod_status;
            spread = aaspread;
        }
         
        /// <summary>
        /// period constructor.
        /// </summary>
        /// <param name="aperiod_number">The period number as it is under the xml file.</param>
        ///<remarks> This constructor was used for duplicated periods ("_num_99")</remarks>
        public period(string aperiod_number)
        {
            // Only period_number is set. Every other field stays null and toBeRemoved stays false.
            period_number = aperiod_number;
        }

        /// <summary>
        /// This method adds the event's total to a list.
        /// </summary>
        public bool SetTotalList()
        {
            // A null total is not a duplicate: it returns true and leaves totalList untouched.
            // When total is set, totalList must not be null.
            if (total != null)
            {
                // Duplicates are matched on total_points alone, so a total with the same points
                // but other prices counts as already added. False means nothing was added.
                if (totalList.Any(addedTotal => addedTotal.total_points.Equals(total.total_points)))
                    return false;
                totalList.Add(total);
            }
            return true;
        }

        /// <summary>
        /// This method adds the event's spread to a list.
        /// </summary>
        public bool SetSpreadList()
        {
            // A null spread returns true without touching spreadList. When spread is set,
            // spreadList must not be null.
            if (spread != null)
            {
                // Duplicates are matched on spread_home alone. False means nothing was added.
                if (spreadList.Any(addedSpread => addedSpread.spread_home.Equals(spread.spread_home)))
                    return false;
                spreadList.Add(spread);
            }
            return true;
        }
    }
}
