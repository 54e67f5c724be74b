/*
 * Drives Form1 end to end against the local web service that ProgramTest starts. OpenWithDrops
 * starts the service, opens the window and runs one more timer tick after lowering the feed odds.
 * The grid then holds two drops: the soccer game (home odd 2.20 to 1.95) at row 0 and the tennis
 * match at row 1. Grid and timer events are raised through the controls' own On... methods and
 * then pumped. Each test then reads back the calculator dialog, the tool tip, the ZedGraph chart,
 * the records file or the tray balloon. The OpenForm1 timer closes modal dialogs and logs them in
 * dialogsSeen.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DroppingOddsMonitor.Properties;
using Xunit;
using ZedGraph;

namespace DroppingOddsMonitor.Tests
{
    /// <summary>
    /// What the main window does with a listed drop: calculator, tool tip, chart, records,
    /// alerts and the tray.
    /// </summary>
    public class Form1DropActionsTests : ProgramTest
    {
        /// <summary>
        /// The order matters: the window's first look at the feed must see the starting odds, so
        /// that the lowered odds from DropOdds count as drops.
        /// </summary>
        Form1 OpenWithDrops()
        {
            string feed = StartService();
            Form1 form1 = OpenForm1();
            DropOdds(form1, feed);
            return form1;
        }

        [Fact]
        public void DoubleClickOnAnOddsCell_OpensTheSurebetCalculatorWithTheNewOdd()
        {
            Form1 form1 = OpenWithDrops();

            // Double-clicking row 0's home odds cell opens SurebetCalc with the new odd, 1.95, the
            // right side of the change, and with the 3-way option checked for this soccer game.
            Raise(form1.dataGridView1, "OnCellDoubleClick", new DataGridViewCellEventArgs(form1.dataGridView1.Columns["Odds1ChangeToDisplay"].Index, 0));

            SurebetCalc calc = Application.OpenForms.OfType<SurebetCalc>().Single();
            Assert.Equal("1.95", calc.Controls.Find("textboxOdd1", true).Single().Text);
            Assert.True(((RadioButton)calc.Controls.Find("radioButton3way", true).Single()).Checked);
        }

        [Fact]
        public void ToolTipOnAnOddsCell_ListsThatSidesHistoryNewestFirst()
        {
            Form1 form1 = OpenWithDrops();
            DataGridView grid = form1.dataGridView1;

            // The tip has one line per history entry, newest first: the current odd, then
            // "starting odd" with the first one. The draw never changed, so its newest line is
            // just "-", and a column without odds clears the tip.
            Raise(grid, "OnCellMouseEnter", new DataGridViewCellEventArgs(grid.Columns["Odds1ChangeToDisplay"].Index, 0));
            string[] lines = form1.toolTip1.GetToolTip(grid).Split('\n');
            Assert.Equal(2, lines.Length);
            Assert.EndsWith("    1.95", lines[0]);
            Assert.Equal("starting odd    2.20", lines[1]);

            Raise(grid, "OnCellMouseEnter", new DataGridViewCellEventArgs(grid.Columns["OddsXChangeToDisplay"].Index, 0));
            Assert.Equal("-\nstarting odd    3.30", form1.toolTip1.GetToolTip(grid));

            Raise(grid, "OnCellMouseEnter", new DataGridViewCellEventArgs(grid.Columns["Teams"].Index, 0));
            Assert.Equal("", form1.toolTip1.GetToolTip(grid));
        }

        [Fact]
        public void Chart_DrawsTheSelectedDropsHistoryWithUnchangedOddsMissingAndKeepsItAcrossIterations()
        {
            string feed = StartService();
            Form1 form1 = OpenForm1();
            DropOdds(form1, feed);

            // Selecting row 0 draws curves 1, X and 2. The draw's second point is
            // PointPair.Missing because that odd did not change, so ZedGraph leaves a gap there.
            // The first axis label is "start", and the title gives participants and sport after a
            // newline.
            form1.dataGridView1.CurrentCell = form1.dataGridView1[0, 0];
            Pump();

            GraphPane pane = form1.zedGraphControl1.GraphPane;
            Assert.Equal(new[] { "1", "X", "2" }, pane.CurveList.Select(curve => curve.Label.Text));
            Assert.Equal(new[] { 2.20, 1.95 }, Enumerable.Range(0, 2).Select(i => pane.CurveList[0].Points[i].Y));
            Assert.Equal(PointPair.Missing, pane.CurveList[1].Points[1].Y);
            Assert.Equal("start", pane.XAxis.Scale.TextLabels[0]);
            Assert.Equal("\nRoma - Lazio (Soccer)", pane.Title.Text);

            // The tennis match has no draw, so its chart has only curves 1 and 2.
            form1.dataGridView1.CurrentCell = form1.dataGridView1[0, 1];
            Pump();
            Assert.Equal(new[] { "1", "2" }, pane.CurveList.Select(curve => curve.Label.Text));

            // The next iteration keeps that drop selected and its chart on screen, with the new odd.
            WriteFeed(feed, new[] { 1.95, 3.30, 3.40 }, new[] { 1.35, 2.50 });
            Raise(form1.timer1, "OnTick", EventArgs.Empty);
            Assert.Equal("Rossi - Bianchi     ", form1.DropAt(form1.dataGridView1.CurrentRow.Index).Teams);
            Assert.Equal(new[] { "1", "2" }, pane.CurveList.Select(curve => curve.Label.Text));
            Assert.Equal(new[] { 1.55, 1.40, 1.35 }, Enumerable.Range(0, 3).Select(i => pane.CurveList[0].Points[i].Y));
        }

        [Fact]
        public void SaveToRecords_WritesTheDaysCsvWithItsHeaderOnce()
        {
            Form1 form1 = OpenWithDrops();
            form1.dataGridView1.CurrentCell = form1.dataGridView1[0, 0];

            // Two clicks add two rows to the day's record file but write the header only once, so
            // the file has three lines. A row carries the percent to two decimals and ends with
            // the three odds changes in record form.
            form1.saveToRecordsToolStripMenuItem.PerformClick();
            form1.saveToRecordsToolStripMenuItem.PerformClick();

            string[] lines = File.ReadAllLines(Directory.GetFiles(Consts.recordsDir, "record_for_*.csv").Single());
            Assert.Equal(DropItem.headerForRecords, lines[0]);
            Assert.Equal(3, lines.Length);
            Assert.Contains(";11.36;;", lines[1]);
            Assert.EndsWith(";2.20>1.95;3.30>3.30;3.40>3.40", lines[2]);
        }

        [Fact]
        public void Alerts_NewIterationPlaysTheAlertAndRaisesTheBalloonOfDropsPastTheThreshold()
        {
            // With sound on, the attempt to play it shows the "Error! " box, which the dialog
            // timer closes.
            Settings.Default.PlaySound1 = true;
            // No "sound samples" folder here, so the sound attempt shows its error box.
            Consts.AppStartupPath = appData;

            // The balloon lists the soccer drop at 11.4% after one-decimal rounding, but not the
            // 9.68% tennis drop.
            Form1 form1 = OpenWithDrops();

            Assert.Contains(dialogsSeen, dialog => dialog.Text == "Error! ");
            Assert.Equal("Dropping odds", form1.notifyIcon1.BalloonTipTitle);
            Assert.Equal("\n11.4% Roma - Lazio (Soccer)", form1.notifyIcon1.BalloonTipText);
        }

        [Fact]
        public void Alerts_PinnedDropFallingBelowContraPercentRaisesTheContraBalloon()
        {
            string feed = StartService();
            Settings.Default.BALOON2 = false;
            Settings.Default.BALOON4CONTRA = true;
            Form1 form1 = OpenForm1();
            DropOdds(form1, feed);
            // Clicking row 0's ConstantDisplay check box pins the soccer drop. BALOON2 is off, so
            // the ordinary alert balloon does not take the tip.
            Raise(form1.dataGridView1, "OnCellContentClick", new DataGridViewCellEventArgs(form1.dataGridView1.Columns["ConstantDisplay"].Index, 0));

            // The home odd rises from 1.95 to 2.05, so the pinned drop falls to about 6.8% (0.15
            // of 2.20) with a falling trend. That meets the contra-bet rule, and the tick raises
            // the "Contra bet" balloon.
            WriteFeed(feed, new[] { 2.05, 3.30, 3.40 }, new[] { 1.40, 2.50 });
            Raise(form1.timer1, "OnTick", EventArgs.Empty);

            Assert.Equal("Contra bet", form1.notifyIcon1.BalloonTipTitle);
        }

        [Fact]
        public void Tray_MinimizingHidesTheWindowAndDoubleClickOnTheIconBringsItBack()
        {
            StartService();
            Settings.Default.MinimizeToTrayOnly = true;
            Form1 form1 = OpenForm1();

            // With MinimizeToTrayOnly set, minimizing hides the window. Double-clicking the tray
            // icon shows it again in the normal state.
            form1.WindowState = FormWindowState.Minimized;
            Pump();
            Assert.False(form1.Visible);

            Raise(form1.notifyIcon1, "OnDoubleClick", EventArgs.Empty);
            Assert.True(form1.Visible);
            Assert.Equal(FormWindowState.Normal, form1.WindowState);
        }
    }
}
