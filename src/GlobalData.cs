/*
 * Mirrors the user's preferences between the application's Settings.Default store and a
 * settings.xml file in the application-data folder, using the static UserSettings instance as the
 * serializable go-between. SaveSettingsToXML copies each setting into that instance and writes it
 * out. ReadSettingsFromXML deserializes the file, replaces the instance, copies each value back
 * into Settings.Default and saves it. isSettingRestoreFromXmlGlobalDataNeeded tells a caller
 * whether such a restore is wanted, judging only by the stored login. Both file methods catch
 * every exception and only log it, so callers get no sign of success or failure.
 */
using System;
using System.Text;
using DroppingOddsMonitor;
using System.Xml.Serialization;
using System.IO;
using DroppingOddsMonitor.Properties;
using System.Windows.Forms;

namespace DroppingOddsMonitor
{
    public static class GlobalData
    {
        /// <summary>
        /// Consts.AppData already ends with a backslash, so the file sits directly in that folder.
        /// Nothing here creates the folder, so writing fails, and is only logged, if the folder
        /// does not exist yet.
        /// </summary>
        public static string settingsFilePath = Consts.AppData + "settings.xml";
        /// <summary>
        /// Starts as a new UserSettings with its own defaults. ReadSettingsFromXML swaps in a
        /// different object, so code holding the old reference keeps seeing the old values.
        /// </summary>
        public static UserSettings userSettgs = new UserSettings();

        /// <summary>
        /// Snapshots the in-memory Settings.Default values into userSettgs, then overwrites
        /// settings.xml with them as UTF-8 XML. The field list must stay in step with
        /// ReadSettingsFromXML. A setting copied here but not there is written yet never restored,
        /// and one copied only there is restored from the UserSettings default.
        /// </summary>
        public static void SaveSettingsToXML()
        {
            userSettgs.prop_BALOON1 = Settings.Default.BALOON1;
            userSettgs.prop_BALOON2 = Settings.Default.BALOON2;
            userSettgs.prop_BALOON3 = Settings.Default.BALOON3;
            userSettgs.prop_BALOON4CONTRA = Settings.Default.BALOON4CONTRA;
            userSettgs.prop_CONTRA_PERCENT = Settings.Default.CONTRA_PERCENT;
            userSettgs.prop_DROP_LIFE_LENGHT_IN_PERIODS = Settings.Default.DROP_LIFE_LENGHT_IN_PERIODS;
            userSettgs.prop_Filter_LeaguesList = Settings.Default.Filter_LeaguesList;
            userSettgs.prop_Filter_RadioButtonHour = Settings.Default.Filter_RadioButtonHour;
            userSettgs.prop_Filter_RadioExcludeLeagesOptionEnabled = Settings.Default.Filter_RadioExcludeLeagesOptionEnabled;
            userSettgs.prop_Filter_TimeValue = Settings.Default.Filter_TimeValue;
            userSettgs.prop_Market_AH = Settings.Default.Market_AH;
            userSettgs.prop_Market_Baseball = Settings.Default.Market_Baseball;
            userSettgs.prop_Market_Basket = Settings.Default.Market_Basket;
            userSettgs.prop_Market_Football = Settings.Default.Market_Football;
            userSettgs.prop_Market_Hockey = Settings.Default.Market_Hockey;
            userSettgs.prop_Market_Other = Settings.Default.Market_Other;
            userSettgs.prop_Market_Soccer = Settings.Default.Market_Soccer;
            userSettgs.prop_Market_tenis = Settings.Default.Market_tenis;
            userSettgs.prop_Market_PingPong = Settings.Default.Market_PingPong;
            // The names do not match one to one here (Market_Esports against prop_Market_Esport),
            // as with Password/prop_Passwd and Options_SyncTime/prop_SyncTime below, so a rename
            // must be made on both sides of each pair.
            userSettgs.prop_Market_Esport = Settings.Default.Market_Esports;
            userSettgs.prop_Market_Fights = Settings.Default.Market_Fights;
            userSettgs.prop_Market_UnderOver = Settings.Default.Market_UnderOver;
            userSettgs.prop_MinimizeToTrayOnly = Settings.Default.MinimizeToTrayOnly;
            userSettgs.prop_MINIMUM_DROP_ALERT2 = Settings.Default.MINIMUM_DROP_ALERT2;
            userSettgs.prop_MINIMUM_DROP_ALERT3 = Settings.Default.MINIMUM_DROP_ALERT3;
            userSettgs.prop_MINIMUM_DROPP_PERCENT = Settings.Default.MINIMUM_DROPP_PERCENT;
            userSettgs.prop_PlayContraSound = Settings.Default.PlayContraSound;
            userSettgs.prop_PlayExtraSound2 = Settings.Default.PlayExtraSound2;
            userSettgs.prop_PlayExtraSound3 = Settings.Default.PlayExtraSound3;
            userSettgs.prop_PlaySound1 = Settings.Default.PlaySound1;
            userSettgs.prop_OverallStake = Settings.Default.OverallStake;
            userSettgs.prop_FilterByBetType = Settings.Default.FilterByBetType;
            userSettgs.prop_FilterByLeages = Settings.Default.FilterByLeages;
            userSettgs.prop_Filter_BetTypeList = Settings.Default.Filter_BetTypeList;
            userSettgs.prop_Filter_RadioExcludeByBetTypeOptionEnabled = Settings.Default.Filter_RadioExcludeByBetTypeOptionEnabled;
            userSettgs.prop_HideMatchesStartingAfterGivenTime = Settings.Default.HideMatchesStartingAfterGivenTime;
            userSettgs.prop_Filter_RadioExcludeTeamsOptionEnabled = Settings.Default.Filter_RadioExcludeTeamsOptionEnabled;
            userSettgs.prop_Filter_TeamsList = Settings.Default.Filter_TeamsList;
            userSettgs.prop_FilterByTeams = Settings.Default.FilterByTeams;
            userSettgs.prop_Market_Volleyball = Settings.Default.Market_Volleyball;
            // The login saved here is the value isSettingRestoreFromXmlGlobalDataNeeded inspects
            // to decide whether a restore is needed.
            userSettgs.prop_Login = Settings.Default.Login;
            userSettgs.prop_Passwd = Settings.Default.Password;
            userSettgs.prop_Filter_OddsRangeCheckbox = Settings.Default.Filter_OddsRangeCheckbox;
            userSettgs.prop_Filter_OddsRangeToValue = Settings.Default.Filter_OddsRangeToValue;
            userSettgs.prop_Filter_OddsRangeFromValue = Settings.Default.Filter_OddsRangeFromValue;
            userSettgs.prop_Filter_GroupSimilarLinesCheckbox = Settings.Default.Filter_GroupSimilarLinesCheckbox;
            userSettgs.prop_Market_NormalGames = Settings.Default.Market_NormalGames;
            userSettgs.prop_SyncTime = Settings.Default.Options_SyncTime;
            userSettgs.prop_DefaultBackgroundImage = Settings.Default.DefaultBackgroundImage;

            // Any exception from opening the file or serializing is caught below and only logged,
            // so the method returns normally whether or not settings.xml was written.
            try
            {
                // Otwieranie streamu do zapisu oraz stworzenie serializera XML dla obiektu typu UserSettings
                // using zapewnia prawidłowe zwolnienie zasobów
                using (System.IO.TextWriter writer = new System.IO.StreamWriter(GlobalData.settingsFilePath, false, System.Text.Encoding.UTF8))
                {
                    // XmlSerializer writes only public fields and public read/write properties of
                    // UserSettings, so a new member must be one of these to reach the file.
                    XmlSerializer serializer = new XmlSerializer(typeof(UserSettings));
                    // Zapisywanie obiektu do pliku korzystając ze stworzonego wyżej serializera
                    serializer.Serialize(writer, userSettgs);
                    writer.Close();
                }
            }
            catch (Exception Exc)
            {
                LogTool.logAnAction("error on Save Settings" + Exc.Message);
            	// Target object may not exists due too. invalid format etc..
            }
        }

