using System;
using System.Collections.Generic;
using System.Linq;

namespace DroppingOddsMonitor
{
    /// <summary> This class represents the betting events - the most basic section of the file, where
    /// all the betting covered match information resides.
    /// </summary>
    public class Event
    {
        /// <summary>
        /// Represents the event_datetimeGMT value under the xml file
        /// </summary>
        public string event_datetimeGMT;
        /// <summary>
        /// Represents the gamenumber value under the xml file
        /// </summary>
        public string gamenumber;
        /// <summary>
        /// Represents the sporttype value under the xml file
        /// </summary>
        public string sporttype;
        /// <summary>
        /// Represents the league value under the xml file
        /// </summary>
        public string league;
        /// <summary>
        /// Represents the IsLive value under the xml file
        /// </summary>
        public string IsLive;
        /// <summary>
        /// Represents the contest_maximum value under the xml file
        /// </summary>
        public string contest_maximum;
        /// <summary>
        /// Represents the description value under the xml file
        /// </summary>
        public string description;
        /// <summary>
        /// Represents the participants element under the xml file
        /// </summary>
        public participant[] participants;
        /// <summary>
        /// Represents the periods element under the xml file
        /// </summary>
        public period[] periods;
        /// <summary>
        /// Empty constructor.
        /// for serialzing purposes
        /// </summary>
        public Event() { }

        /// <summary>
        /// Event constructor.
        /// </summary>
        /// <param name="agamenumber">The event gamenumber as it is under the xml file.</param>
        /// <param name="asporttype">The event sporttype as it is under the xml file.</param>
        /// <param name="aleague"> The event league as it is under the xml file.</param>
        /// <param name="aIsLive"> The event IsLive as it is under the xml file.</param>
        /// <param name="aparticipants">The event participants (participant[]) as it is under the xml file.</param>
        /// <param name="aperiods">The event periods (period[]) as it is under the xml file.</param>
        public Event(string agamenumber, string asporttype, string aleague, string aIsLive, participant[] aparticipants, period[] aperiods)
        {
            gamenumber = agamenumber;
            sporttype = asporttype;
            league = aleague;
            IsLive = aIsLive;
            participants = aparticipants;
            periods = aperiods;
        }

        /// <summary>
        /// This method switches the participants position in the array (participant[]).
        /// </summary>
        /// <remarks>
        /// The original order of the participants usually is : home, away. This method might 
        /// be useful for situations where the order must be away, home (For example: Lines2++ site).  
        /// </remarks>
        public void switchParticipatns()
        {
            // Only the participant_name strings move. The participant objects and all their other
            // fields stay at their index. At least two participants are needed or the indexing
            // throws.
            string participantName0 = participants[0].participant_name;
            participants[0].participant_name = participants[1].participant_name;
            participants[1].participant_name = participantName0;
        }

        /// <summary>
        /// This method builds a short summary string that will be presented as header in the 
        /// graph window and as a hint in running games list.
        /// </summary>
        /// <returns>Return a string of the event league, sport type and participants.</returns>
        public string getEventSummary()
        {
            // Example: league "L", sporttype "S" and names "A" and "B" give "L, S, A-B". With no
            // league the text starts with a space. A non-null participants array needs two
            // entries.
            string eventSummary = "";

            if (league != null)
                eventSummary = league + ",";
            if (sporttype != null)
                eventSummary = eventSummary + " " + sporttype + ",";
            if (participants != null)
                eventSummary = eventSummary + " " + participants[0].participant_name + "-" + participants[1].participant_name;

            return eventSummary;
        }

