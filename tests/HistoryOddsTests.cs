/*
 * Checks HistoryOdds built from a history list given newest first.
 */
using System;
using System.Collections.Generic;
using Xunit;

namespace DroppingOddsMonitor.Tests
{
    public class HistoryOddsTests
    {
        [Fact]
        public void Arrays_RunFromTheLastEntryAndLabelTheDayWhenDaysDiffer()
        {
            DateTime start = new DateTime(2030, 1, 1, 10, 0, 0, DateTimeKind.Local);
            List<DropIemHistoryEntry> history = new List<DropIemHistoryEntry> {
                new DropIemHistoryEntry("b", new[] { 1.9, 0, 0 }) { timeStamp = start.AddHours(1) },
                new DropIemHistoryEntry("a", new[] { 2.1, 3.3, 3.4 }) { timeStamp = start, isStartOdd = true } };
            HistoryOdds historyOdds = new HistoryOdds(history);

            // The arrays run from the last entry, the starting odd, to the first. The draw given
            // as 0 reads back as noChangeValue.
            Assert.Equal(new[] { 2.1, 1.9 }, historyOdds.getOddsArray(0));
            Assert.Equal(new[] { 3.3, DropIemHistoryEntry.noChangeValue }, historyOdds.getOddsArray(1));
            // Labels read "start" and then the hour.
            Assert.Equal(new[] { "start", "11:00" }, historyOdds.getTimeArray());

            // Once the entries fall on different days, later labels carry the day as well. The
            // labels follow a timestamp that was changed after HistoryOdds was built.
            history[0].timeStamp = start.AddDays(1);
            Assert.Equal(new[] { "start", start.AddDays(1).ToString("ddMMM_HH:mm") }, historyOdds.getTimeArray());
        }
    }
}