        // zwraca true jeśli potrzebne jest przywrócenie ustawien z pliku xml
        public static bool isSettingRestoreFromXmlGlobalDataNeeded()
        {
            // The login alone decides. Null or up to two characters (e.g. "ab") returns true and
            // asks for a restore, while "abc" returns false; no other setting is looked at.
            if(Settings.Default.Login != null &&
            Settings.Default.Login.Length > 2 )return false;
       		else return true;

        }

        /// <summary>
        /// Reverse of SaveSettingsToXML: reads settings.xml into a new UserSettings, copies every
        /// value back into Settings.Default and persists them. When the file is missing or fails to
        /// deserialize, Settings.Default keeps its current values and the problem is only logged.
        /// </summary>
        public static void ReadSettingsFromXML()
        {
            if (File.Exists(settingsFilePath))
            {
                try
                {
                    using (TextReader reader = new StreamReader(GlobalData.settingsFilePath, System.Text.Encoding.UTF8))
                    {
                        XmlSerializer deserializer = new XmlSerializer(typeof(UserSettings));
                        // The assignment happens only after Deserialize succeeds, so on a parse
                        // error userSettgs keeps its previous object and none of the copies below
                        // run.
                        userSettgs = (UserSettings)deserializer.Deserialize(reader);
                    }

                    // Elements missing from an older or partial file leave the UserSettings
                    // defaults in place after deserialization, and those defaults then overwrite
                    // the matching Settings.Default values here.
                    Settings.Default.BALOON1 = userSettgs.prop_BALOON1;
                    Settings.Default.BALOON2 = userSettgs.prop_BALOON2;
                    Settings.Default.BALOON3 = userSettgs.prop_BALOON3;
                    Settings.Default.BALOON4CONTRA = userSettgs.prop_BALOON4CONTRA;
                    Settings.Default.CONTRA_PERCENT = userSettgs.prop_CONTRA_PERCENT;
                    Settings.Default.DROP_LIFE_LENGHT_IN_PERIODS = userSettgs.prop_DROP_LIFE_LENGHT_IN_PERIODS;
                    Settings.Default.Filter_LeaguesList = userSettgs.prop_Filter_LeaguesList;
                    Settings.Default.Filter_RadioButtonHour = userSettgs.prop_Filter_RadioButtonHour;
                    Settings.Default.Filter_RadioExcludeLeagesOptionEnabled = userSettgs.prop_Filter_RadioExcludeLeagesOptionEnabled;
                    Settings.Default.Filter_TimeValue = userSettgs.prop_Filter_TimeValue;
                    Settings.Default.Market_AH = userSettgs.prop_Market_AH;
                    Settings.Default.Market_Baseball = userSettgs.prop_Market_Baseball;
                    Settings.Default.Market_Basket = userSettgs.prop_Market_Basket;
                    Settings.Default.Market_Football = userSettgs.prop_Market_Football;
                    Settings.Default.Market_Hockey = userSettgs.prop_Market_Hockey;
                    Settings.Default.Market_Other = userSettgs.prop_Market_Other;
                    Settings.Default.Market_Soccer = userSettgs.prop_Market_Soccer;
                    Settings.Default.Market_tenis = userSettgs.prop_Market_tenis;
                    Settings.Default.Market_UnderOver = userSettgs.prop_Market_UnderOver;
                    Settings.Default.MinimizeToTrayOnly = userSettgs.prop_MinimizeToTrayOnly;
                    Settings.Default.MINIMUM_DROP_ALERT2 = userSettgs.prop_MINIMUM_DROP_ALERT2;
                    Settings.Default.MINIMUM_DROP_ALERT3 = userSettgs.prop_MINIMUM_DROP_ALERT3;
                    Settings.Default.MINIMUM_DROPP_PERCENT = userSettgs.prop_MINIMUM_DROPP_PERCENT;
                    Settings.Default.PlayContraSound = userSettgs.prop_PlayContraSound;
                    Settings.Default.PlayExtraSound2 = userSettgs.prop_PlayExtraSound2;
                    Settings.Default.PlayExtraSound3 = userSettgs.prop_PlayExtraSound3;
                    Settings.Default.PlaySound1 = userSettgs.prop_PlaySound1;
                    Settings.Default.OverallStake = userSettgs.prop_OverallStake;
                    Settings.Default.FilterByBetType = userSettgs.prop_FilterByBetType;
                    Settings.Default.FilterByLeages = userSettgs.prop_FilterByLeages;
                    Settings.Default.Filter_BetTypeList = userSettgs.prop_Filter_BetTypeList;
                    Settings.Default.Filter_RadioExcludeByBetTypeOptionEnabled = userSettgs.prop_Filter_RadioExcludeByBetTypeOptionEnabled;
                    Settings.Default.HideMatchesStartingAfterGivenTime = userSettgs.prop_HideMatchesStartingAfterGivenTime;
                    Settings.Default.Filter_RadioExcludeTeamsOptionEnabled = userSettgs.prop_Filter_RadioExcludeTeamsOptionEnabled;
                    Settings.Default.Filter_TeamsList = userSettgs.prop_Filter_TeamsList;
                    Settings.Default.FilterByTeams = userSettgs.prop_FilterByTeams;
                    Settings.Default.Market_Volleyball = userSettgs.prop_Market_Volleyball;
                    Settings.Default.Market_Esports = userSettgs.prop_Market_Esport;
                    Settings.Default.Market_PingPong = userSettgs.prop_Market_PingPong;
                    Settings.Default.Market_Fights = userSettgs.prop_Market_Fights;
                    // Login is restored here, so after a successful read
                    // isSettingRestoreFromXmlGlobalDataNeeded reflects the login from the file.
                    Settings.Default.Login = userSettgs.prop_Login;
                    Settings.Default.Password = userSettgs.prop_Passwd;
                    Settings.Default.Filter_OddsRangeCheckbox = userSettgs.prop_Filter_OddsRangeCheckbox;
                    Settings.Default.Filter_OddsRangeToValue = userSettgs.prop_Filter_OddsRangeToValue;
                    Settings.Default.Filter_OddsRangeFromValue = userSettgs.prop_Filter_OddsRangeFromValue;
                    Settings.Default.Filter_GroupSimilarLinesCheckbox = userSettgs.prop_Filter_GroupSimilarLinesCheckbox;
                    Settings.Default.Market_NormalGames = userSettgs.prop_Market_NormalGames;
                    Settings.Default.Options_SyncTime = userSettgs.prop_SyncTime;
                    Settings.Default.DefaultBackgroundImage = userSettgs.prop_DefaultBackgroundImage;

                    // Without this, the restored values would exist only in memory for the current
                    // run, and Settings.Default would load its previously stored values at the
                    // next start.
                    Settings.Default.Save();
                }
                catch (Exception Exc)
                {
                    // Catches open, parse and Save failures alike, so callers cannot tell which
                    // one occurred.
                    LogTool.logAnAction("error on Read Settings, " + Exc.Message);
                }
            }
            else
            {
                // A missing file is only logged, and Settings.Default and userSettgs are left as
                // they were.
                LogTool.logAnAction("File not found on read settings");
            }
        }
    }
}
