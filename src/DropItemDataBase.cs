/*
 * Holds every known drop in workingList and rebuilds displayedBindingList, the subset shown, from
 * it on demand. Hidden and pinned state are kept as lists of each drop's uniqueIDInWorkingTable.
 * The pinned list is toggled by id and pushed onto the drops with SetConstatntDisplayList.
 * ReloadDisplayListFromWorkingList applies the hidden ids, the settings filters and a text search,
 * and the alert, contra-bet and balloon methods then scan only the displayed list. Generic helpers
 * read and write any object as UTF-8 XML.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Text;
using System.Xml.Serialization;

namespace DroppingOddsMonitor
{
    public partial class DropItemDataBase
    {
        public List<DropItem> workingList;
        public List<int> hiddenItems;
        public List<int> constantDisplayList;
        /// <summary>
        /// A BindingList raises change notifications on Clear and Add; the alert and balloon
        /// methods read this list, so it must be reloaded first.
        /// </summary>
        public BindingList<DropItem> displayedBindingList;
        const string demoString = "Upgrade to FULL version <click here>";
        public int currIteration;
        public int prevIteration;

        public DropItemDataBase()
        {
            displayedBindingList = new BindingList<DropItem>();
            workingList = new List<DropItem>();
            hiddenItems = new List<int>();
            constantDisplayList = new List<int>();
          }

        /// <summary>
        /// True when any displayed, unpinned drop that is not trending down is either new
        /// (lifeMinutes 0) or trending up, and has percent &gt;= limit; with a limit of 10, a new
        /// unpinned 12% drop gives true.
        /// </summary>
        public bool isCondMetToPlayAlert(double limit)
        {
            for (int i = 0; i < displayedBindingList.Count; i++)
            {
                // trend is checked for null first because Trend would throw on it.
                if (displayedBindingList[i].trend != null && displayedBindingList[i].Trend.Equals(Consts.trendDown))
                    continue;
                if (((displayedBindingList[i].lifeMinutes==0
                    || (displayedBindingList[i].trend != null && displayedBindingList[i].Trend.Equals(Consts.trendUp)))
                    && displayedBindingList[i].percent >= limit) && !displayedBindingList[i].constantDisplay)
                        return true;
            }

            return false;
        }

        public string GetConstatntDisplayList()
        {
            string constantDropsList = "";
            foreach (int j in constantDisplayList)
            {
                // Each id is followed by a semicolon, so ids 3 and 7 give "3;7;".
                constantDropsList += j.ToString() + ";";

            }
            return constantDropsList;
        }

        /// <summary>
        /// Only sets constantDisplay to true on drops whose id is listed; drops already pinned but
        /// no longer listed keep their flag.
        /// </summary>
        public void SetConstatntDisplayList()
        {
            foreach (int j in constantDisplayList)
            {
                for (int i = 0; i < workingList.Count; i++)
                    if (workingList[i].uniqueIDInWorkingTable == j)
                    {
                        workingList[i].constantDisplay = true;
                    }
            }
        }

        /// <summary>
        /// Returns the first position holding that id, or -1 when no drop has it.
        /// </summary>
        public int getRealIndexInWorkingTableByID(int id)
        {
            for (int i = 0; i < workingList.Count; i++)
            {
                if (workingList[i].UniqueIDInWorkingTable == id)
                    return i;

            }


            return -1;
        }


        /// <summary>
        /// True when a pinned, displayed drop is trending down and its percent is below the
        /// CONTRA_PERCENT setting.
        /// </summary>
        public bool isNeedToContraBet()
        {
            for (int i = 0; i < displayedBindingList.Count; i++)
            {
                if (displayedBindingList[i].ConstantDisplay && displayedBindingList[i].trend != null && displayedBindingList[i].Trend.Equals(Consts.trendDown) && displayedBindingList[i].percent < Properties.Settings.Default.CONTRA_PERCENT)
                    return true;

            }

            return false;
        }

        public bool IsDropOnHiddenList(int idx)
        {
            foreach (int j in hiddenItems)
            {
                if (j == idx)
                    return true;
            }
            return false;
        }


        public void ReloadDisplayListFromWorkingList(string text)
        {
            // The list is rebuilt from scratch, so the displayed order follows workingList.
            displayedBindingList.Clear();
            for (int i = 0; i < workingList.Count; i++)
            {
                if (IsDropOnHiddenList(workingList[i].uniqueIDInWorkingTable))
                    continue;

                // Because && binds tighter than ||, a pinned drop skips the three filters but
                // still obeys the hidden list and the search text; text must not be null, and ""
                // adds every drop that got this far.
                if (workingList[i].passesThroughLeageListFilter() && workingList[i].passesThroughBetTypeFilter()
                    && workingList[i].passesThroughTeamsFilter() || workingList[i].constantDisplay)
                    if (text.Equals(""))
                        displayedBindingList.Add(workingList[i]);
                    else if (workingList[i].EventSummary.ToLower().Contains(text.ToLower()))
                        displayedBindingList.Add(workingList[i]);
            }
        }

        /// <summary>
        /// Toggles the id: one already present is removed (first occurrence only), otherwise it is
        /// appended; the drop's own constantDisplay flag is not changed here.
        /// </summary>
        public void AddOrRemoveConstantDisplayItem(int idInWorkingTable)
        {
            for (int i = 0; i < constantDisplayList.Count; i++)
            {
                if (constantDisplayList[i] == idInWorkingTable)
                {
                    constantDisplayList.RemoveAt(i);
                    return;
                }
            }
            constantDisplayList.Add(idInWorkingTable);
        }

        public bool IsDropSelectedAsConstant(int idInWorkingTable)
        {
            for (int i = 0; i < constantDisplayList.Count; i++)
            {
                if (constantDisplayList[i] == idInWorkingTable)
                {
                    return true;
                }
            }

            return false;
        }

        public string getBaloonString()
        {
            string wszystkiStringiDropow = string.Empty;
            for (int i = 0; i < displayedBindingList.Count; i++)
            {
                // The first enabled balloon setting wins; modes 2 and 3 keep drops strictly above
                // their threshold or pinned, and with no mode enabled the result is empty.
                if (Properties.Settings.Default.BALOON1)
                    wszystkiStringiDropow += displayedBindingList[i].getBaloonString();
                else if (Properties.Settings.Default.BALOON2)
                {
                    if (displayedBindingList[i].percent > Properties.Settings.Default.MINIMUM_DROP_ALERT2 || displayedBindingList[i].constantDisplay)
                        wszystkiStringiDropow += displayedBindingList[i].getBaloonString();
                }
                else if (Properties.Settings.Default.BALOON3)
                {
                    if (displayedBindingList[i].percent > Properties.Settings.Default.MINIMUM_DROP_ALERT3 || displayedBindingList[i].constantDisplay)
                        wszystkiStringiDropow += displayedBindingList[i].getBaloonString();
                }
            }
            return wszystkiStringiDropow;
        }

        public static T ReadFromXML<T>(string path)
        {
            // A missing file or any deserialization error yields default(T), which is null for
            // reference types; errors while opening an existing file occur outside the try and
            // reach the caller.
            if (System.IO.File.Exists(path))
            {
                using (TextReader reader = new StreamReader(path, Encoding.UTF8))
                {
                    try
                    {
                        XmlSerializer serial = new XmlSerializer(typeof(T));
                        return (T)serial.Deserialize(reader);
                    }
                    catch (Exception e)
                    {
                        LogTool.logAnAction("Error on reading object, log: " + e.Message);
                        return default(T);
                    }
                }
            }
            else
                return default(T);
        }

        public bool SaveToXML<T>(T obj, string path)
        {
            try
            {
                // Passing false for append overwrites any existing file; any failure is logged and
                // reported as false.
                using (TextWriter writer = new StreamWriter(path, false, Encoding.UTF8))
                {
                    XmlSerializer ser = new XmlSerializer(typeof(T));
                    ser.Serialize(writer, obj);
                    writer.Close();
                }
                return true;
            }
            catch (Exception e)
            {
                LogTool.logAnAction("Error on saving object " + obj.ToString() +", log: " + e.Message);
                return false;
            }
        }

        public string getWorkingListStringForAdmin(string team)
        {
            string temp = "";

            int i = 1;
            foreach (DropItem d in workingList)
            {
                // Case-sensitive substring match on the padded team text; an empty team string
                // lists every drop, numbered from 1.
                if (d.Teams.Contains(team))
                {
                    temp += "\n" + i + ". " + d.GetDropItemDetailsString;
                    i++;
                }
            }
            return temp;
        }

        public void SetLocalTimeForEachDrop()
        {
            foreach (DropItem droper in workingList)
                droper.setEventLocalTime();
        }

    }
}
