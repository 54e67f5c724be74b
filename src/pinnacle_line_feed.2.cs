using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Serialization;


namespace DroppingOddsMonitor
{
    /// <summary> This class represents the outer root (main) element of the pinnacle_line_feed.xml file.
    /// <seealso cref="Event"/>
    /// </summary>
    public class pinnacle_line_feed
    {
        /// <summary>
        /// This fileld represents the local UTC time when the last feed structure was created (It is not included in the xml and doesn't represent the pinnacle time).
        /// </summary>
        public DateTime creationTime;
        /// <summary>
        /// corresponds with the PinnacleFeedTime element value under the xml file.
        /// </summary>
        public string PinnacleFeedTime;
        /// <summary>
        /// corresponds with the lastContest element value under the xml file.
        /// </summary>
        public string lastContest;
        /// <summary>
        /// corresponds with the lastGame element value under the xml file.
        /// </summary>
        public string lastGame;
        /// <summary>
        /// corresponds with the contest_maximum element value under the xml file.
        /// </summary>
        public string contest_maximum;
        /// <summary>
        /// corresponds with the contestantnum element value under the xml file.
        /// </summary>
        public string contestantnum;
        /// <summary>
        /// corresponds with the description element value under the xml file.
        /// </summary>
        public string description;
        /// <summary>
        /// corresponds with the Event element value under the xml file.
        /// </summary>
        public List<Event> events;
       
        /// <summary>
        /// Empty constructor. (creationTime field initialized)
        /// for serialzing purposes
        /// </summary>
        public pinnacle_line_feed()
        {
            // This runs for every instance, including the one XmlSerializer builds while reading.
            // That value is never copied over, so a reader keeps its own creation time.
            creationTime = DateTime.UtcNow;
        }

        /// <summary>
        /// This method retrieves and desirializes the Pinnacle feed from the local xml file that is stored on a disk.
        /// </summary>
        /// <param name="filepath1">path to xml file.</param>
        /// <returns>true if the process succeeded.</returns>
        public bool ReadContentFromXML(string filepath1)
        {
            // This is a temporary. Its fields are copied into this instance rather than replacing
            // it.
            pinnacle_line_feed feed = new pinnacle_line_feed();

            // A missing file is logged and returns false, leaving all fields as they were.
            if (File.Exists(filepath1))

            {
                try
                {
                    //get the cached content
                    using (TextReader read = new StreamReader(filepath1, Encoding.UTF8))
                    using (XmlReader xmlReader = XmlReader.Create(read, new XmlReaderSettings { DtdProcessing = DtdProcessing.Ignore, XmlResolver = null }))
                    {
                        //create an instance of the System.Xml.Serialization.XmlSerializer class, and tell the desirializer the root element.
                        XmlSerializer desirializer = new XmlSerializer(typeof(pinnacle_line_feed));
                        //deserialize xml string (cast the result to type pinnacle_line_feed)
                        feed = (pinnacle_line_feed)desirializer.Deserialize(xmlReader);
                        // The copy runs only after Deserialize succeeds, so a failed read leaves
                        // the previous values in place.
                        this.PinnacleFeedTime = feed.PinnacleFeedTime;
                        this.lastContest = feed.lastContest;
                        this.lastGame = feed.lastGame;
                        this.contest_maximum = feed.contest_maximum;
                        this.contestantnum = feed.contestantnum;
                        this.description = feed.description;
                        this.events = feed.events;
                    }
                }
                catch (Exception ex)
                {
                    // XmlSerializer reports parse errors as an exception whose inner exception
                    // carries the detail, so the inner exception is logged first.
                    string message = "";
                    if (ex.InnerException != null)
                        message += "###INNER EX: " + ex.InnerException;

                    if (ex.StackTrace != null)
                        message += "\n ###StackTrace: " + ex.StackTrace;

                    message += "\n ### Message: " + ex.Message;                    

                    LogTool.logAnAction("Error in ReadContentFromXML. Exception info: " + message);
                    // Errors are logged and turned into a false result rather than thrown.
                    return false;
                }
                return true;
            }

            LogTool.logAnAction("pinnacle Feed file not found");
            return false;
        }
    }
}
