/*
 * Writes diagnostic lines to a per-day log file under the application data folder and appends
 * match records to a per-day CSV file, opening the records folder in the shell after the first
 * successful record write of the process. Log and record files are reopened in append mode for
 * each call, and each call creates its folder if it is missing.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace DroppingOddsMonitor
{
    public static class LogTool
    {

        /// <summary>
        /// Stays false until a record write opens the folder, then keeps later writes from opening
        /// it again for the rest of the process.
        /// </summary>
        private static bool recordFolderAlreadyOpened;

        public static string getTimeStamp()
        {
            DateTime localTime2 = DateTime.Now;
            // Local time in sortable form, for example 14:05:09 becomes the 140509 part after the
            // underscore.
            return localTime2.ToString("yyyyMMdd_HHmmss");
        }

        public static void logAnAction(string message)
        {
            if (!Directory.Exists(Consts.AppData + "\\logs"))
                Directory.CreateDirectory(Consts.AppData + "\\logs");
            // The file name carries the local yyyyMMdd date, so entries roll into a new file when
            // the local day changes; write errors are not caught here.
            FileStream fs = new FileStream(Consts.AppData + "\\logs\\logs" + DateTime.Now.ToString("yyyyMMdd") + ".txt", FileMode.Append);
            StreamWriter sw = new StreamWriter(fs);
            sw.WriteLine(DateTime.Now.ToLongTimeString() + " : " + message);
            sw.Close();
            fs.Close();
        }

        public static void logAnAction(Exception e)
        {
            logAnAction(e, null);
        }

        public static void logAnAction(Exception e, string message)
        {
            if (!Directory.Exists(Consts.AppData + "\\logs"))
                Directory.CreateDirectory(Consts.AppData + "\\logs");
            // Each part stays empty when the exception or that member is null, so a null exception
            // still logs the message line.
            string selectedExceptionMessage = "";
            if (e != null && e.Message != null)
            {
                selectedExceptionMessage = e.Message.ToString();
            }
            string innerExceptionMessage = "";
            if (e != null && e.InnerException != null)
            {
                innerExceptionMessage = ", " + e.InnerException.ToString();
            }

            string stackTrace = "";
            if (e != null && e.StackTrace != null)
            {
                stackTrace = ", " + e.StackTrace.ToString();
            }
            string log = DateTime.UtcNow.ToLongTimeString() + " : " + (message != null ? message : "") + "\n"
                + selectedExceptionMessage + innerExceptionMessage + stackTrace;
            FileStream fs = new FileStream(Consts.AppData + "\\logs\\logs" + DateTime.Now.ToString("yyyyMMdd") + ".txt", FileMode.Append);
            StreamWriter sw = new StreamWriter(fs);
            sw.WriteLine(DateTime.Now.ToLongTimeString() + " : " + log);
            sw.Close();
            fs.Close();
        }

        public static void addMatchToDailyLog(string matchDesc)
        {
            try
            {
                bool fileExist = false;
                if (!Directory.Exists(Consts.recordsDir))
                    Directory.CreateDirectory(Consts.recordsDir);
     
                string fileName = Consts.recordsDir + @"\" + "record_for_" + DateTime.Now.ToString("yyyy_MM_dd") + ".csv";
                // Checked before opening, because opening in append mode creates the file and the
                // header must go only into a new file.
                if (File.Exists(fileName))
                    fileExist = true;

                // create a writer and open the file
                FileStream fs = new FileStream(fileName, FileMode.Append);
                StreamWriter m_WriterForGambleRec = new StreamWriter(fs);
                if (!fileExist)
                    m_WriterForGambleRec.WriteLine(DropItem.headerForRecords);
                m_WriterForGambleRec.WriteLine(matchDesc);
                m_WriterForGambleRec.Close();
                fs.Close();

                if (!recordFolderAlreadyOpened)
                {
                    System.Diagnostics.ProcessStartInfo pr = new System.Diagnostics.ProcessStartInfo()
                    {
                        FileName = Consts.recordsDir,
                        UseShellExecute = true,
                        Verb = "open"
                    };
                    System.Diagnostics.Process.Start(pr);
                    recordFolderAlreadyOpened = true;
                }

            }
            catch (Exception e) {
                // Any failure, such as the file being locked by another program, is reported to
                // the user instead of thrown.
                MessageBox.Show( "Make sure record file is NOT open. \nClose the file and try again.\n\nDetails: " + e.Message,
                    "Save to records problem",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
            }
        }


    }
}
