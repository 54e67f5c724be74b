/*
 * Tests DropItem on its own. The three list filters take their enable flag, entry list and exclude
 * switch from Settings.Default. The grid properties build their text from lifeMinutes, trend,
 * percent and the odds-change strings. Drop returns one fixed first-half Serie A soccer drop, so
 * each case changes only what it tests.
 */
using DroppingOddsMonitor.Properties;
using Xunit;

namespace DroppingOddsMonitor.Tests
{
    /// <summary>
    /// The league, bet-type and team filters and the texts the grid shows for a drop.
    /// </summary>
    public class DropItemTests : ProgramTest
    {
        static DropItem Drop()
        {
            return new DropItem { sporttype = "Soccer", league = "Serie A", participants = "Roma - Lazio", display_period_description = "1st Half",
                percent = 11.364, trend = "", Odds1Change = "2.20>1.95", OddsXChange = "3.30>3.30", Odds2Change = "3.40>3.40" };
        }

        /// <summary>
        /// A disabled filter or an empty list lets the drop through. Entries split on ";" or ",",
        /// are trimmed and match regardless of case, so "nba; serie a " passes. Bet types match
        /// part of the period description ("half"), and teams match part of the participants.
        /// Exclude mode turns any match into a rejection. Under exclude, "NBA,soccer" rejects the
        /// drop, so an entry can match the sport as well as the league.
        /// </summary>
        [Theory]
        [InlineData("league", false, "NBA", false, true)]
        [InlineData("league", true, "", false, true)]
        [InlineData("league", true, "nba; serie a ", false, true)]
        [InlineData("league", true, "NBA;Tennis", false, false)]
        [InlineData("league", true, "NBA,soccer", true, false)]
        [InlineData("bettype", true, "half", false, true)]
        [InlineData("bettype", true, "Game", false, false)]
        [InlineData("bettype", true, "1st", true, false)]
        [InlineData("teams", true, "lazio", false, true)]
        [InlineData("teams", true, "Milan", true, true)]
        [InlineData("teams", true, "ROMA", true, false)]
        public void Filters_IncludeOrExcludeOnAnyListedEntry(string filter, bool enabled, string list, bool exclude, bool passes)
        {
            Settings settings = Settings.Default;
            DropItem drop = Drop();
            bool result;
            if (filter == "league")
            {
                settings.FilterByLeages = enabled;
                settings.Filter_LeaguesList = list;
                settings.Filter_RadioExcludeLeagesOptionEnabled = exclude;
                result = drop.passesThroughLeageListFilter();
            }
            else if (filter == "bettype")
            {
                settings.FilterByBetType = enabled;
                settings.Filter_BetTypeList = list;
                settings.Filter_RadioExcludeByBetTypeOptionEnabled = exclude;
                result = drop.passesThroughBetTypeFilter();
            }
            else
            {
                settings.FilterByTeams = enabled;
                settings.Filter_TeamsList = list;
                settings.Filter_RadioExcludeTeamsOptionEnabled = exclude;
                result = drop.passesThroughTeamsFilter();
            }
            Assert.Equal(passes, result);
        }

        [Fact]
        public void GridTexts_AgeTrendOddsAndTheTwoWayDraw()
        {
            // Age reads "New ! " while lifeMinutes is 0 and the trend is empty, but "0 min" once a
            // trend is set, and 135 minutes read "2h15m". Percent rounds 11.364 to two decimals
            // and appends the trend arrow, or a blank when there is no trend. Odds changes turn
            // ">" into an arrow, and the draw shows a blank until is3Way is set. The record text
            // leaves the draw field empty for a two-way drop.
            DropItem drop = Drop();
            Assert.Equal("New ! ", drop.Age);
            Assert.Equal("11.36%  ", drop.Percent);
            drop.lifeMinutes = 135;
            drop.trend = "-";
            Assert.Equal("2h15m", drop.Age);
            Assert.Equal("11.36% ⇩", drop.Percent);
            drop.lifeMinutes = 0;
            drop.trend = "+";
            Assert.Equal("0 min", drop.Age);
            Assert.Equal("2.20→1.95", drop.Odds1ChangeToDisplay);
            Assert.Equal(" ", drop.OddsXChangeToDisplay);
            Assert.Equal("2.20>1.95;;3.40>3.40", drop.OddsDescriptionForRecords);
            drop.is3Way = true;
            Assert.Equal("3.30→3.30", drop.OddsXChangeToDisplay);
        }
    }
}
