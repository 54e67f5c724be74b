/*
 * Small shared helpers: lenient decimal parsing and a combined save of the application settings
 * and their XML copy.
 */
using System;
using DroppingOddsMonitor;
using ZedGraph;
using System.Media;
using System.Windows.Forms;
using System.Linq.Expressions;
using System.Net.Cache;
using System.Net.Mail;
using Newtonsoft.Json;

namespace DroppingOddsMonitor
{
    public static class helper
    {
        /// <summary>
        /// Turns both '.' and ',' into the current culture's decimal separator before parsing, so
        /// "1.85" and "1,85" both give 1.85. It returns a boxed double, or null after logging on
        /// any failure, including null input.
        /// </summary>
        public static object convertStringToDouble(String stringValue)
        {
            try
            {
                String tmp = stringValue.Replace(".", System.Globalization.NumberFormatInfo.CurrentInfo.NumberDecimalSeparator);
                tmp = tmp.Replace(",", System.Globalization.NumberFormatInfo.CurrentInfo.NumberDecimalSeparator);

                return double.Parse(tmp);
            }
            catch (Exception Exc)
            {
                LogTool.logAnAction("convertStringToDouble: " + stringValue + " " + Exc.Message);
                return null;
            }
        }
        internal static void SaveSettingsAndGlobalData()
        {
            Properties.Settings.Default.Save();
            GlobalData.SaveSettingsToXML();
        }
    }
}
