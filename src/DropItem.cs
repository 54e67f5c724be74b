/*
 * Models one odds drop as a flat record and turns it into the strings needed by a grid, a
 * semicolon-separated record, a tray balloon and a chart. The second constructor formats previous
 * and current odds as "prev>curr" texts and uses the draw price to decide whether the market is
 * three-way. Display getters later swap the '>' for an arrow, and the record getters join fields
 * with semicolons. EventDate refreshes dateTimeLocal from dateTimeUTC on every read, while the
 * record date and the start-time comparer read dateTimeLocal as last set. The nested comparers
 * order items for sorting, and the three filter methods test an item against comma- or
 * semicolon-separated lists held in the application settings.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DroppingOddsMonitor.Properties;
using Newtonsoft.Json;

namespace DroppingOddsMonitor
{
    public class DropItem
    {
        /// <summary>
        /// Minutes the drop has been listed; Age shows 0 as "New ! " unless the trend is up or
        /// down, and shows values over 99 as hours and minutes.
        /// </summary>
        public int lifeMinutes;
        public DateTime dateTimeUTC;
        public string sporttype;
        public string league;
        public string participants;
        public string display_period_description;
        public double percent;
        public string trend;
        public string Odds1Change;  
        public string Odds2Change;
        public string OddsXChange;  
        public bool is3Way;
        /// <summary>
        /// Key used by the owning database's hidden and pinned lists; those lists store this value,
        /// not a list position.
        /// </summary>
        public int uniqueIDInWorkingTable;
        public List<DropIemHistoryEntry> dropIemHistory;

       
        /// <summary>
        /// When true the item is pinned: the database shows it even if the league, bet type or team
        /// filters reject it, and leaves it out of the new-drop alert.
        /// </summary>
        public bool constantDisplay = false;
        public bool hidden;
        public int iteration;
        

        /// <summary>
        /// Local copy of dateTimeUTC, set only by setEventLocalTime; it stays at DateTime.MinValue
        /// until that runs.
        /// </summary>
        public DateTime dateTimeLocal;
        public DropItem()
        {
            // Starting with an empty history lets callers add entries without a null check; the
            // other constructor instead keeps the very list it is given.
            dropIemHistory = new List<DropIemHistoryEntry>();
            
        }

        //new constructor with history
        public DropItem(int remainedLifePeriods, DateTime event_datetimeGMT, string sporttype, string league, string participants,
            string display_period_description,
            double percent, string trend, bool constantDisplay, int comparedDropsIndex,
            double[] prevOddsVector, double[] currOddsVector, bool expired, bool wasEverDisplayedWithTopAlert, List<DropIemHistoryEntry> dropIemHistory)
        {
            this.sporttype = sporttype;
            this.league = league;
            this.participants = participants;
            this.display_period_description = display_period_description;
            this.percent = percent;
            this.trend = trend;
            this.constantDisplay = constantDisplay;
            this.dropIemHistory = dropIemHistory;
            this.dateTimeUTC = event_datetimeGMT;
            // The vectors run home, draw, visiting; a two-way market has no draw price.
            this.Odds1Change = prevOddsVector[0].ToString("0.00") + ">" + currOddsVector[0].ToString("0.00");
            this.OddsXChange = prevOddsVector[1].ToString("0.00") + ">" + currOddsVector[1].ToString("0.00");
            this.Odds2Change = prevOddsVector[2].ToString("0.00") + ">" + currOddsVector[2].ToString("0.00");
            // A current draw price of 0 or below marks a two-way market, and the X column is then
            // blanked in displays and records.
            this.is3Way = currOddsVector[1] > 0;

        }

        /// <summary>
        /// The trailing spaces are part of the value, so record fields, the teams filter and the
        /// teams comparer all see them.
        /// </summary>
        public string Teams { get { return participants + "     "; } }
        public int UniqueIDInWorkingTable { get { return uniqueIDInWorkingTable; } }
        /// <summary>
        /// Keeps three fields in both cases so that records line up with the Home;X;Away columns of
        /// headerForRecords; a two-way market yields "2.10&gt;1.95;;3.40&gt;3.60".
        /// </summary>
        public string OddsDescriptionForRecords { get { 
        string oddsPercentString;
        if (is3Way)
            oddsPercentString = Odds1Change + ";" + OddsXChange + ";" + Odds2Change;
        else
            oddsPercentString = Odds1Change + ";;" + Odds2Change;

        return oddsPercentString;
        } }

        /// <summary>
        /// Used by the database's free-text search, so a search term can match any part of the
        /// sport, league, bet type or teams.
        /// </summary>
        public string EventSummary { get { return SportAndLigue + " " + EventAndPeriodDescription + " " + participants; } }
        /// <summary>
        /// The column order here must match GetMatchSummaryForRecods field by field.
        /// </summary>
        public static string headerForRecords = "Datestamp;Drop value;Trend;GameTime;League;Teams;Bet type;Home;X;Away";

        public string EventDateForRecords
          {
             // Reads dateTimeLocal as it is; setEventLocalTime must have run first, or the printed
             // date is the DateTime default.
             get { return dateTimeLocal.ToString("yyyy-MM-dd, HH:mm"); }
          }

        public string GetMatchSummaryForRecods
        {
            get {
                 // The formatted local event date fills both the Datestamp and the GameTime
                 // columns.
                 return EventDateForRecords + ";" +percent.ToString("0.00") + ";" + this.trend + ";" + EventDateForRecords + ";" + SportAndLigue + ";" + Teams + ";" +
                                EventAndPeriodDescription + ";" + OddsDescriptionForRecords;
            }
        }

        public string GetDropItemDetailsString
        {
            get
            {
                // Diagnostic line for the admin listing, such as "12.50%, lifeMinutes:7 ;"
                // followed by the same fields the record uses.
                return percent.ToString("0.00") + "%, lifeMinutes:" + lifeMinutes + " ;" + SportAndLigue + ";" + Teams + ";" +
                                EventAndPeriodDescription + ";" + OddsDescriptionForRecords;
            }
        }


        public bool ConstantDisplay { get { return constantDisplay; } set { constantDisplay = value; } }
        public string SportAndLigue
        {
            get
            {
                return sporttype + " " + league + "    ";
            }
        }


        public class PercentComparer : Comparer<DropItem>
        {

            public override int Compare(DropItem x, DropItem y)
            {

                // Reverses x and y, so sorting puts the largest drop first.
                return y.percent.CompareTo(x.percent);

            }

        }

        public class EventStartTimeComparer : Comparer<DropItem>
        {

            public override int Compare(DropItem x, DropItem y)
            {

                return x.dateTimeLocal.CompareTo(y.dateTimeLocal);

            }

        }

        public class SportAndLigueComparer : Comparer<DropItem>
        {

            public override int Compare(DropItem x, DropItem y)
            {

                return x.SportAndLigue.CompareTo(y.SportAndLigue);

            }

        }

        public class TeamsComparer : Comparer<DropItem>
        {

            public override int Compare(DropItem x, DropItem y)
            {

                return x.Teams.CompareTo(y.Teams);

            }

        }

        public class AgeComparer : Comparer<DropItem>
        {

            public override int Compare(DropItem x, DropItem y)
            {

                // Ascending, so the newest drops, with the fewest minutes, come first.
                return x.lifeMinutes.CompareTo(y.lifeMinutes);


            }

        }

        public class BetTypeComparer : Comparer<DropItem>
        {

            public override int Compare(DropItem x, DropItem y)
            {

                return x.EventAndPeriodDescription.CompareTo(y.EventAndPeriodDescription);


            }

        }

        public class HistoricalOddEntryTimeComparer : Comparer<DropIemHistoryEntry>
        {

            public override int Compare(DropIemHistoryEntry x, DropIemHistoryEntry y)
            {

                // Compares timeString as text in reverse order; this gives newest first only when
                // the strings sort lexically in time order.
                return y.timeString.CompareTo(x.timeString);

            }

        }



        public string EventDate
        {
            get
           
            {
                // Refreshes dateTimeLocal on every read, so the text follows the current clock and
                // time zone.
                setEventLocalTime();
                // Days and Hours both zero means the start is less than an hour ahead or less than
                // an hour past; a start 20 minutes ago prints "-20 minutes".
                if ((dateTimeLocal-System.DateTime.Now).Days==0 && (dateTimeLocal - System.DateTime.Now).Hours == 0)
                    return (dateTimeLocal - System.DateTime.Now).Minutes.ToString("00")+" minutes  ";
                // Reached for later today, or for earlier today more than an hour ago.
                if (dateTimeLocal.Date.Equals(System.DateTime.Today))
                    return "Today, h"+dateTimeLocal.Hour.ToString("00")+":"+dateTimeLocal.Minute.ToString("00")+"  ";
                
                if (dateTimeLocal.Date.Equals(System.DateTime.Today.AddDays(1)))
                    return "T'rrow, h" + dateTimeLocal.ToString(" HH:mm") + "  ";

                // Any other day, for example "05-Mar, 18:30".
                return dateTimeLocal.ToString("dd-MMM, HH:mm")+"  ";

            }
        }
        public string EventAndPeriodDescription
        {
            get
            {
                // A null or empty description gives "", otherwise the text plus four spaces.
                string eventAndPeriodDescription = "";
                if (display_period_description != null)
                    if (display_period_description.Length > 0)
                        eventAndPeriodDescription = display_period_description + "    ";
                return eventAndPeriodDescription;
            }
        }
        public string Age
        {
            get
            {
                // Normalises null so the Contains calls below cannot throw, which means this
                // getter writes to the field.
                if (trend == null)
                    trend = "";
                if(lifeMinutes==0 && !(trend.Contains("+") || trend.Contains("-")))
                   return "New ! ";

                if (lifeMinutes > 99)
                {
                    // For example, 135 minutes gives "2h15m"; 99 and below stay in the "99 min"
                    // form.
                    return string.Format("{0}h{1}m",lifeMinutes/60,lifeMinutes % 60);
                }
                else
                   return lifeMinutes.ToString() + " min" ; 
            } }
        public string Percent
        {
            get {
                // Trend reads the field without a null check, so this guard avoids a
                // NullReferenceException.
                if (trend != null)
                    return percent.ToString("0.00") + "% " + Trend.ToString();
                else
                    return percent.ToString("0.00") + "%";
            } }
        public string Odds1ChangeToDisplay { get { 
            return Odds1Change.Replace('>', Consts.arrowRight);
            } }
        public char Trend {
            // Checks '+' before '-' before '*', so a trend holding several markers takes the first
            // in that order; with no marker the result is a space.
            get { if (trend.Contains('+'))
                           
                return Consts.trendUp;
            else if (trend.Contains('-'))
                return Consts.trendDown;
            else if (trend.Contains('*'))
                return Consts.trendBack;
            else
                return ' ';
            } }

        public string OddsXChangeToDisplay { get {
            // Two-way markets show a blank instead of the stored draw change.
            if (is3Way)
            {
                return OddsXChange.Replace('>', Consts.arrowRight);
            }
            else
                return " ";

        } }
        public string Odds2ChangeToDisplay { get {
                return Odds2Change.Replace('>', Consts.arrowRight);
        } }

        public bool setEventLocalTime()
        {
            try
            {
                // Conversion errors are logged and reported through the false return instead of
                // being thrown.
                dateTimeLocal = dateTimeUTC.ToLocalTime();
                return true;
            }
            catch (Exception ee)
            {
                LogTool.logAnAction("setEventLocalTime " + ee.Message);
                return false;
            }
            
        }


        /// <summary>
        /// Example: with filtering on, include mode and the list "premier; liga", an item whose
        /// SportAndLigue contains "Premier League" passes and one with neither word fails; in
        /// exclude mode the same match rejects it and everything else passes.
        /// </summary>
        public bool passesThroughLeageListFilter()
        {
            if (DroppingOddsMonitor.Properties.Settings.Default.FilterByLeages == false)
            {
                return true;
            }
            else
            {
                // Commas and semicolons both separate entries; blank entries are skipped after
                // trimming, and matching ignores case.
                string[] split = DroppingOddsMonitor.Properties.Settings.Default.Filter_LeaguesList.Split(new Char[] { ',', ';' });
                // An empty list means no filtering, so every item passes.
                if (split.Length == 0 || (split.Length == 1 && (split[0].Length < 1)))
                    return true;
                else
                {
                    foreach (string filter in split)
                    {
                        if (filter.Trim().Length > 0)
                        {
                            if (DroppingOddsMonitor.Properties.Settings.Default.Filter_RadioExcludeLeagesOptionEnabled)
                            {
                                if (SportAndLigue.ToUpper().Contains(filter.Trim().ToUpper()))
                                    return false;
                            }
                            else
                            {
                                if (SportAndLigue.ToUpper().Contains(filter.Trim().ToUpper()))
                                {
                                    return true;
                                }
                            }
                        }
                    }
                    // Reached only when nothing matched: exclude mode lets the item through, while
                    // include mode rejects it.
                    return DroppingOddsMonitor.Properties.Settings.Default.Filter_RadioExcludeLeagesOptionEnabled;
                }
            }
        }

        /// <summary>
        /// Follows the same rules as the league filter, applied to EventAndPeriodDescription with
        /// the bet-type settings.
        /// </summary>
        public bool passesThroughBetTypeFilter()
        {
            if (DroppingOddsMonitor.Properties.Settings.Default.FilterByBetType == false)
            {
                return true;
            }
            else
            {
                string[] split = DroppingOddsMonitor.Properties.Settings.Default.Filter_BetTypeList.Split(new Char[] { ',', ';' });
                if (split.Length == 0 || (split.Length == 1 && (split[0].Length < 1)))
                    return true;
                else
                {
                    foreach (string filter in split)
                    {

                        if (filter.Trim().Length > 0)
                        {
                            if (DroppingOddsMonitor.Properties.Settings.Default.Filter_RadioExcludeByBetTypeOptionEnabled)
                            {
                                if (EventAndPeriodDescription.ToUpper().Contains(filter.Trim().ToUpper()))
                                    return false;
                            }
                            else
                            {
                                if (EventAndPeriodDescription.ToUpper().Contains(filter.Trim().ToUpper()))
                                {
                                    return true;
                                }
                            }
                        }
                    }
                    return DroppingOddsMonitor.Properties.Settings.Default.Filter_RadioExcludeByBetTypeOptionEnabled;
                }
            }
        }


        /// <summary>
        /// Follows the same rules as the league filter, applied to Teams with the teams settings.
        /// </summary>
        public bool passesThroughTeamsFilter()
        {
            if (DroppingOddsMonitor.Properties.Settings.Default.FilterByTeams == false)
            {
                return true;
            }
            else
            {
                string[] split = DroppingOddsMonitor.Properties.Settings.Default.Filter_TeamsList.Split(new Char[] { ',', ';' });
                if (split.Length == 0 || (split.Length == 1 && (split[0].Length < 1)))
                    return true;
                else
                {

                    foreach (string filter in split)
                    {

                        if (filter.Trim().Length > 0)
                        {
                            if (DroppingOddsMonitor.Properties.Settings.Default.Filter_RadioExcludeTeamsOptionEnabled)
                            {
                                if (Teams.ToUpper().Contains(filter.Trim().ToUpper()))
                                    return false;
                            }
                            else
                            {
                                if (Teams.ToUpper().Contains(filter.Trim().ToUpper()))
                                {
                                    return true;
                                }
                            }


                        }

                    }

                    return DroppingOddsMonitor.Properties.Settings.Default.Filter_RadioExcludeTeamsOptionEnabled;




                }
            }
        }


        public string getBaloonString()
        {
            // The leading newline puts each item on its own line when callers concatenate them;
            // common market names are shortened, such as "Asian Handicap" to "AH".
            string temp = "\n" + percent.ToString("0.0") + "% " + participants + " (" + sporttype + ", " + display_period_description + ")";
            temp = temp.Replace(", Game", "");
            temp = temp.Replace("Asian Handicap", "AH");
            temp = temp.Replace("Under/Over", "U/O");
            return temp;
        }
        public string getChartString()
        {
            // Same as the balloon text, but without the percentage.
            string temp = "\n" + participants + " (" + sporttype + ", " + display_period_description + ")";
            temp = temp.Replace(", Game", "");
            temp = temp.Replace("Asian Handicap", "AH");
            temp = temp.Replace("Under/Over", "U/O");
            return temp;
        }

    }
}
