/*
 * Runs the main window of the odds monitor: Form1_Load signs in and starts timer1, and each tick,
 * plus one call from Form1_Shown, asks the service for drops through CallService, which downloads
 * the JSON into a file under Consts.AppData and parses it. A new iteration replaces
 * dropItemDataBase.workingList, is sorted by the last clicked header, filtered into
 * displayedBindingList (the grid's data source) and then sets off the sound and balloon alerts.
 * Grid rows are mapped back to working-list drops by their unique id, so pins, hides, tool tips,
 * the chart and the surebet window act on those objects. The hidden and pinned id lists and the
 * settings are read at load and written back at closing.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DroppingOddsMonitor.Properties;
using Newtonsoft.Json;
using ZedGraph;

namespace DroppingOddsMonitor
{
    /// <summary>
    /// The main window: signs in to the odds web service, asks it every Options_SyncTime seconds
    /// for the drops that match the settings, and lists them with their history chart and alerts.
    /// </summary>
    public partial class Form1 : Form
    {
        internal DropItemDataBase dropItemDataBase = new DropItemDataBase();
        /// <summary>
        /// The last getStatus answer from SignIn; null until the first sign-in and whenever the
        /// service did not answer, which LicenseExpiry turns into DateTime.MinValue.
        /// </summary>
        internal StatusObject status;
        // The hidden and pinned id lists, under Consts.AppData.
        const string hiddenItemsFile = "hiddenItems.xml";
        const string constantDisplayFile = "constantDisplayList.xml";

        // Grid columns: the DropItem property shown and its header.
        static readonly string[,] columns = {
            { "Age", "Age" }, { "Percent", "Drop" }, { "EventDate", "Date" }, { "SportAndLigue", "Sport and league" },
            { "Teams", "Teams" }, { "EventAndPeriodDescription", "Bet type" },
            { "Odds1ChangeToDisplay", "1" }, { "OddsXChangeToDisplay", "X" }, { "Odds2ChangeToDisplay", "2" } };
        // The odds columns in oddsVector order: home, draw, visiting.
        static readonly string[] oddsColumns = { "Odds1ChangeToDisplay", "OddsXChangeToDisplay", "Odds2ChangeToDisplay" };
        /// <summary>
        /// Only these columns can be sorted: a click on an odds header or on the Pin header finds
        /// no key here and is ignored.
        /// </summary>
        static readonly Dictionary<string, IComparer<DropItem>> comparers = new Dictionary<string, IComparer<DropItem>> {
            { "Age", new DropItem.AgeComparer() }, { "Percent", new DropItem.PercentComparer() },
            { "EventDate", new DropItem.EventStartTimeComparer() }, { "SportAndLigue", new DropItem.SportAndLigueComparer() },
            { "Teams", new DropItem.TeamsComparer() }, { "EventAndPeriodDescription", new DropItem.BetTypeComparer() } };
        // The column of the last header click: each new working list is sorted by it too.
        string sortColumn;
        // Set while the tray icon brings the window back: Mono's Show() minimises a window that
        // was hidden from the minimised state again, which must not hide it once more.
        bool restoringFromTray;

        /// <summary>
        /// AutoGenerateColumns is off, so only the columns added here appear. Each Name equals its
        /// DataPropertyName, so the handlers can test a column by either one. The Pin checkbox
        /// column is read-only: dataGridView1_CellContentClick does the toggling through the
        /// database instead.
        /// </summary>
        public Form1()
        {
            InitializeComponent();
            for (int i = 0; i < columns.GetLength(0); i++)
                dataGridView1.Columns.Add(new DataGridViewTextBoxColumn { Name = columns[i, 0], DataPropertyName = columns[i, 0], HeaderText = columns[i, 1], ReadOnly = true });
            dataGridView1.Columns.Add(new DataGridViewCheckBoxColumn { Name = "ConstantDisplay", DataPropertyName = "ConstantDisplay", HeaderText = "Pin", ReadOnly = true });
            dataGridView1.DataSource = dropItemDataBase.displayedBindingList;
        }

        private void Form1_Load(object sender, EventArgs e)
        {
            // The folder must exist before the settings and the id lists are read or written
            // below.
            Directory.CreateDirectory(Consts.AppData);
            GlobalData.userSettgs = new UserSettings();
            if (GlobalData.isSettingRestoreFromXmlGlobalDataNeeded())
                GlobalData.ReadSettingsFromXML();
            // Writes the settings straight back, so the file exists after the first run even when
            // nothing was restored.
            GlobalData.SaveSettingsToXML();
            // A null result from ReadFromXML becomes an empty list, so Add and Contains on these
            // lists never meet null later.
            dropItemDataBase.hiddenItems = DropItemDataBase.ReadFromXML<List<int>>(Consts.AppData + hiddenItemsFile) ?? new List<int>();
            dropItemDataBase.constantDisplayList = DropItemDataBase.ReadFromXML<List<int>>(Consts.AppData + constantDisplayFile) ?? new List<int>();
            SignIn();
            // Seconds to milliseconds, e.g. 30 gives 30000. A value of 0 would give an Interval of
            // 0, which the WinForms Timer rejects with an exception.
            timer1.Interval = Settings.Default.Options_SyncTime * 1000;
            timer1.Start();
        }

        private void Form1_Shown(object sender, EventArgs e)
        {
            // Runs after SignIn in Form1_Load has set status. With neither a registry date nor a
            // service answer the expiry is MinValue, which is always past, so the licence form
            // opens.
            if (LicenseExpiry() < DateTime.Now)
                ShowLicenseForm();
            // Fills the grid straight away instead of waiting for the first timer tick.
            GetDrops();
        }

        /// <summary>
        /// The expiry date of the registry key when one is there, else the one the service sent;
        /// MinValue when neither is known.
        /// </summary>
        internal DateTime LicenseExpiry()
        {
            string expDate = LicenseProvider.readDecryptedKeyValue(LicenseProvider.expDateKey);
            // A registry value holding DEFAULT_KEY_VALUE counts as absent, so the service's date
            // is used instead.
            if (expDate != null && expDate != LicenseProvider.DEFAULT_KEY_VALUE)
                return LicenseProvider.convertToDateTime(expDate);
            return status == null ? DateTime.MinValue : status.license;
        }

        private void ShowLicenseForm()
        {
            using (License_Form licenseForm = new License_Form())
                licenseForm.ShowDialog(this);
        }

        /// <summary>
        /// Downloads one call of the service into a file under AppData and reads it back; null
        /// (with the reason in the status bar) when the service does not answer.
        /// </summary>
        private T CallService<T>(string call, string file)
        {
            string path = Consts.AppData + file;
            // The answer goes through a file rather than memory; a body of the JSON literal null
            // also parses to null, which callers treat as no answer but without the status-bar
            // message.
            if (new FileDownload().DownloadWithTimeout(Settings.Default.WSURL + "/" + call, path))
                return JsonConvert.DeserializeObject<T>(File.ReadAllText(path));
            toolStripStatusLabel1.Text = "The odds service at " + Settings.Default.WSURL + " does not answer";
            // default(T) is null for the class types used here, which is what SignIn and GetDrops
            // test for.
            return default(T);
        }

        internal void SignIn()
        {
            // Login and password are escaped so characters such as & or = cannot break the query
            // string.
            status = CallService<StatusObject>("getStatus?login=" + Uri.EscapeDataString(Settings.Default.Login)
                + "&passwd=" + Uri.EscapeDataString(Settings.Default.Password), "status.json");
            if (status == null)
            {
                // The status bar already holds the reason from CallService, so it is left as it
                // is.
                Consts.userAuthStatus = (int)Consts.AuthStatus.NotVerified;
                return;
            }
            Consts.userAuthStatus = (int)(status.success ? Consts.AuthStatus.Verified : Consts.AuthStatus.NotVerified);
            toolStripStatusLabel1.Text = status.message + "    License: " + LicenseExpiry().ToShortDateString();
            // News is shown only while the service marks it as not yet read.
            if (status.newsForUser != null && !status.newsForUser.readOnce)
                MessageBox.Show(this, status.newsForUser.text, "News");
        }

        internal void GetDrops()
        {
            // The whole UserSettings object travels as escaped JSON in one query parameter.
            ResponseDataObject response = CallService<ResponseDataObject>("getDrops?userSettings="
                + Uri.EscapeDataString(JsonConvert.SerializeObject(GlobalData.userSettgs)), "drops.json");
            // No answer leaves the drops already on screen, unlike a refusal below, which clears
            // them.
            if (response == null)
                return;
            if (!response.success)
            {
                // A refusal leaves no drops on screen, only the service's message.
                toolStripStatusLabel1.Text = response.message;
                dropItemDataBase.workingList.Clear();
                ReloadDisplayList();
                return;
            }
            // An unchanged iteration number means nothing new: skipping it keeps the selection and
            // the sort and stops the alerts from playing twice for the same data.
            if (response.iteration == dropItemDataBase.currIteration)
                return;
            dropItemDataBase.workingList = response.userDisplayList ?? new List<DropItem>();
            // prevIteration must take the old current value before currIteration is overwritten.
            dropItemDataBase.prevIteration = dropItemDataBase.currIteration;
            dropItemDataBase.currIteration = response.iteration;
            dropItemDataBase.SetConstatntDisplayList();
            SortWorkingList();
            ReloadDisplayList();
            // Alerts come after the list is rebuilt, so they are judged on the same data the grid
            // shows.
            PlayAlerts();
        }

        /// <summary>
        /// Rebuilds the grid's list; the selected drop stays selected while it is still listed.
        /// </summary>
        private void ReloadDisplayList()
        {
            // Taken before the rebuild, because replacing the bound list moves the current row.
            DropItem selected = SelectedDrop();
            dropItemDataBase.ReloadDisplayListFromWorkingList(textBoxSearch.Text);
            // Matched by unique id, not by row index, since sorting, searching or a new iteration
            // can move the drop. A drop that is no longer listed leaves whatever row the grid
            // picked itself.
            int row = selected == null ? -1 : dropItemDataBase.displayedBindingList.ToList().FindIndex(drop => drop.UniqueIDInWorkingTable == selected.UniqueIDInWorkingTable);
            if (row >= 0)
                dataGridView1.CurrentCell = dataGridView1[0, row];
            // Reads the selection again because it may have changed; a null drop clears the chart.
            DrawChart(SelectedDrop());
        }

        private void PlaySound(bool enabled, bool condition, string file)
        {
            if (enabled && condition)
                SoundPlayerHelper.PlayASound(Path.Combine(Path.Combine(Consts.AppStartupPath, "sound samples"), file));
        }

        internal void PlayAlerts()
        {
            // Each of the three thresholds has its own switch and sound; several can play for one
            // iteration.
            PlaySound(Settings.Default.PlaySound1, dropItemDataBase.isCondMetToPlayAlert(Settings.Default.MINIMUM_DROPP_PERCENT), "alert1.wav");
            PlaySound(Settings.Default.PlayExtraSound2, dropItemDataBase.isCondMetToPlayAlert(Settings.Default.MINIMUM_DROP_ALERT2), "alert2.wav");
            PlaySound(Settings.Default.PlayExtraSound3, dropItemDataBase.isCondMetToPlayAlert(Settings.Default.MINIMUM_DROP_ALERT3), "alert3.wav");
            // Evaluated once and used for both the contra sound and the contra balloon.
            bool contraBet = dropItemDataBase.isNeedToContraBet();
            PlaySound(Settings.Default.PlayContraSound, contraBet, "contra.wav");
            string baloon = dropItemDataBase.getBaloonString();
            // An empty balloon string means no drop qualified, so no balloon is shown.
            if (baloon.Length > 0)
                ShowBalloon("Dropping odds", baloon, ToolTipIcon.Info);
            if (Settings.Default.BALOON4CONTRA && contraBet)
                ShowBalloon("Contra bet", "A pinned drop has fallen below " + Settings.Default.CONTRA_PERCENT + "%", ToolTipIcon.Warning);
        }

        private void ShowBalloon(string title, string text, ToolTipIcon icon)
        {
            // Set through the properties: Mono's ShowBalloonTip(timeout, title, text, icon) leaves them empty.
            notifyIcon1.BalloonTipTitle = title;
            notifyIcon1.BalloonTipText = text;
            notifyIcon1.BalloonTipIcon = icon;
            notifyIcon1.ShowBalloonTip(10000);
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            GetDrops();
        }

        private void textBoxSearch_TextChanged(object sender, EventArgs e)
        {
            ReloadDisplayList();
        }

        /// <summary>
        /// The working-list drop behind a grid row, or null.
        /// </summary>
        internal DropItem DropAt(int row)
        {
            // Row -1 (the header) and rows beyond the bound list give null.
            if (row < 0 || row >= dropItemDataBase.displayedBindingList.Count)
                return null;
            // The displayed item is traced to its working-list object by id, so changes such as
            // constantDisplay land on the object that survives the next reload. A -1 from the
            // lookup gives null.
            int index = dropItemDataBase.getRealIndexInWorkingTableByID(dropItemDataBase.displayedBindingList[row].UniqueIDInWorkingTable);
            return index < 0 ? null : dropItemDataBase.workingList[index];
        }

        private DropItem SelectedDrop()
        {
            return dataGridView1.CurrentRow == null ? null : DropAt(dataGridView1.CurrentRow.Index);
        }

        /// <summary>
        /// 0, 1 or 2 for the 1, X and 2 odds columns, -1 for any other.
        /// </summary>
        private int OddsSide(int column)
        {
            // Column -1 (the row header) gives -1. For example the X column's DataPropertyName
            // OddsXChangeToDisplay is index 1 in oddsColumns.
            return column < 0 ? -1 : Array.IndexOf(oddsColumns, dataGridView1.Columns[column].DataPropertyName);
        }

        private void dataGridView1_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            string column = dataGridView1.Columns[e.ColumnIndex].DataPropertyName;
            if (!comparers.ContainsKey(column))
                return;
            // The sort always runs the same way; clicking the same header again does not reverse
            // it.
            sortColumn = column;
            SortWorkingList();
            ReloadDisplayList();
        }

        private void SortWorkingList()
        {
            // Null until the first header click, so the service's order is kept.
            if (sortColumn == null)
                return;
            if (sortColumn == "EventDate")
                dropItemDataBase.SetLocalTimeForEachDrop();
            // The working list is sorted, not the grid, so the display list rebuilt from it keeps
            // the order.
            dropItemDataBase.workingList.Sort(comparers[sortColumn]);
        }

        private void dataGridView1_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            DropItem drop = DropAt(e.RowIndex);
            // Only clicks on the Pin column count; the column is tested by Name.
            if (drop == null || e.ColumnIndex < 0 || dataGridView1.Columns[e.ColumnIndex].Name != "ConstantDisplay")
                return;
            dropItemDataBase.AddOrRemoveConstantDisplayItem(drop.uniqueIDInWorkingTable);
            // The flag is read back from the database rather than negated, so it always matches
            // the pinned list.
            drop.constantDisplay = dropItemDataBase.IsDropSelectedAsConstant(drop.uniqueIDInWorkingTable);
            ReloadDisplayList();
        }

        private void dataGridView1_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            DropItem drop = DropAt(e.RowIndex);
            int side = OddsSide(e.ColumnIndex);
            // Passes the formatted cell text and the side as a character: side 2 gives '2' from
            // "1X2". The calculator opens as a separate, non-modal window.
            if (drop != null && side >= 0)
                new SurebetCalc(dataGridView1[e.ColumnIndex, e.RowIndex].FormattedValue.ToString(), drop.is3Way, "1X2"[side]).Show();
        }

        /// <summary>
        /// On an odds cell, the tool tip lists the drop's history for that side, newest first.
        /// </summary>
        private void dataGridView1_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {
            DropItem drop = DropAt(e.RowIndex);
            int side = OddsSide(e.ColumnIndex);
            string text = "";
            if (drop != null && side >= 0)
            {
                // Sorts a copy, so the order of the drop's own history, which DrawChart also
                // reads, is left alone.
                List<DropIemHistoryEntry> history = new List<DropIemHistoryEntry>(drop.dropIemHistory);
                history.Sort(new DropItem.HistoricalOddEntryTimeComparer());
                text = string.Join("\n", history.Select(entry => entry.createToolTipEntry(side)));
            }
            // The tip is set on the whole grid, since cell tool tips are off; an empty text on any
            // other cell clears it.
            toolTip1.SetToolTip(dataGridView1, text);
        }

        private void dataGridView1_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            // A right click picks the row that the context menu then acts on.
            if (e.Button == MouseButtons.Right && e.RowIndex >= 0 && e.ColumnIndex >= 0)
                dataGridView1.CurrentCell = dataGridView1[e.ColumnIndex, e.RowIndex];
        }

        private void dataGridView1_SelectionChanged(object sender, EventArgs e)
        {
            DrawChart(SelectedDrop());
        }

        /// <summary>
        /// Draws the drop's odds history: one line a side (X only for 3-way), an unchanged side
        /// shown as a missing point.
        /// </summary>
        internal void DrawChart(DropItem drop)
        {
            GraphPane pane = zedGraphControl1.GraphPane;
            // Curves are cleared on every call, so a null drop or an empty history leaves an empty
            // chart.
            pane.CurveList.Clear();
            if (drop != null && drop.dropIemHistory.Count > 0)
            {
                HistoryOdds historyOdds = new HistoryOdds(drop.dropIemHistory);
                pane.Title.Text = drop.getChartString();
                // Text axis: points sit at equal steps labelled with their times, whatever the
                // real gaps between entries.
                pane.XAxis.Type = AxisType.Text;
                pane.XAxis.Scale.TextLabels = historyOdds.getTimeArray();
                AddOddsCurve(pane, "1", historyOdds.getOddsArray(0), Color.Blue);
                // A 2-way drop gets no draw line, so only the 1 and 2 curves are drawn.
                if (drop.is3Way)
                    AddOddsCurve(pane, "X", historyOdds.getOddsArray(1), Color.Green);
                AddOddsCurve(pane, "2", historyOdds.getOddsArray(2), Color.Red);
            }
            // AxisChange rescales the axes for the new curves; Invalidate repaints the control.
            zedGraphControl1.AxisChange();
            zedGraphControl1.Invalidate();
        }

        private static void AddOddsCurve(GraphPane pane, string label, double[] odds, Color color)
        {
            // Null x values make ZedGraph place the points by their position. An entry equal to
            // noChangeValue becomes PointPair.Missing and is not plotted, e.g. odds {2.1,
            // noChangeValue, 1.9} plot at positions 1 and 3 only.
            pane.AddCurve(label, null, odds.Select(odd => odd == DropIemHistoryEntry.noChangeValue ? PointPair.Missing : odd).ToArray(), color);
        }

        private void hideToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DropItem drop = SelectedDrop();
            if (drop == null)
                return;
            // The id is kept until the form closes, when it is written to hiddenItems.xml; the
            // reload drops the row at once.
            dropItemDataBase.hiddenItems.Add(drop.uniqueIDInWorkingTable);
            ReloadDisplayList();
        }

        private void saveToRecordsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DropItem drop = SelectedDrop();
            if (drop != null)
                LogTool.addMatchToDailyLog(drop.GetMatchSummaryForRecods);
        }

        private void licenseToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ShowLicenseForm();
        }

        private void optionsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (Form options = new Form { Text = "Options", Size = new Size(480, 640), StartPosition = FormStartPosition.CenterParent })
            {
                Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Bottom };
                // The PropertyGrid edits Settings.Default itself, so changes apply as soon as they
                // are made.
                options.Controls.Add(new PropertyGrid { Dock = DockStyle.Fill, SelectedObject = Settings.Default });
                options.Controls.Add(ok);
                options.AcceptButton = ok;
                if (options.ShowDialog(this) != DialogResult.OK)
                {
                    // Closing without OK reloads the stored settings, which throws the unsaved
                    // edits away.
                    Settings.Default.Reload();
                    return;
                }
            }
            helper.SaveSettingsAndGlobalData();
            timer1.Interval = Settings.Default.Options_SyncTime * 1000;
            // Signs in again in case the login or password changed, then fetches drops with the
            // new settings.
            SignIn();
            GetDrops();
            // Rebuilds the grid even when GetDrops returns early on an unchanged iteration, so the
            // new settings still reach the display.
            ReloadDisplayList();
        }

        private void Form1_Resize(object sender, EventArgs e)
        {
            // Hides the window only when tray-only minimising is on and the minimise was not
            // caused by the tray restore.
            if (Settings.Default.MinimizeToTrayOnly && WindowState == FormWindowState.Minimized && !restoringFromTray)
                Hide();
        }

        private void notifyIcon1_DoubleClick(object sender, EventArgs e)
        {
            // The flag covers both Show and the state change and is cleared before Activate.
            restoringFromTray = true;
            Show();
            WindowState = FormWindowState.Normal;
            restoringFromTray = false;
            Activate();
        }

        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Written on every close so hides and pins come back in Form1_Load after a restart.
            dropItemDataBase.SaveToXML(dropItemDataBase.hiddenItems, Consts.AppData + hiddenItemsFile);
            dropItemDataBase.SaveToXML(dropItemDataBase.constantDisplayList, Consts.AppData + constantDisplayFile);
            helper.SaveSettingsAndGlobalData();
        }
    }
}
