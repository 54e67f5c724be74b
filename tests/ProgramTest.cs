using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Serialization;
using DroppingOddsMonitor.Properties;
using Xunit;

// The program's state is static (settings, AppData paths) and its windows share one display.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DroppingOddsMonitor.Tests
{
    /// <summary>
    /// Each test starts with its own AppData folder, default settings signed in as demo, and
    /// GlobalData.userSettgs created as Form1 does at load.
    /// </summary>
    public abstract class ProgramTest : IDisposable
    {
        protected readonly string appData = Path.Combine(Path.GetTempPath(), "selvinia-test-" + Guid.NewGuid().ToString("N")) + "/";
        /// <summary>The dialogs that the program opened while a Form1 test ran.</summary>
        protected readonly List<Form> dialogsSeen = new List<Form>();

        protected ProgramTest()
        {
            Directory.CreateDirectory(appData);
            Consts.AppData = appData;
            Consts.recordsDir = appData + "Records";
            Consts.AppStartupPath = AppDomain.CurrentDomain.BaseDirectory;
            GlobalData.settingsFilePath = appData + "settings.xml";
            Settings.Default.Reset();
            Settings.Default.Login = "demo";
            Settings.Default.Password = "demo";
            // Playing a sound with no sound card takes seconds under Mono; the alert test turns it on.
            Settings.Default.PlaySound1 = false;
            GlobalData.userSettgs = new UserSettings();
        }

        public void Dispose()
        {
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                form.Dispose();
            Directory.Delete(appData, true);
        }

        /// <summary>
        /// Starts the stand-in service on a free port of this machine, with a feed file of two
        /// events that the test edits (see WriteFeed), and points WSURL at it.
        /// </summary>
        protected string StartService()
        {
            string feed = appData + "feed.xml";
            WriteFeed(feed, new[] { 2.20, 3.30, 3.40 }, new[] { 1.55, 2.50 });
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            string url = "http://127.0.0.1:" + ((IPEndPoint)probe.LocalEndpoint).Port + "/OddsWebservice.asmx";
            probe.Stop();
            string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "OddsWebservice.exe");
            new Thread(() => AppDomain.CurrentDomain.ExecuteAssembly(exe, new[] { "--feed", feed, "--user", "demo", "--password", "demo", "--prefix", url + "/" })) { IsBackground = true }.Start();
            Settings.Default["WSURL"] = url;
            for (int i = 0; i < 100 && !new FileDownload().DownloadWithTimeout(url + "/getStatus", appData + "probe.json"); i++)
                Thread.Sleep(50);
            return feed;
        }

        /// <summary>
        /// A 3-way soccer game (odds home, draw, visiting) and a 2-way tennis match (home,
        /// visiting), in the form pinnacle_line_feed reads.
        /// </summary>
        protected static void WriteFeed(string path, double[] soccer, double[] tennis)
        {
            pinnacle_line_feed feed = new pinnacle_line_feed { events = new List<Event> {
                FeedEvent("1001", "2030-01-02 18:00", "Soccer", "Serie A", "Roma", "Lazio", soccer[0], soccer[1], soccer[2]),
                FeedEvent("2002", "2030-01-01 12:00", "Tennis", "ATP Finals", "Rossi", "Bianchi", tennis[0], 0, tennis[1]) } };
            using (StreamWriter writer = new StreamWriter(path))
                new XmlSerializer(typeof(pinnacle_line_feed)).Serialize(writer, feed);
        }

        static Event FeedEvent(string number, string time, string sport, string league, string home, string visiting, double homeOdd, double drawOdd, double visitingOdd)
        {
            Func<double, string> odd = value => value > 0 ? value.ToString(CultureInfo.InvariantCulture) : null;
            period game = new period("0") { display_period_description = "Game",
                moneyline = new Moneyline { moneyline_home = odd(homeOdd), moneyline_draw = odd(drawOdd), moneyline_visiting = odd(visitingOdd) } };
            return new Event(number, sport, league, "No", new[] { new participant { participant_name = home }, new participant { participant_name = visiting } }, new[] { game })
                { event_datetimeGMT = time };
        }

        /// <summary>
        /// Opens the main window as Program.Main does; each modal dialog the program raises is
        /// recorded in dialogsSeen and handed to answer (by default it is closed, as a user would).
        /// </summary>
        protected Form1 OpenForm1(Action<Form> answer = null)
        {
            System.Windows.Forms.Timer dialogs = new System.Windows.Forms.Timer { Interval = 50 };
            dialogs.Tick += (sender, e) =>
            {
                foreach (Form dialog in Application.OpenForms.Cast<Form>().Where(form => form.Modal).ToList())
                {
                    dialogsSeen.Add(dialog);
                    (answer ?? (form => form.Close()))(dialog);
                }
            };
            dialogs.Start();
            Form1 form1 = new Form1();
            form1.Disposed += (sender, e) => dialogs.Dispose();
            form1.Show();
            Pump();
            return form1;
        }

        protected static void Pump()
        {
            for (int i = 0; i < 10; i++)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        /// <summary>
        /// Raises an event of a control the way the control itself does, through its On... method.
        /// </summary>
        protected static void Raise(object target, string onMethod, EventArgs e)
        {
            target.GetType().GetMethod(onMethod, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new[] { e.GetType() }, null)
                .Invoke(target, new object[] { e });
            Pump();
        }

        /// <summary>
        /// After the first look at the feed, lowers the odds so that the next call sends drops:
        /// soccer home 2.20 to 1.95 (11.36 %), tennis home 1.55 to 1.40 (9.68 %).
        /// </summary>
        protected static void DropOdds(Form1 form1, string feed)
        {
            WriteFeed(feed, new[] { 1.95, 3.30, 3.40 }, new[] { 1.40, 2.50 });
            Raise(form1.timer1, "OnTick", EventArgs.Empty);
        }
    }
}
