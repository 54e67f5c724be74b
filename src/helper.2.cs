/*
 * Shared utilities: a tolerant string-to-double conversion, and a save of the settings store plus
 * its XML copy.
 */
using System;
using System.Windows.Forms;

namespace DroppingOddsMonitor
{
    public static class helper
    {
        /// <summary>
        /// Both '.' and ',' become the current culture's decimal separator, so "1,85" and "1.85"
        /// each parse as 1.85, while "1,234.5" fails. Any failure, including null input, returns
        /// null.
        /// </summary>
        public static Object convertStringToDouble(string stringValue)
        {
            try
            {
                return (Double.Parse(stringValue.Replace(".", System.Globalization.NumberFormatInfo.CurrentInfo.NumberDecimalSeparator).Replace(",", System.Globalization.NumberFormatInfo.CurrentInfo.NumberDecimalSeparator)));

            }
            catch (Exception ex)
            {
                
                LogTool.logAnAction("convertStringToDouble: " + stringValue + " " + ex.Message);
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
