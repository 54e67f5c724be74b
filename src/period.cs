/*
 * Holds one period of an event as public fields read from the feed, together with its current
 * moneyline, spread and total objects. SetSpreadList and SetTotalList append the current spread or
 * total to a history list. They return false instead when the list already holds one with the same
 * spread_home or total_points.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace DroppingOddsMonitor
{
    public class period
    {
        public string period_number;
        public string display_period_description;
        public string periodcutoff_datetimeGMT;
        public string period_status;
        public string period_update;
        public string spread_maximum;
        public string moneyline_maximum;
        public string total_maximum;

        public Moneyline moneyline;
        public Spread spread;
        public Total total;

        //I need List object to add dropping spreads and totals
        public List<Spread> spreadList;
        /// <summary>
        /// No constructor creates spreadList or totalList, so both must be set before SetSpreadList
        /// or SetTotalList runs with a non-null spread or total.
        /// </summary>
        public List<Total> totalList;

        /// <summary>
        /// Set by Event.removeDuplicatedPeriods on periods it drops as duplicates.
        /// </summary>
        public bool toBeRemoved;

        public period()
        {
        }

        public period(string aperiod_number,string adisplay_period_description,string aperiodcutoff_datetimeGMT,string aperiod_status,Spread aaspread)
        {
            period_number = aperiod_number;
            display_period_description = adisplay_period_description;
            periodcutoff_datetimeGMT = aperiodcutoff_datetimeGMT;
            period_status = aperiod_status;
            spread = aaspread;
        }

        public period(string aperiod_number)
        {
            period_number = aperiod_number;
        }

        /// <summary>
        /// Also returns true when total is null, in which case nothing is added.
        /// </summary>
        public bool SetTotalList()
        {
            if (this.total != null)
            {
                if (this.totalList.Any(addedTotal => addedTotal.total_points.Equals(this.total.total_points)))
                    return false;
                this.totalList.Add(this.total);
            }
            return true;
        }

        public bool SetSpreadList()
        {
            if (this.spread != null)
            {
                if (spreadList.Any(addedSpread => addedSpread.spread_home.Equals(spread.spread_home)))
                    return false;
                spreadList.Add(spread);
            }
            return true;
        }

        

    }
}