        /// <summary>
        /// This method iterates the period[] array to mark to removal all of the duplicated periods that are in the array.
        /// </summary>
        /// <remarks>
        /// When researching the PinnFeed XML, I found periods that had the same name (number), but were actually duplicated, containing identical information, marked as _99, for example:
        /// <period>
        ///    <period_number>_num_99</period_number>
        ///    <display_period_description>_num_99</display_period_description>
        ///    <spread_maximum>7500</spread_maximum>
        ///    <periodcutoff_datetimeGMT>2013-02-21 15:15</periodcutoff_datetimeGMT>
        ///    <period_status>1</period_status>
        ///    <period_update>2013-02-21 14:31</period_update>
        /// </remarks>
        public void removeDuplicatedPeriods()
        {
            // A null periods array is left as it is, and nothing is logged.
            if (this.periods != null)
            {
                List<string> existingPeriodsNames = new List<string>();
                List<period> distinctPeriods = new List<period>();

                try
                {
                    //mark duplicated periods for removal
                    foreach (period p in this.periods)
                    {
                        // A period with a null period_number is neither marked nor kept, so it is
                        // dropped from the rebuilt array and counted as a duplicate. A null
                        // element throws here and goes to the catch below.
                        if (p.period_number == null) continue;
                        // The first period with a given number wins. Later ones are marked and
                        // left out, and the survivors keep their order.
                        if (existingPeriodsNames.Contains(p.period_number))
                            p.toBeRemoved = true;
                        else
                        {
                            existingPeriodsNames.Add(p.period_number);
                            distinctPeriods.Add(p);
                        }
                    }

                    //remove duplicated
                    if (this.periods.Length != distinctPeriods.Count)
                    {
                        // Example: 5 periods with 3 distinct numbers log "2 duplicated periods
                        // removed."
                        LogTool.logAnAction((this.periods.Length - distinctPeriods.Count) + " duplicated periods removed. " + this.getEventSummary());
                        this.periods = distinctPeriods.ToArray();
                    }
                }
                catch (Exception ex)
                {
                    LogTool.logAnAction(ex.Message);
                    // The error is logged here, and the bare rethrow keeps the original stack
                    // trace for the caller.
                    throw;
                }
            }
        }

        /// <summary>
        /// This method copies all the non-null spread and total elements of all periods to the handeling lists.
        /// </summary>
        public void copyPeriodsToTotalAndSpreadLists()
        {
            if (this.periods != null)
                foreach (period period in periods)
                {
                    // SetSpreadList returns false only when spread is non-null, so spread can be
                    // dereferenced in the log line. The same holds for total below.
                    if (!period.SetSpreadList())
                        LogTool.logAnAction("###Spread already added to list for event: " + getEventSummary() + ". spread_home:" + period.spread.spread_home);
                    if (!period.SetTotalList())
                        LogTool.logAnAction("###Total already added to list. for event: " + getEventSummary() + "total_points:" + period.total.total_points);
                }
        }

        /// <summary>
        /// this method adds a new period to the period[] array, and adds it's total and spread values to the handeling lists.
        /// </summary>
        /// <param name="newPeriod">period to add</param>
        public void AddNewPeriod(period newPeriod)
        {
            // Unlike the other methods, periods is not checked for null here. Count() on a null
            // array throws.
            int oldArrayLength = this.periods.Count();

            // The new period's lists are filled before it is appended. It is appended even when
            // its spread or total was a duplicate.
            if (!newPeriod.SetSpreadList())
                LogTool.logAnAction("###Spread already added to list for event: " + getEventSummary() + ". spread_home:" + newPeriod.spread.spread_home);
            if (!newPeriod.SetTotalList())
                LogTool.logAnAction("###Total already added to list. for event: " + getEventSummary() + "total_points:" + newPeriod.total.total_points);

            // The array is rebuilt one slot longer, keeping the old order and placing the new
            // period last.
            period[] newPeriodsArray = new period[oldArrayLength + 1];

            for (int i = 0; i < oldArrayLength; i++)
            {
                newPeriodsArray[i] = periods[i];
            }

            newPeriodsArray[oldArrayLength] = newPeriod;

            periods = newPeriodsArray;
        }
    }
}
