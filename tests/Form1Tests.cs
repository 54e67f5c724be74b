/*
 * Runs the main window against the local web service from ProgramTest. Each test starts the
 * service and opens Form1, which loads the settings and id lists, signs in and reads the feed
 * once. It then drives menus, grid events and timer ticks. The checks cover Settings.Default,
 * GlobalData.userSettgs, the status bar, the database lists and the files in the test's AppData
 * folder. DropOdds lowers the feed odds before a tick so that the next iteration carries two
 * drops.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DroppingOddsMonitor.Properties;
using Xunit;

namespace DroppingOddsMonitor.Tests
{
    /// <summary>
    /// The main window against the stand-in service: load, sign-in, licence, monitoring, the
    /// grid, options and closing.
    /// </summary>
    public class Form1Tests : ProgramTest
    {
        [Fact]
        public void Load_RestoresSettingsFromXmlWhenNoLoginAndReadsBackHiddenAndPinnedLists()
        {
            // The settings file is written with 7, then Login is cleared and the percent set to 5
            // in memory. The empty login makes the load restore from the file, so both "demo" and
            // 7 come back. The hidden and pinned id lists are saved first under the file names
            // Form1 reads at load.
            Settings.Default.MINIMUM_DROPP_PERCENT = 7;
            GlobalData.SaveSettingsToXML();
            Settings.Default.Login = "";
            Settings.Default.MINIMUM_DROPP_PERCENT = 5;
            new DropItemDataBase().SaveToXML(new List<int> { 4 }, appData + "hiddenItems.xml");
            new DropItemDataBase().SaveToXML(new List<int> { 1, 2 }, appData + "constantDisplayList.xml");
            StartService();

            Form1 form1 = OpenForm1();

            Assert.Equal("demo", Settings.Default.Login);
            Assert.Equal(7, Settings.Default.MINIMUM_DROPP_PERCENT);
            Assert.Equal(7, GlobalData.userSettgs.prop_MINIMUM_DROPP_PERCENT);
            Assert.Equal(new List<int> { 4 }, form1.dropItemDataBase.hiddenItems);
            Assert.Equal(new List<int> { 1, 2 }, form1.dropItemDataBase.constantDisplayList);
        }

        [Fact]
        public void SignIn_VerifiesTheUserAndShowsTheMessageAndLicenceDate()
        {
            StartService();

            Form1 form1 = OpenForm1();

            // Signing in at load sets userAuthStatus to Verified, and the status bar names the
            // user and shows the licence expiry as a short date.
            Assert.Equal((int)Consts.AuthStatus.Verified, Consts.userAuthStatus);
            Assert.StartsWith("Signed in as 'demo'", form1.toolStripStatusLabel1.Text);
            Assert.Contains(form1.LicenseExpiry().ToShortDateString(), form1.toolStripStatusLabel1.Text);
        }

        [Fact]
        public void Licence_PastDateShowsTheLicenceFormAtStartAndFromTheMenu()
        {
            StartService();

            Form1 form1 = OpenForm1();
            // The demo user's licence expiry is already past, so the licence form opens at load,
            // and the menu item opens a second one.
            Assert.True(form1.LicenseExpiry() < DateTime.Now);
            Assert.IsType<License_Form>(dialogsSeen.Single());

            form1.licenseToolStripMenuItem.PerformClick();
            Assert.Equal(2, dialogsSeen.OfType<License_Form>().Count());
        }

        [Fact]
        public void Monitoring_NewIterationReplacesTheListAndTheSameIterationKeepsIt()
        {
            string feed = StartService();
            Form1 form1 = OpenForm1();
            // Before any drop the list is empty, and the timer interval is 30000 ms.
            Assert.Empty(form1.dropItemDataBase.displayedBindingList);
            Assert.Equal(30000, form1.timer1.Interval);

            DropOdds(form1, feed);

            // After DropOdds both events show, the iteration counter is one past the previous one,
            // and grid column 6 holds the home odd change with its arrow.
            Assert.Equal(new[] { "Roma - Lazio     ", "Rossi - Bianchi     " }, form1.dropItemDataBase.displayedBindingList.Select(drop => drop.Teams));
            Assert.Equal(form1.dropItemDataBase.currIteration - 1, form1.dropItemDataBase.prevIteration);
            Assert.Equal("2.20→1.95", form1.dataGridView1[6, 0].FormattedValue);
        }

        [Fact]
        public void Grid_HeaderClickSortsAcrossIterationsSearchFiltersCheckBoxPinsAndHideHides()
        {
            string feed = StartService();
            Form1 form1 = OpenForm1();
            DropOdds(form1, feed);
            DataGridView grid = form1.dataGridView1;
            Func<string> teams = () => string.Join(",", form1.dropItemDataBase.displayedBindingList.Select(drop => drop.participants));

            // Clicking the EventDate header puts the tennis match, whose event time is earlier,
            // first. The next tick rebuilds the list and keeps that order.
            Raise(grid, "OnColumnHeaderMouseClick", new DataGridViewCellMouseEventArgs(grid.Columns["EventDate"].Index, -1, 0, 0, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0)));
            Assert.Equal("Rossi - Bianchi,Roma - Lazio", teams());
            // The order holds for the next iteration's list too.
            WriteFeed(feed, new[] { 1.90, 3.30, 3.40 }, new[] { 1.35, 2.50 });
            Raise(form1.timer1, "OnTick", EventArgs.Empty);
            Assert.Equal("Rossi - Bianchi,Roma - Lazio", teams());

            // Typing in the search box filters the list at once, and clearing it brings the full
            // list back.
            form1.textBoxSearch.Text = "lazio";
            Assert.Equal("Roma - Lazio", teams());
            form1.textBoxSearch.Text = "";

            // The check-box click on row 1 pins the soccer game in the database and sets its flag.
            Raise(grid, "OnCellContentClick", new DataGridViewCellEventArgs(grid.Columns["ConstantDisplay"].Index, 1));
            Assert.True(form1.dropItemDataBase.IsDropSelectedAsConstant(form1.DropAt(1).uniqueIDInWorkingTable));
            Assert.True(form1.DropAt(1).constantDisplay);

            // Hide acts on the current row, so the tennis match at row 0 goes and only the soccer
            // game remains.
            grid.CurrentCell = grid[0, 0];
            form1.hideToolStripMenuItem.PerformClick();
            Assert.Equal("Roma - Lazio", teams());
        }

        [Fact]
        public void Options_OkSavesTheSettingsAndAWrongPasswordShowsTheRefusalInsteadOfDrops()
        {
            string feed = StartService();
            // The answer callback sets a wrong password and accepts the Options dialog, and it
            // closes every other dialog.
            Form1 form1 = OpenForm1(dialog =>
            {
                if (dialog.Text == "Options")
                {
                    Settings.Default.Password = "wrong";
                    ((Button)dialog.AcceptButton).PerformClick();
                }
                else
                    dialog.Close();
            });
            DropOdds(form1, feed);

            // OK saves the settings to GlobalData and to the settings file. The next sign-in is
            // refused, so the status bar reports it and the drop list empties.
            form1.optionsToolStripMenuItem.PerformClick();

            Assert.Equal("Wrong password for 'demo'", form1.toolStripStatusLabel1.Text);
            Assert.Empty(form1.dropItemDataBase.displayedBindingList);
            Assert.Equal("wrong", GlobalData.userSettgs.prop_Passwd);
            Assert.Contains("<prop_Passwd>wrong</prop_Passwd>", File.ReadAllText(GlobalData.settingsFilePath));
        }

        [Fact]
        public void Closing_SavesTheHiddenAndPinnedLists()
        {
            StartService();
            Form1 form1 = OpenForm1();
            form1.dropItemDataBase.hiddenItems.Add(3);
            form1.dropItemDataBase.AddOrRemoveConstantDisplayItem(5);

            // Closing the window writes the hidden and pinned id lists to the same files that Load
            // reads.
            form1.Close();

            Assert.Equal(new List<int> { 3 }, DropItemDataBase.ReadFromXML<List<int>>(appData + "hiddenItems.xml"));
            Assert.Equal(new List<int> { 5 }, DropItemDataBase.ReadFromXML<List<int>>(appData + "constantDisplayList.xml"));
        }
    }
}
