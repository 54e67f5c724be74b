using System;
using System.Net.Sockets;
using System.IO;

using System.ComponentModel;
using System.Collections.Generic;
using System.Text;

using System.Xml.Serialization;
using Newtonsoft.Json;

using System.Security.Cryptography;

namespace DroppingOddsMonitor
{
    /// <summary>
    /// Holds every known drop in workingList and the filtered view in displayedBindingList;
    /// hiddenItems and constantDisplayList store uniqueIDInWorkingTable values, not list indexes.
    /// </summary>
    public class DropItemDataBase
    {
        public List<DropItem> workingList;
        public List<int> hiddenItems;
        public List<int> constantDisplayList;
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
        /// An entry triggers the alert when it is not falling, is new or rising, reaches the limit,
        /// and is not pinned by constantDisplay.
        /// </summary>
        public bool isCondMetToPlayAlert(double limit)
        {
            for (int i = 0; i < this.displayedBindingList.Count; i++)
            {
                if (this.displayedBindingList[i].trend != null)
                {
                    if (this.displayedBindingList[i].Trend.Equals('⇩'))
                    {
                        continue;
                    }
                }

                // Once an entry has aged, only an explicit upward trend can raise the alert again.
                if (this.displayedBindingList[i].lifeMinutes != 0)
                {
                    if (this.displayedBindingList[i].trend == null)
                    {
                        continue;
                    }

                    if (!this.displayedBindingList[i].Trend.Equals('⇧'))
                    {
                        continue;
                    }
                }

                if (this.displayedBindingList[i].percent >= limit)
                {
                    if (!this.displayedBindingList[i].constantDisplay)
                        return true;
                }
            }

            return false;
        }

        public string GetConstatntDisplayList()
        {
            String str = "";
            foreach (int cd in constantDisplayList)
            {
                str = str + cd.ToString() + ";";
            }

            return str;
        }

        /// <summary>
        /// Only sets flags to true; entries removed from the ID list keep their old flag.
        /// </summary>
        public void SetConstatntDisplayList()
        {
            foreach (int id in constantDisplayList)
            {
                for (int i = 0; i < this.workingList.Count; i++)
                {
                    if (this.workingList[i].uniqueIDInWorkingTable == id)
                    {
                        this.workingList[i].constantDisplay = true;
                    }
                }
            }
        }

        public int getRealIndexInWorkingTableByID(int id)
        {
            for (int i = 0; i < this.workingList.Count; i++)
            {
                if (this.workingList[i].UniqueIDInWorkingTable == id)
                {
                    return i;
                }
            }

            return -1;
        }

        /// <summary>
        /// Looks only at pinned entries whose odds are falling and whose drop has shrunk below
        /// CONTRA_PERCENT.
        /// </summary>
        public bool isNeedToContraBet()
        {
            for (int i = 0; i < this.displayedBindingList.Count; i++)
            {
                if (this.displayedBindingList[i].ConstantDisplay)
                {
                    if (this.displayedBindingList[i].Trend.Equals('⇩'))
                    {
                        if (this.displayedBindingList[i].percent < Properties.Settings.Default.CONTRA_PERCENT)
                        {
                            return true;
                        }
                    }
                }
            }
            return false;
        }

        public bool IsDropOnHiddenList(int idx)
        {
            foreach (int id in this.hiddenItems)
            {
                if (id == idx)
                {
                    return true;
                }
            }
            return false;
        }

