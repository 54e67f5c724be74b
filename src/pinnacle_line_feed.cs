/*
 * Loads a line-feed XML file into this object. XmlSerializer builds a separate pinnacle_line_feed
 * with its events, periods and participants, and ReadContentFromXML copies its fields across. It
 * returns true on success, and false after logging when the file is missing or reading fails.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Xml;

namespace DroppingOddsMonitor
{
    public class pinnacle_line_feed
    {
        public DateTime creationTime;
        public string PinnacleFeedTime;
        public string lastContest;
        public string lastGame;
        public string contest_maximum;
        public string contestantnum;
        public string description;
        public List<Event> events;

        public pinnacle_line_feed()
        {
            // Set in UTC at construction. ReadContentFromXML does not overwrite it, so it records
            // when this object was created rather than the feed's time.
            creationTime = DateTime.UtcNow;
        }

        public bool ReadContentFromXML(string filepath1)
        {
            // This instance only holds the result; Deserialize replaces it when it succeeds.
            var pLinefeed = new pinnacle_line_feed();

            if (File.Exists(filepath1))
            {
                try
                {
                    using (TextReader reader = new StreamReader(filepath1,Encoding.UTF8))
                    {
                        System.Xml.Serialization.XmlSerializer xmlSerializer = new System.Xml.Serialization.XmlSerializer(typeof(pinnacle_line_feed));
                        pLinefeed = ((pinnacle_line_feed)(xmlSerializer.Deserialize(reader)));
                        this.PinnacleFeedTime = pLinefeed.PinnacleFeedTime;
                        this.lastContest = pLinefeed.lastContest;
                        this.lastGame = pLinefeed.lastGame;
                        this.contest_maximum = pLinefeed.contest_maximum;
                        this.contestantnum = pLinefeed.contestantnum;
                        this.description = pLinefeed.description;
                        this.events = pLinefeed.events;
                    }
                }
                catch (Exception ex)
                {

                    // The logged text joins the inner exception, the stack trace and the message,
                    // in that order.
                    string exceptionInfo = "";
                    if (ex.InnerException != null)
                        exceptionInfo += "###INNER EX: " + ex.InnerException;
                    if (ex.StackTrace != null)
                        exceptionInfo += "\n" + " ###StackTrace: " + ex.StackTrace;
                    exceptionInfo += "\n" + " ### Message: " + ex.Message;
                    LogTool.logAnAction("Error in ReadContentFromXML. Exception info: " + exceptionInfo);
                    
                    return false;
                }

                return true;
            }

            LogTool.logAnAction("pinnacle Feed file not found");
            return false;
        }
    }
}
