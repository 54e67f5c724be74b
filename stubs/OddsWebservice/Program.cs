// Stand-in for the odds web service, which can't be had here: not the real service. It answers
// getStatus and getDrops over HTTP with the program's own classes as JSON, computing the drops
// from an odds feed file (decimal odds) that it reads again on every call.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using DroppingOddsMonitor;
using Newtonsoft.Json;

namespace OddsWebservice
{
    class Program
    {
        static void Main(string[] args)
        {
            Dictionary<string, string> options = new Dictionary<string, string> { { "--prefix", "http://127.0.0.1:8099/OddsWebservice.asmx/" } };
            for (int i = 0; i + 1 < args.Length; i += 2)
                options[args[i]] = args[i + 1];
            if (!options.ContainsKey("--feed") || !options.ContainsKey("--user") || !options.ContainsKey("--password"))
            {
                Console.Error.WriteLine("usage: OddsWebservice.exe --feed FILE --user NAME --password PASS [--news FILE] [--prefix URL/]");
                Environment.Exit(2);
            }
            string news;
            options.TryGetValue("--news", out news);
            OddsService service = new OddsService(options["--feed"], options["--user"], options["--password"], news);

            HttpListener listener = new HttpListener();
            listener.Prefixes.Add(options["--prefix"]);
            listener.Start();
            Console.WriteLine("Stand-in odds web service listening on " + options["--prefix"]);
            while (true)
            {
                HttpListenerContext context = listener.GetContext();
                byte[] body = Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(service.Answer(context.Request.Url.Segments.Last(), context.Request.QueryString)));
                context.Response.ContentType = "application/json; charset=utf-8";
                context.Response.OutputStream.Write(body, 0, body.Length);
                context.Response.Close();
            }
        }
    }

    /// <summary>
    /// One moneyline (an event's period) as first seen, and what was sent for it since.
    /// </summary>
    class Line
    {
        public int id;
        public double[] firstOdds;
        public double[] lastOdds;
        public double lastPercent;
        public DateTime? firstSent;
        public List<DropIemHistoryEntry> history = new List<DropIemHistoryEntry>();
    }

    class OddsService
    {
        readonly string feedPath, user, password, newsPath;
        bool newsDelivered;
        int iteration;
        readonly Dictionary<string, Line> lines = new Dictionary<string, Line>();

        public OddsService(string feedPath, string user, string password, string newsPath)
        {
            this.feedPath = feedPath;
            this.user = user;
            this.password = password;
            this.newsPath = newsPath;
        }

        public object Answer(string call, System.Collections.Specialized.NameValueCollection query)
        {
            if (call == "getStatus")
                return GetStatus(query["login"], query["passwd"]);
            if (call == "getDrops")
            {
                UserSettings settings = JsonConvert.DeserializeObject<UserSettings>(query["userSettings"] ?? "{}");
                string refusal = CheckCredentials(settings.prop_Login, settings.prop_Passwd);
                return refusal == null ? GetDrops(settings) : new ResponseDataObject(false, refusal);
            }
            return new ResponseDataObject(false, "Unknown call " + call);
        }

        string CheckCredentials(string login, string passwd)
        {
            if (login != user)
                return "Unknown user '" + login + "'";
            return passwd == password ? null : "Wrong password for '" + login + "'";
        }

        StatusObject GetStatus(string login, string passwd)
        {
            // The licence part always refuses: the date sent is in the past.
            DateTime license = DateTime.Today.AddDays(-1);
            string refusal = CheckCredentials(login, passwd);
            if (refusal != null)
                return new StatusObject(false, refusal, null, license);
            News news = null;
            if (newsPath != null)
            {
                news = new News { text = File.ReadAllText(newsPath), readOnce = newsDelivered, newsDBid = 1 };
                newsDelivered = true;
            }
            return new StatusObject(true, "Signed in as '" + login + "'", news, license);
        }

        static double Odd(string value)
        {
            double odd;
            return double.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out odd) ? odd : DropIemHistoryEntry.noChangeValue;
        }

        /// <summary>
        /// Whether the user's markets and odds range take a moneyline of this sport whose fallen
        /// side now stands at odd. The hour filter and the grouping of similar lines are left to
        /// the real service.
        /// </summary>
        static bool Wanted(UserSettings settings, string sport, double odd)
        {
            bool market;
            switch (sport)
            {
                case "Soccer": market = settings.prop_Market_Soccer; break;
                case "Tennis": market = settings.prop_Market_tenis; break;
                case "Baseball": market = settings.prop_Market_Baseball; break;
                case "Football": market = settings.prop_Market_Football; break;
                case "Hockey": market = settings.prop_Market_Hockey; break;
                case "Basketball": market = settings.prop_Market_Basket; break;
                case "Volleyball": market = settings.prop_Market_Volleyball; break;
                case "Table Tennis": market = settings.prop_Market_PingPong; break;
                case "E Sports": market = settings.prop_Market_Esport; break;
                case "MMA":
                case "Boxing": market = settings.prop_Market_Fights; break;
                default: market = settings.prop_Market_Other; break;
            }
            return market && settings.prop_Market_NormalGames && (!settings.prop_Filter_OddsRangeCheckbox
                || odd >= settings.prop_Filter_OddsRangeFromValue && odd <= settings.prop_Filter_OddsRangeToValue);
        }

        ResponseDataObject GetDrops(UserSettings settings)
        {
            pinnacle_line_feed feed = new pinnacle_line_feed();
            if (!feed.ReadContentFromXML(feedPath))
                return new ResponseDataObject(false, "The odds feed can't be read");
            iteration++;
            DateTime now = DateTime.UtcNow;
            List<DropItem> drops = new List<DropItem>();
            foreach (Event ev in feed.events ?? new List<Event>())
            {
                ev.removeDuplicatedPeriods();
                foreach (period p in ev.periods ?? new period[0])
                {
                    if (p.moneyline == null)
                        continue;
                    // {home, draw, visiting}: the columns 1, X and 2.
                    double[] odds = { Odd(p.moneyline.moneyline_home), Odd(p.moneyline.moneyline_draw), Odd(p.moneyline.moneyline_visiting) };
                    string key = ev.gamenumber + "/" + p.period_number;
                    Line line;
                    if (!lines.TryGetValue(key, out line))
                    {
                        line = new Line { id = lines.Count, firstOdds = odds, lastOdds = odds };
                        line.history.Add(new DropIemHistoryEntry(LogTool.getTimeStamp(), odds) { timeStamp = now, isStartOdd = true });
                        lines.Add(key, line);
                    }
                    else if (!odds.SequenceEqual(line.lastOdds))
                    {
                        // Newest first: HistoryOdds walks the list from its end, so the chart starts at the start odds.
                        double[] changed = odds.Select((odd, side) => odd == line.lastOdds[side] ? DropIemHistoryEntry.noChangeValue : odd).ToArray();
                        line.history.Insert(0, new DropIemHistoryEntry(LogTool.getTimeStamp(), changed) { timeStamp = now });
                    }
                    // The side that fell the most gives the percent; the odds range looks at its new odd.
                    Func<int, double> fall = side => (line.firstOdds[side] - odds[side]) / line.firstOdds[side] * 100;
                    int fallen = Enumerable.Range(0, 3).Where(side => line.firstOdds[side] > 0 && odds[side] > 0)
                        .OrderByDescending(fall).DefaultIfEmpty(-1).First();
                    double percent = fallen < 0 ? 0 : fall(fallen);
                    string trend = percent > line.lastPercent ? "+" : percent < line.lastPercent ? "-" : "";
                    line.lastOdds = odds;
                    line.lastPercent = percent;
                    if (fallen < 0 || percent < settings.prop_MINIMUM_DROPP_PERCENT || !Wanted(settings, ev.sporttype, odds[fallen]))
                        continue;
                    if (line.firstSent == null)
                    {
                        line.firstSent = now;
                        trend = "";
                    }
                    DateTime eventTime = DateTime.Parse(ev.event_datetimeGMT, CultureInfo.InvariantCulture, DateTimeStyles.AssumeUniversal | DateTimeStyles.AdjustToUniversal);
                    DropItem drop = new DropItem(settings.prop_DROP_LIFE_LENGHT_IN_PERIODS, eventTime, ev.sporttype, ev.league,
                        ev.participants[0].participant_name + " - " + ev.participants[1].participant_name, p.display_period_description,
                        percent, trend, false, line.id, line.firstOdds, odds, false, false, line.history);
                    drop.uniqueIDInWorkingTable = line.id;
                    drop.lifeMinutes = (int)(now - line.firstSent.Value).TotalMinutes;
                    drop.iteration = iteration;
                    drops.Add(drop);
                }
            }
            return new ResponseDataObject(true, drops.Count + " drops") { iteration = iteration, userDisplayList = drops };
        }
    }
}