        public void ReloadDisplayListFromWorkingList(string text)
        {
            this.displayedBindingList.Clear();
            for (int i = 0; i < this.workingList.Count; i++)
            {
                bool has_unique = false;
                foreach (int unid in this.hiddenItems)
                {
                    if (this.workingList[i].uniqueIDInWorkingTable == unid)
                    {
                        has_unique = true;
                        break;
                    }
                }


                // constantDisplay overrides the three filters but not the hidden list, since
                // has_unique is tested outside the parentheses.
                if (!has_unique && (this.workingList[i].passesThroughLeageListFilter()
                    && this.workingList[i].passesThroughBetTypeFilter()
                    && this.workingList[i].passesThroughTeamsFilter()
                    || this.workingList[i].constantDisplay))
                {
                    // A non-empty search text then narrows further by case-insensitive match on
                    // EventSummary.
                    if (text.Equals(""))
                    {
                        this.displayedBindingList.Add(this.workingList[i]);
                    }
                    else
                    {
                        if (this.workingList[i].EventSummary.ToLower().Contains(text.ToLower()))
                        {
                            this.displayedBindingList.Add(this.workingList[i]);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns the smallest non-negative ID not in use, so IDs of removed entries get reused;
        /// cost grows with the square of the list size.
        /// </summary>
        public int getUniqueID()
        {
            int id = 0;
            bool last_found = false;
            while (!last_found)
            {
                bool try_next = false;
                for (int i = 0; i < this.workingList.Count; i++)
                {
                    if (id == workingList[i].UniqueIDInWorkingTable)
                    {
                        try_next = true;
                        break;
                    }
                }

                if (try_next)
                {
                    id++;
                    continue;
                }
                else
                {
                    last_found = true;
                    break;
                }
            }
            return id;
        }

        /// <summary>
        /// Toggles: removes the ID if present, otherwise adds it, so calling twice restores the
        /// original state.
        /// </summary>
        public void AddOrRemoveConstantDisplayItem(int idInWorkingTable)
        {
            for (int i = 0; i < this.constantDisplayList.Count; i++)
            {
                if (this.constantDisplayList[i] == idInWorkingTable)
                {
                    this.constantDisplayList.RemoveAt(i);
                    return;
                }
            }

            this.constantDisplayList.Add(idInWorkingTable);
        }

        public bool IsDropSelectedAsConstant(int idInWorkingTable)
        {
            for (int i = 0; i < this.constantDisplayList.Count; i++)
            {
                if (this.constantDisplayList[i] == idInWorkingTable)
                {
                    return true;
                }
            }

            return false;
        }

        public string getBaloonString()
        {
            string buffer = string.Empty;
            for (int i = 0; i < this.displayedBindingList.Count; ++i)
            {
                // The BALOON settings are checked in order and only the first one set applies; the
                // pinned-item override holds for modes 2 and 3.
                if (Properties.Settings.Default.BALOON1)
                {
                    buffer += this.displayedBindingList[i].getBaloonString();
                }
                else if (Properties.Settings.Default.BALOON2)
                {
                    if (this.displayedBindingList[i].percent > Properties.Settings.Default.MINIMUM_DROP_ALERT2 || this.displayedBindingList[i].constantDisplay)
                    {
                        buffer += this.displayedBindingList[i].getBaloonString();
                    }
                }
                else if (Properties.Settings.Default.BALOON3)
                {
                    if (this.displayedBindingList[i].percent > Properties.Settings.Default.MINIMUM_DROP_ALERT3 || this.displayedBindingList[i].constantDisplay)
                    {
                        buffer += this.displayedBindingList[i].getBaloonString();
                    }
                }
            }
            return buffer;
        }

        /// <summary>
        /// Returns default(T) both for a missing file and for a parse failure, so callers cannot
        /// tell the two apart.
        /// </summary>
        public static T ReadFromXML<T>(string path)
        {
            if (File.Exists(path))
            {
                using (TextReader textReader = new StreamReader(path, System.Text.Encoding.UTF8))
                {
                    try
                    {
                        XmlSerializer deserializer = new XmlSerializer(typeof(T));
                        return (T)deserializer.Deserialize(textReader);
                    }
                    catch (Exception ex)
                    {

                        LogTool.logAnAction("Error on reading object, log: " + ex.Message);
                        return default(T);
                    }
                }
            }
            else
            {
                return default(T);
            }
        }

        public bool SaveToXML<T>(T obj, string path)
        {
            try
            {
                using (TextWriter textWriter = new StreamWriter(path, false, System.Text.Encoding.UTF8))
                {

                    XmlSerializer serializer = new XmlSerializer(typeof(T));
                    serializer.Serialize(textWriter, obj);
                    textWriter.Close();
                }
                return true;
            }
            catch (Exception ex)
            {

                // obj.ToString() throws inside the catch if obj is null.
                LogTool.logAnAction("Error on saving object " + obj.ToString() + ", log: " + ex.Message);
                return false;
            }

        }


        /*-------------------ADMIN--------*/
        public string getWorkingListStringForAdmin(string team)
        {
            string buffer = "";
            int idx = 1;
            foreach (DropItem drop in this.workingList)
            {
                if (drop.Teams.Contains(team))
                {
                    buffer += "\n" + idx + ". " + drop.GetDropItemDetailsString;
                    idx++;
                }
            }

            return buffer;
        }

        public void SetLocalTimeForEachDrop()
        {
            foreach (DropItem drop in this.workingList)
            {
                drop.setEventLocalTime();
            }
        }
    }
}
