/*
 * Appends text to two kinds of dated files. One is a per-day log of actions and exceptions under
 * the app-data logs folder, the other a per-day CSV of match records. Each call creates the folder
 * if it is missing, opens the file in append mode, writes and closes it, so no handle stays open
 * between calls. The record writer adds a header only when it creates the file. It opens the
 * records folder in the shell once per process, tracked by a static flag.
 */
using System;
using System.Linq;
using System.IO;
using System.Windows.Forms;

namespace DroppingOddsMonitor
{
    public static class LogTool
    {
        /// <summary>
        /// Static, so it lasts for the whole process and is set only after the folder is first
        /// opened.
        /// </summary>
        private static bool recordFolderAlreadyOpened;

        public static string getTimeStamp()
        {
            // Digits only, with the year first, so these stamps sort in time order as plain
            // strings.
            return DateTime.Now.ToString("yyyyMMdd_HHmmss");
        }



        /// <summary>
        /// File errors are not caught here and reach the caller.
        /// </summary>
        public static void logAnAction(string message)
        {
            if (!Directory.Exists(Consts.AppData+"\\logs"))
                Directory.CreateDirectory(Consts.AppData+"\\logs");
            // The name changes with the local date, so entries after midnight go to a new file.
            // Append creates the file if it is absent.
            FileStream fs = new FileStream(Consts.AppData + "\\logs\\logs" + DateTime.Now.ToString("yyyyMMdd") + ".txt", FileMode.Append);
            StreamWriter sw = new StreamWriter(fs);
            sw.WriteLine(DateTime.Now.ToLongTimeString() + " : " + message);
            sw.Close();
            fs.Close();
        }
        public static void logAnAction(Exception e)
        {
            logAnAction(e,null);
        }

        public static void logAnAction(Exception e, string message)
        {
            if (!Directory.Exists(Consts.AppData + "\\logs"))
                Directory.CreateDirectory(Consts.AppData + "\\logs");

            // Each part stays empty when missing, so a null exception gives a line with only the
            // timestamps and the message.
            string exceptionMessage = "";
            if(e !=null)
                if (e.Message != null)
                    exceptionMessage = e.Message;
            string innerException = "";
            if (e != null)
                if (e.InnerException != null)
                    innerException = ", " + e.InnerException.ToString();

            string stackTrace = "";
            if (e != null)
                if (e.StackTrace != null)
                    stackTrace = ", " + e.StackTrace;

            // The inner time is UTC while the written prefix uses local time, so each entry
            // carries both. The exception text starts on a new line.
            string wholeMessage = DateTime.UtcNow.ToLongTimeString() + " : " + (message != null ? message : "") + "\n" + exceptionMessage + innerException + stackTrace;
            FileStream fs = new FileStream(Consts.AppData +"\\logs\\logs" + DateTime.Now.ToString("yyyyMMdd") + ".txt", FileMode.Append);
            StreamWriter sw = new StreamWriter(fs);
            sw.WriteLine(DateTime.Now.ToLongTimeString() + " : " + wholeMessage);
            sw.Close();
            fs.Close();

        }

        public static void addMatchToDailyLog(string matchDesc)
        {
            try
            {
                bool fileExists = false;
                if (!Directory.Exists(Consts.recordsDir))
                    Directory.CreateDirectory(Consts.recordsDir);
                string dailyRecordFilePath = Consts.recordsDir+"\\record_for_" + DateTime.Now.ToString("yyyy_MM_dd") + ".csv";
                // Checked before opening because append mode creates the file, after which it
                // would always exist and the header would never be written.
                if (File.Exists(dailyRecordFilePath))
                    fileExists = true;
                FileStream fs = new FileStream(dailyRecordFilePath, FileMode.Append);
                StreamWriter sw = new StreamWriter(fs);
                if (!fileExists)
                    sw.WriteLine(DropItem.headerForRecords);
                sw.WriteLine(matchDesc);
                sw.Close();
                fs.Close();
                if (!recordFolderAlreadyOpened)
                {
                    System.Diagnostics.ProcessStartInfo psi = new System.Diagnostics.ProcessStartInfo()
                    {
                        FileName = Consts.recordsDir,
                        UseShellExecute = true,
                        Verb = "open"
                    };
                    System.Diagnostics.Process.Start(psi);
                    recordFolderAlreadyOpened = true;
                }

            }
            catch (Exception ex)
            {
                // Also catches failures to create the folder or to open it in the shell, not only
                // a locked file.
                MessageBox.Show("Make sure record file is NOT open. \nClose the file and try again.\n\nDetails: " + ex.Message,
                    "Save to records problem", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }


    }
}
