/*
 * Picks the smallest non-negative ID that no item in workingList holds. The loop starts at 0,
 * scans the whole list for a clash, and steps the candidate by one after each clash; e.g. held IDs
 * {0, 1, 3} give 2, and an empty list gives 0.
 */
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
    public partial class DropItemDataBase
    {
        public int getUniqueID()
        {
            int id = 0;
            bool last_found = false;
            while (!last_found)
            {
                bool try_next = false;
                // The full scan runs for each candidate, so cost grows with list size times the
                // number of taken IDs.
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
    }
}
