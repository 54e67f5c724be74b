/*
 * Checks DropItemDataBase on its own. Drops go straight into workingList through Add, and
 * Displayed reads the shown list back as a comma-joined id string. Most tests fill workingList and
 * call ReloadDisplayListFromWorkingList to build displayedBindingList. They then query the alert,
 * contra-bet and balloon rules, which read that list together with Settings.Default. Pinning takes
 * AddOrRemoveConstantDisplayItem followed by SetConstatntDisplayList before the flag shows on the
 * drops. ProgramTest resets the settings for each test, so every case starts from defaults.
 */
using System.Collections.Generic;
using System.Linq;
using DroppingOddsMonitor.Properties;
using Xunit;

namespace DroppingOddsMonitor.Tests
{
    /// <summary>
    /// The display list, hide and pin, the alert and balloon rules, ids and the id-list files.
    /// </summary>
    public class DropItemDataBaseTests : ProgramTest
    {
        /// <summary>
        /// xUnit makes a new class instance for each test, so this database and its lists never
        /// carry over between tests.
        /// </summary>
        readonly DropItemDataBase dataBase = new DropItemDataBase();

        /// <summary>
        /// Every drop is Soccer, and its participants start with "Team" plus the id, so a search
        /// for "TEAM1" picks out id 1 among ids 0 to 3.
        /// </summary>
        DropItem Add(int id, string league, double percent, string trend = "", int lifeMinutes = 0)
        {
            DropItem drop = new DropItem { uniqueIDInWorkingTable = id, sporttype = "Soccer", league = league, participants = "Team" + id + " - Other",
                percent = percent, trend = trend, lifeMinutes = lifeMinutes };
            dataBase.workingList.Add(drop);
            return drop;
        }

        /// <summary>
        /// Gives the ids of displayedBindingList in display order, for example "0,1".
        /// </summary>
        string Displayed()
        {
            return string.Join(",", dataBase.displayedBindingList.Select(drop => drop.uniqueIDInWorkingTable));
        }

        [Fact]
        public void DisplayList_LeavesOutHiddenAndFilteredDropsButKeepsPinnedOnesAndSearches()
        {
            Add(0, "Serie A", 10);
            Add(1, "NBA", 10);
            Add(2, "NBA", 10);
            Add(3, "Serie A", 10);
            // With the league filter on and only "Serie A" listed, NBA drops 1 and 2 fail the
            // filter, and id 3 is hidden. Id 1 is pinned, so the expected "0,1" shows that a
            // pinned drop passes the filter.
            Settings.Default.FilterByLeages = true;
            Settings.Default.Filter_LeaguesList = "Serie A";
            dataBase.hiddenItems.Add(3);
            dataBase.AddOrRemoveConstantDisplayItem(1);
            dataBase.SetConstatntDisplayList();

            dataBase.ReloadDisplayListFromWorkingList("");
            Assert.Equal("0,1", Displayed());

            // The search narrows the list further and matches participants regardless of case.
            dataBase.ReloadDisplayListFromWorkingList("TEAM1");
            Assert.Equal("1", Displayed());
        }

        [Fact]
        public void Pin_TogglesTheIdAndSetsTheFlagOnTheWorkingList()
        {
            DropItem drop = Add(5, "NBA", 10);

            // Pinning takes two calls: the toggle records the id, and SetConstatntDisplayList
            // copies it onto the drop's constantDisplay flag. GetConstatntDisplayList writes each
            // id followed by a semicolon.
            dataBase.AddOrRemoveConstantDisplayItem(5);
            dataBase.SetConstatntDisplayList();
            Assert.True(dataBase.IsDropSelectedAsConstant(5));
            Assert.True(drop.constantDisplay);
            Assert.Equal("5;", dataBase.GetConstatntDisplayList());

            // A second toggle removes the id again.
            dataBase.AddOrRemoveConstantDisplayItem(5);
            Assert.False(dataBase.IsDropSelectedAsConstant(5));
            // getRealIndexInWorkingTableByID gives the position in workingList, or -1 for an id
            // that is not there.
            Assert.Equal(-1, dataBase.getRealIndexInWorkingTableByID(9));
            Assert.Equal(0, dataBase.getRealIndexInWorkingTableByID(5));
        }

