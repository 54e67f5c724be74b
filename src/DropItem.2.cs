/*
 * Holds one detected odds drop for a sporting event and turns it into display text,
 * semicolon-separated record lines and sort orders. The constructor formats previous and current
 * odds as "prev>curr" strings and decides from the draw odds whether the market is three-way;
 * display getters swap '>' for an arrow. Several getters read dateTimeLocal, which
 * setEventLocalTime fills from dateTimeUTC, and EventDate calls it first. Nested comparers order
 * lists of items, and three filter methods test padded text against comma- or semicolon-separated
 * lists from application settings.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace DroppingOddsMonitor
{
    public class DropItem
    {
        /// <summary>
        /// Column order matches GetMatchSummaryForRecods, whose last three columns come from
        /// OddsDescriptionForRecords.
        /// </summary>
        public static string headerForRecords = "Datestamp;Drop value;Trend;GameTime;League;Teams;Bet type;Home;X;Away";
        /// <summary>
        /// Read by Age and AgeComparer; the argument constructor leaves it at 0, which Age can show
        /// as "New ! ".
        /// </summary>
        public int lifeMinutes;
        /// <summary>
        /// Source for dateTimeLocal; ToLocalTime treats a value of Unspecified kind as UTC.
        /// </summary>
        public DateTime dateTimeUTC;
        public string sporttype;
        public string league;
        public string participants;
        public string display_period_description;
        public double percent;
        public string trend;
        /// <summary>
        /// Each odds string has the form "prev&gt;curr" with two decimals, e.g. "2.10&gt;1.95".
        /// </summary>
        public string Odds1Change;
        public string Odds2Change;
        public string OddsXChange;
        public bool is3Way;
        /// <summary>
        /// Read by getUniqueID on the database side, which picks the lowest value not yet held by
        /// any listed item.
        /// </summary>
        public int uniqueIDInWorkingTable;
        public List<DropIemHistoryEntry> dropIemHistory;
        public bool constantDisplay;
        public bool hidden;
        public int iteration;
        /// <summary>
        /// Stays at its default until setEventLocalTime runs, so the record getters and
        /// EventStartTimeComparer rely on EventDate or another caller having set it.
        /// </summary>
        public DateTime dateTimeLocal;

        public DropItem()
        {
            dropIemHistory = new List<DropIemHistoryEntry>();
        }

        /// <summary>
        /// The odds strings and is3Way come from the odds vectors (home, draw, visiting);
        /// lifeMinutes and the ID stay at their defaults until set elsewhere.
        /// </summary>
        public DropItem(
                        int remainedLifePeriods
                        , DateTime event_datetimeGMT
                        , string sporttype
                        , string league
                        , string participants
                        , string display_period_description
                        , double percent
                        , string trend
                        , bool constantDisplay
                        , int comparedDropsIndex
                        , double[] prevOddsVector
                        , double[] currOddsVector
                        , bool expired
                        , bool wasEverDisplayedWithTopAlert
                        , List<DropIemHistoryEntry> dropIemHistory
                        )
        {
            this.sporttype = sporttype;
            this.league = league;
            this.participants = participants;
            this.display_period_description = display_period_description;
            this.percent = percent;
            this.trend = trend;
            this.constantDisplay = constantDisplay;
            // The caller's list reference is stored, so later changes to that list show up here.
            this.dropIemHistory = dropIemHistory;
            this.dateTimeUTC = event_datetimeGMT;
            // Vector index 0 is home, 1 draw, 2 away; e.g. prev {2.10, 3.40, 3.20} and curr {1.95,
            // 3.50, 3.80} give "2.10>1.95", "3.40>3.50" and "3.20>3.80".
            this.Odds1Change = prevOddsVector[0].ToString("0.00") + ">" + currOddsVector[0].ToString("0.00");
            this.OddsXChange = prevOddsVector[1].ToString("0.00") + ">" + currOddsVector[1].ToString("0.00");
            this.Odds2Change = prevOddsVector[2].ToString("0.00") + ">" + currOddsVector[2].ToString("0.00");
            // A current draw price of 0 or less marks a two-way market, which hides the X column
            // in display and records.
            this.is3Way = currOddsVector[1] > 0;
        }

        public string Teams
        {
            get
            {
                // The trailing spaces also reach TeamsComparer and passesThroughTeamsFilter, which
                // see the padded text.
                return participants + "     ";
            }
        }

        public int UniqueIDInWorkingTable
        {
            get
            {
                return uniqueIDInWorkingTable;
            }
        }

        public string OddsDescriptionForRecords
        {
            get
            {
                string desc;
                if (is3Way)
                {
                    desc = Odds1Change + ";" + OddsXChange + ";" + Odds2Change;
                }
                else
                {
                    // The empty middle field keeps the Home;X;Away columns of headerForRecords
                    // aligned for two-way markets.
                    desc = Odds1Change + ";;" + Odds2Change;
                }
                return desc;
            }
        }

        public string EventSummary
        {
            get
            {
                return SportAndLigue + " " + EventAndPeriodDescription + " " + participants;
            }
        }
        public class PercentComparer : Comparer<DropItem>
        {
            public override int Compare(DropItem x, DropItem y)
            {
                // Arguments are swapped so the sort is descending: a 15% drop comes before a 10%
                // drop.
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
                // Swapped arguments reverse the culture-sensitive string order of timeString.
                return y.timeString.CompareTo(x.timeString);
            }
        }

        public string EventDateForRecords
        {
            get
            {
                return dateTimeLocal.ToString("yyyy-MM-dd, HH:mm");
            }
        }

        public string GetMatchSummaryForRecods
        {
            get
            {
                // The event date fills both the first and the fourth column; the rest follow
                // headerForRecords.
                return EventDateForRecords + ";" + percent.ToString("0.00") + ";" + trend + ";" + EventDateForRecords + ";" + SportAndLigue + ";" + Teams + ";" + EventAndPeriodDescription + ";" + OddsDescriptionForRecords;
            }
        }



        public string GetDropItemDetailsString
        {
            get
            {
                return percent.ToString("0.00") + "%, lifeMinutes:"+lifeMinutes+" ;" + SportAndLigue + ";" + Teams + ";" + EventAndPeriodDescription + ";" + OddsDescriptionForRecords; 
            }
        }

        public bool ConstantDisplay       
        {
            get
            {
                return constantDisplay;
            }
            set
            {
                constantDisplay = value;
            }
        }

        public string SportAndLigue
        {
            get
            {
                // Sport and league joined with padding; the league filter searches this text, so a
                // token can also match the sport name.
                return sporttype + " " + league + "    ";
            }
        }

        public string EventDate
        {
            get
            {
                // Refreshes dateTimeLocal on every read so the countdown below uses the current
                // conversion.
                setEventLocalTime();

                TimeSpan timeSpan = dateTimeLocal - System.DateTime.Now;
                // Only an event under one hour away or past goes here; e.g. 42 minutes ahead gives
                // "42 minutes  ", and 5 minutes past gives "-05 minutes  ".
                if (timeSpan.Days == 0)
                {
                    timeSpan = dateTimeLocal - System.DateTime.Now;
                    if (timeSpan.Hours == 0)
                    {
                        timeSpan = dateTimeLocal - System.DateTime.Now;
                        int minutes = timeSpan.Minutes;
                        return minutes.ToString("00") + " minutes  ";
                    }
                }

                DateTime dt2 = dateTimeLocal.Date;
                if (dt2.Equals(DateTime.Today))
                    return "Today, h" + dateTimeLocal.Hour.ToString("00") + ":" + dateTimeLocal.Minute.ToString("00") + "  ";

                dt2 = dateTimeLocal.Date;
                // The " HH:mm" format has a leading space, so 14:30 tomorrow shows as "T'rrow, h
                // 14:30  ".
                if (dt2.Equals(DateTime.Today.AddDays(1.0)))
                    return "T'rrow, h" + dateTimeLocal.ToString(" HH:mm") + "  ";

                // Any other day uses day, abbreviated month name and time.
                return dateTimeLocal.ToString("dd-MMM, HH:mm") + "  ";
            }
        }

        public string EventAndPeriodDescription
        {
            get
            {
                string period_description = "";

                // A null or empty description yields an empty string, so comparers and filters see
                // "" instead of null.
                if (this.display_period_description != null
                        && this.display_period_description.Length > 0)
                {
                    period_description = this.display_period_description + "    ";
                }
                return period_description;
            }
        }

        public string Age
        {
            get
            {

                // Replacing null with "" also protects later Trend reads, which call Contains on
                // trend.
                if (trend == null)
                    trend = "";
                try
                {
                    // With lifeMinutes 0 and no '+' or '-' in trend the item counts as new;
                    // otherwise 135 gives "2h15m" and 99 gives "99 min", since hours start only
                    // above 99 minutes.
                    if (lifeMinutes == 0 && !trend.Contains("+") && !trend.Contains("-"))
                        return "New ! ";
                    else if (lifeMinutes > 99)
                        return String.Format("{0}h{1}m", lifeMinutes / 60, lifeMinutes % 60);
                    else
                        return lifeMinutes.ToString() + " min";
                }
                catch (Exception)
                {
                    throw;
                }
            }
        }

        public string Percent
        {
            get
            {
                // Trend is reached only when trend is non-null because its getter would throw on
                // null; e.g. 12.345 with "+" gives "12.35% ⇧".
                if (trend != null)
                    return percent.ToString("0.00") + "% " + Trend;
                else
                    return percent.ToString("0.00") + "%";
            }
        }

        public string Odds1ChangeToDisplay
        {
            get
            {
                return Odds1Change.Replace('>', '→');
            }
        }

        public char Trend
        {
            get
            {
                // Checks run in order, so a trend with both '+' and '-' shows the up arrow.
                if (trend.Contains('+'))
                    return '⇧';
                if (trend.Contains('-'))
                    return '⇩';
                if (trend.Contains('*'))
                    return '*';
                return ' ';
            }
        }



        public string OddsXChangeToDisplay
        {
            get
            {
                // Two-way markets show a single space so the X cell stays blank.
                if (is3Way)
                {
                    return OddsXChange.Replace('>', '→');
                }
                else
                    return " ";
            }
        }

        public string Odds2ChangeToDisplay
        {
            get
            {
                return Odds2Change.Replace('>', '→');
            }
        }

        /// <summary>
        /// Returns false and logs the message instead of throwing when conversion fails, leaving
        /// dateTimeLocal unchanged.
        /// </summary>
        public bool setEventLocalTime()
        {
            try
            {
                this.dateTimeLocal = this.dateTimeUTC.ToLocalTime();
                return true;
            }
            catch (Exception ex)
            {
                LogTool.logAnAction("setEventLocalTime " + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Returns true when filtering is off or the list is empty; an all-separator list such as
        /// "," passes the empty check and then returns the exclude flag, so include mode rejects
        /// everything.
        /// </summary>
        public bool passesThroughLeageListFilter()
        {
            if (Properties.Settings.Default.FilterByLeages)
            {
                //prepare filter list
                char[] charSplitters = new char[2] { ',', ';' };
                string[] filterArray;
                // E.g. "Premier; Serie A" splits into "Premier" and " Serie A", which are trimmed
                // before matching.
                filterArray = Properties.Settings.Default.Filter_LeaguesList.Split(charSplitters);

                if (filterArray.Length == 0 || (filterArray.Length == 1 && filterArray[0].Length < 1)) return true;

                //going through the filter list
                foreach (String expectedToken in filterArray)
                {
                    if (!expectedToken.Trim().Length.Equals(0))
                    {
                        if (Properties.Settings.Default.Filter_RadioExcludeLeagesOptionEnabled)
                        {
                            // Exclude mode: the first token found case-insensitively inside
                            // SportAndLigue rejects the item.
                            if (SportAndLigue.ToUpper().Contains(expectedToken.Trim().ToUpper()))
                                return false;
                        }
                        else //IncludeRadioOptionEnabled
                        {
                            // Include mode: the first matching token accepts the item at once.
                            if (SportAndLigue.ToUpper().Contains(expectedToken.Trim().ToUpper()))
                                return true;
                        }
                    }
                }

                //we have checked the all tokens and return the result
                return Properties.Settings.Default.Filter_RadioExcludeLeagesOptionEnabled;//filter exclude -> return true, filter include - > false
            }

            return true;
        }

        /// <summary>
        /// Same rules as the league filter, applied to the padded period description with its own
        /// settings.
        /// </summary>
        public bool passesThroughBetTypeFilter()
        {
            if (Properties.Settings.Default.FilterByBetType)
            {
                //prepare filter list
                char[] charSplitters = new char[2] { ',', ';' };
                string[] filterArray;
                filterArray = Properties.Settings.Default.Filter_BetTypeList.Split(charSplitters);

                if (filterArray.Length == 0 || (filterArray.Length == 1 && filterArray[0].Length < 1)) return true;

                //going through the filter list
                foreach (String expectedToken in filterArray)
                {
                    if (!expectedToken.Trim().Length.Equals(0))
                    {
                        if (Properties.Settings.Default.Filter_RadioExcludeByBetTypeOptionEnabled)
                        {
                            if (EventAndPeriodDescription.ToUpper().Contains(expectedToken.Trim().ToUpper()))
                                return false;
                        }
                        else //IncludeRadioOptionEnabled
                        {
                            if (EventAndPeriodDescription.ToUpper().Contains(expectedToken.Trim().ToUpper()))
                                return true;
                        }
                    }
                }

                //we have checked the all tokens and return the result
                return Properties.Settings.Default.Filter_RadioExcludeByBetTypeOptionEnabled;//filter exclude -> return true, filter include - > false
            }

            return true;
        }

        /// <summary>
        /// Same rules as the league filter, applied to the padded Teams text with its own settings.
        /// </summary>
        public bool passesThroughTeamsFilter()
        {
            if (Properties.Settings.Default.FilterByTeams)
            {
                //prepare filter list
                char[] charSplitters = new char[2] { ',', ';' };
                string[] filterArray;
                filterArray = Properties.Settings.Default.Filter_TeamsList.Split(charSplitters);

                if (filterArray.Length == 0 || (filterArray.Length == 1 && filterArray[0].Length < 1)) return true;

                //going through the filter list
                foreach (String expectedToken in filterArray)
                {
                    if (!expectedToken.Trim().Length.Equals(0))
                    {
                        if (Properties.Settings.Default.Filter_RadioExcludeTeamsOptionEnabled)
                        {
                            if (Teams.ToUpper().Contains(expectedToken.Trim().ToUpper()))
                                return false;
                        }
                        else //IncludeRadioOptionEnabled
                        {
                            if (Teams.ToUpper().Contains(expectedToken.Trim().ToUpper()))
                                return true;
                        }
                    }
                }

                //we have checked the all tokens and return the result
                return Properties.Settings.Default.Filter_RadioExcludeTeamsOptionEnabled;//filter exclude -> return true, filter include - > false
            }

            return true;
        }

        public string getBaloonString()
        {
            // Starts with a newline and one decimal, e.g. 12.34 gives "12.3%"; replacements then
            // drop ", Game" and shorten bet-type names, so "(Soccer, Asian Handicap)" becomes
            // "(Soccer, AH)".
            return ("\n" + percent.ToString("0.0") + "% " + participants + " (" + sporttype + ", " + display_period_description + ")").Replace(", Game", "").Replace("Asian Handicap", "AH").Replace("Under/Over", "U/O");
        }

        public string getChartString()
        {
            // Same text as getBaloonString without the percentage.
            return ("\n" + participants + " (" + sporttype + ", " + display_period_description + ")").Replace(", Game", "").Replace("Asian Handicap", "AH").Replace("Under/Over", "U/O");
        }
    }
}
