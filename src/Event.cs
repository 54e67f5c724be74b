/*
 * Holds one feed event as public fields filled by XML deserialization, with helpers that edit its
 * periods in place. removeDuplicatedPeriods keeps the first period for each period_number.
 * copyPeriodsToTotalAndSpreadLists and AddNewPeriod push each period's current spread and total
 * into that period's history lists, and log any value already there. getEventSummary builds the
 * event text that those log lines use.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace DroppingOddsMonitor
{
    public class Event
    {
        public string event_datetimeGMT;
        public string gamenumber;
        public string sporttype;
        public string league;
        public string IsLive;
        public string contest_maximum;
        public string description;
        public participant[] participants;
        public period[] periods;

        /// <summary>
        /// XmlSerializer needs this public parameterless constructor to build events; the fields
        /// stay null until the XML sets them.
        /// </summary>
        public Event()
        { }

        /// <summary>
        /// event_datetimeGMT, contest_maximum and description are left null.
        /// </summary>
        public Event(string agamenumber, string asporttype, string aleague, string aIsLive, participant[] aparticipants, period[] aperiods)
        {
            this.gamenumber = agamenumber;
            this.sporttype = asporttype;
            this.league = aleague;
            this.IsLive = aIsLive;
            this.participants = aparticipants;
            this.periods = aperiods;
        }

        /// <summary>
        /// Only participant_name is swapped between the first two participants, so at least two are
        /// needed.
        /// </summary>
        public void switchParticipatns()
        {
            string participantName0=participants[0].participant_name;
            participants[0].participant_name = participants[1].participant_name;
            participants[1].participant_name = participantName0;
        }

        /// <summary>
        /// A null league or sporttype is skipped. For example, league Cup, sporttype Soccer and
        /// participants A and B give "Cup, Soccer, A-B". When participants is set, it needs two
        /// entries.
        /// </summary>
        public string getEventSummary()
        {
            string summary="";

            if (league != null)
                summary += league + ",";
            if (sporttype !=null)
                summary += " " + sporttype+",";
            if (participants != null)
                summary += " " + participants[0].participant_name + "-" + participants[1].participant_name;

            return summary;
        }

        /// <summary>
        /// A later period that repeats a period_number gets toBeRemoved and is dropped, so numbers
        /// 0, 1, 0 leave 0, 1. A period with a null period_number is neither kept nor flagged.
        /// </summary>
        public void removeDuplicatedPeriods()
        {
            try
            {
                if (periods != null)
                {
                    List<string> visited=new List<string>();
                    List<period> result=new List<period>();

                    foreach (period item in periods)
                    {
                        if (item.period_number!=null)
                        {
                            if (visited.Contains(item.period_number))
                            {
                                item.toBeRemoved=true;
                                continue;
                            }
                            
                            visited.Add(item.period_number);
                            result.Add(item);
                        }
                    }
                    //if not all items are the same
                    if (periods.Length != result.Count)
                    {
                        // The logged count is the difference in length, so it also counts
                        // null-numbered periods; the array is replaced only when that count is
                        // above zero.
                        LogTool.logAnAction(Convert.ToString(periods.Length - result.Count) + " duplicated periods removed. " +this.getEventSummary());
                        periods = result.ToArray();
                    }

                }
            }
            catch (Exception ex)
            {
                LogTool.logAnAction(ex.Message);
                // throw; passes the same exception on, with its stack trace, after the message is
                // logged.
                throw;
            }
        }

        /// <summary>
        /// A Set call returns false only when its spread or total is non-null, so the log lines
        /// read spread_home and total_points only when those objects exist.
        /// </summary>
        public void copyPeriodsToTotalAndSpreadLists()
        {
            if (this.periods != null)
            {
                foreach (var period in this.periods)
                {
                    //Spread
                    if (!(period.SetSpreadList()))
                        LogTool.logAnAction("###Spread already added to list for event: " + this.getEventSummary() + ". spread_home:" + period.spread.spread_home);
                    //Total
                    if (!(period.SetTotalList()))
                        LogTool.logAnAction("###Total already added to list. for event: " + this.getEventSummary() + "total_points:" + period.total.total_points);
                }
            }
        }

        /// <summary>
        /// Needs periods to be non-null. The history lists are updated first. Then a new array one
        /// longer holds the old periods in order with newPeriod last, and the old array is left
        /// unchanged.
        /// </summary>
        public void AddNewPeriod(period newPeriod)
        {
            int periodsLength = periods.Count();
            
            //Add this also to List if this object is taken for monitoring
            if (!newPeriod.SetSpreadList())
                LogTool.logAnAction("###Spread already added to list for event: " + this.getEventSummary() + ". spread_home:" + newPeriod.spread.spread_home);
            //Total
            if (!newPeriod.SetTotalList())
                LogTool.logAnAction("###Total already added to list. for event: " + this.getEventSummary() + "total_points:" + newPeriod.total.total_points);

            var addedPeriods= new period[periodsLength + 1];


            for (int i = 0; i < periodsLength; i++)
            {
                addedPeriods[i] = periods[i];

            }

            addedPeriods[periodsLength] = newPeriod;

            periods = addedPeriods;
        }


        
    }
}