        /// <summary>
        /// Rows are lifeMinutes, trend, pinned, percent and the expected alert at limit 10. An
        /// alert needs the limit reached (10 passes, 9.9 does not) and an unpinned drop that is
        /// either new with no trend or rising with "+". A "-" trend blocks even a new drop, and a
        /// 30-minute drop without a trend gives none.
        /// </summary>
        [Theory]
        [InlineData(0, "", false, 10, true)]
        [InlineData(0, "", false, 9.9, false)]
        [InlineData(0, "-", false, 20, false)]
        [InlineData(0, "", true, 20, false)]
        [InlineData(30, "", false, 20, false)]
        [InlineData(30, "+", false, 20, true)]
        public void Alert_NewOrRisingUnpinnedDropsAtTheLimit(int lifeMinutes, string trend, bool pinned, double percent, bool alert)
        {
            // The alert reads the displayed list, so the drop is reloaded into it first.
            Add(0, "NBA", percent, trend, lifeMinutes).constantDisplay = pinned;
            dataBase.ReloadDisplayListFromWorkingList("");

            Assert.Equal(alert, dataBase.isCondMetToPlayAlert(10));
        }

        [Fact]
        public void ContraBet_OnlyForAPinnedFallingDropBelowContraPercent()
        {
            // With CONTRA_PERCENT at 7, no drop qualifies. Drop 0 is below it but unpinned, drop 1
            // is pinned and falling but at 8, and drop 2 is pinned at 6 with a null trend.
            Settings.Default.CONTRA_PERCENT = 7;
            Add(0, "NBA", 6, "-");
            Add(1, "NBA", 8, "-").constantDisplay = true;
            // A new pinned drop may come without a trend.
            Add(2, "NBA", 6, null).constantDisplay = true;
            dataBase.ReloadDisplayListFromWorkingList("");
            Assert.False(dataBase.isNeedToContraBet());

            // Lowering drop 1 to 6 flips the answer without a reload, so the check reads the
            // current values of those same drop objects.
            dataBase.workingList[1].percent = 6;
            Assert.True(dataBase.isNeedToContraBet());
        }

        [Fact]
        public void Balloon_FirstEnabledModeChoosesTheDrops()
        {
            Add(0, "NBA", 12);
            Add(1, "NBA", 8).constantDisplay = true;
            Add(2, "NBA", 6);
            dataBase.ReloadDisplayListFromWorkingList("");
            // With the defaults and BALOON2 off, the balloon string is empty.
            Settings.Default.BALOON2 = false;
            Assert.Equal("", dataBase.getBaloonString());

            // BALOON2 picks drop 0 (12%) and drop 1 (8%, pinned) but leaves out the 6% drop. Each
            // line starts with a newline and shows the percent to one decimal, the participants,
            // the sport and the league, which is empty here.
            Settings.Default.BALOON2 = true;
            Assert.Equal("\n12.0% Team0 - Other (Soccer, )\n8.0% Team1 - Other (Soccer, )", dataBase.getBaloonString());

            // Adding BALOON1 gives three lines, so every drop is listed: the first enabled mode
            // decides the drops rather than the two modes combining.
            Settings.Default.BALOON1 = true;
            Assert.Equal(3, dataBase.getBaloonString().Count(c => c == '\n'));
        }

        [Fact]
        public void UniqueId_IsTheSmallestUnusedOne()
        {
            // Ids 0 and 2 are taken, so the gap 1 is returned rather than 3.
            Add(0, "NBA", 1);
            Add(2, "NBA", 1);

            Assert.Equal(1, dataBase.getUniqueID());
        }

        [Fact]
        public void IdLists_RoundTripThroughXmlAndAMissingFileGivesNull()
        {
            // SaveToXML returns true when it writes the file, and the list reads back in its saved
            // order. Reading a file that does not exist returns null instead of throwing.
            Assert.True(dataBase.SaveToXML(new List<int> { 3, 1 }, appData + "ids.xml"));

            Assert.Equal(new List<int> { 3, 1 }, DropItemDataBase.ReadFromXML<List<int>>(appData + "ids.xml"));
            Assert.Null(DropItemDataBase.ReadFromXML<List<int>>(appData + "none.xml"));
        }
    }
}
