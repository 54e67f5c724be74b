/*
 * Keeps a copy of the user's application settings in an XML file under the data folder and
 * restores it. SaveSettingsToXML copies each Properties.Settings.Default value into the shared
 * userSettgs object and serializes it. ReadSettingsFromXML deserializes the file into userSettgs,
 * copies each field back into Properties.Settings.Default and saves that store.
 * isSettingRestoreFromXmlGlobalDataNeeded only checks whether the stored login looks empty. Both
 * copy methods log failures and return normally, so callers get no error signal.
 */
using System;
using System.Text;
using System.IO;
using System.Xml.Serialization;
using System.Security.Cryptography;
using DroppingOddsMonitor;
using Microsoft.Win32;

namespace DroppingOddsMonitor
{
    public static class GlobalData
    {

        //declarations

        public static String settingsFilePath = Path.Combine(Consts.AppData, "settings.xml");
        /// <summary>
        /// Shared by both methods: save fills it before writing, and read replaces it with the
        /// deserialized instance. It starts as a fresh UserSettings, so it holds only defaults
        /// until one of them runs.
        /// </summary>
        public static UserSettings userSettgs = new UserSettings();

        /// <summary>
        /// Snapshots the current settings into userSettgs, then writes them as UTF-8 XML to
        /// settingsFilePath. The assignments here must list the same settings as
        /// ReadSettingsFromXML, in the reverse direction. A setting added to only one side is
        /// either never written or never restored.
        /// </summary>
        public static void SaveSettingsToXML()
        {
            userSettgs.prop_BALOON1 = Properties.Settings.Default.BALOON1;
            userSettgs.prop_BALOON2 = Properties.Settings.Default.BALOON2;
            userSettgs.prop_BALOON3 = Properties.Settings.Default.BALOON3;

            userSettgs.prop_BALOON4CONTRA = Properties.Settings.Default.BALOON4CONTRA;
            userSettgs.prop_CONTRA_PERCENT = Properties.Settings.Default.CONTRA_PERCENT;
            userSettgs.prop_DROP_LIFE_LENGHT_IN_PERIODS = Properties.Settings.Default.DROP_LIFE_LENGHT_IN_PERIODS;
            userSettgs.prop_Filter_LeaguesList = Properties.Settings.Default.Filter_LeaguesList;
            userSettgs.prop_Filter_RadioButtonHour = Properties.Settings.Default.Filter_RadioButtonHour;
            userSettgs.prop_Filter_RadioExcludeLeagesOptionEnabled = Properties.Settings.Default.Filter_RadioExcludeLeagesOptionEnabled;
            userSettgs.prop_Filter_TimeValue = Properties.Settings.Default.Filter_TimeValue;
            userSettgs.prop_Market_AH = Properties.Settings.Default.Market_AH;
            userSettgs.prop_Market_Baseball = Properties.Settings.Default.Market_Baseball;
            userSettgs.prop_Market_Basket = Properties.Settings.Default.Market_Basket;
            userSettgs.prop_Market_Football = Properties.Settings.Default.Market_Football;
            userSettgs.prop_Market_Hockey = Properties.Settings.Default.Market_Hockey;
            userSettgs.prop_Market_Other = Properties.Settings.Default.Market_Other;
            userSettgs.prop_Market_Soccer = Properties.Settings.Default.Market_Soccer;
            userSettgs.prop_Market_tenis = Properties.Settings.Default.Market_tenis;
            userSettgs.prop_Market_UnderOver = Properties.Settings.Default.Market_UnderOver;
            userSettgs.prop_Market_NormalGames = Properties.Settings.Default.Market_NormalGames;
            
            userSettgs.prop_MinimizeToTrayOnly = Properties.Settings.Default.MinimizeToTrayOnly;
            userSettgs.prop_MINIMUM_DROP_ALERT2 = Properties.Settings.Default.MINIMUM_DROP_ALERT2;
            userSettgs.prop_MINIMUM_DROP_ALERT3 = Properties.Settings.Default.MINIMUM_DROP_ALERT3;
            userSettgs.prop_MINIMUM_DROPP_PERCENT = Properties.Settings.Default.MINIMUM_DROPP_PERCENT;
            userSettgs.prop_PlayContraSound = Properties.Settings.Default.PlayContraSound;
            userSettgs.prop_PlayExtraSound2 = Properties.Settings.Default.PlayExtraSound2;
            userSettgs.prop_PlayExtraSound3 = Properties.Settings.Default.PlayExtraSound3;
            userSettgs.prop_PlaySound1 = Properties.Settings.Default.PlaySound1;
            userSettgs.prop_OverallStake = Properties.Settings.Default.OverallStake;
            userSettgs.prop_FilterByBetType = Properties.Settings.Default.FilterByBetType;
            userSettgs.prop_FilterByLeages = Properties.Settings.Default.FilterByLeages;
            userSettgs.prop_Filter_BetTypeList = Properties.Settings.Default.Filter_BetTypeList;
            userSettgs.prop_Filter_RadioExcludeByBetTypeOptionEnabled = Properties.Settings.Default.Filter_RadioExcludeByBetTypeOptionEnabled;
            userSettgs.prop_HideMatchesStartingAfterGivenTime = Properties.Settings.Default.HideMatchesStartingAfterGivenTime;
            userSettgs.prop_Filter_RadioExcludeTeamsOptionEnabled = Properties.Settings.Default.Filter_RadioExcludeTeamsOptionEnabled ;
            userSettgs.prop_Filter_TeamsList = Properties.Settings.Default.Filter_TeamsList;
            userSettgs.prop_FilterByTeams = Properties.Settings.Default.FilterByTeams;
            userSettgs.prop_Market_Volleyball = Properties.Settings.Default.Market_Volleyball; 
            // A few settings have different names in the two stores: Market_Esports maps to
            // prop_Market_EsportMarket, Password to prop_Passwd, and Options_SyncTime to
            // prop_SyncTime. Keep these pairs matched in ReadSettingsFromXML.
            userSettgs.prop_Market_EsportMarket = Properties.Settings.Default.Market_Esports;
            userSettgs.prop_Login = Properties.Settings.Default.Login; 
            userSettgs.prop_Passwd = Properties.Settings.Default.Password; 
            userSettgs.prop_Filter_OddsRangeCheckbox = Properties.Settings.Default.Filter_OddsRangeCheckbox;
            userSettgs.prop_Filter_OddsRangeToValue = Properties.Settings.Default.Filter_OddsRangeToValue;
            userSettgs.prop_Filter_OddsRangeFromValue = Properties.Settings.Default.Filter_OddsRangeFromValue;
            userSettgs.prop_Filter_GroupSimilarLinesCheckbox = Properties.Settings.Default.Filter_GroupSimilarLinesCheckbox;
            userSettgs.prop_Market_NormalGames = Properties.Settings.Default.Market_NormalGames;
            userSettgs.prop_SyncTime = Properties.Settings.Default.Options_SyncTime;
            userSettgs.prop_DefaultBackgroundImage = Properties.Settings.Default.DefaultBackgroundImage;

            // Failures such as a missing data folder (StreamWriter does not create directories) or
            // a serialization error only reach the log. The in-memory userSettgs keeps the new
            // values either way.
            try
            {
                // The false argument turns off appending, so the file is truncated and rewritten
                // in full on every save rather than growing.
                using (TextWriter textWriter = new StreamWriter(settingsFilePath, false, System.Text.Encoding.UTF8))
                {
                    // XmlSerializer writes only the public read/write members of UserSettings. A
                    // member that is not public and settable is left out of the file and comes
                    // back as its default on read.
                    XmlSerializer serializer = new XmlSerializer(typeof(UserSettings));
                    serializer.Serialize(textWriter, userSettgs);
                    textWriter.Close();
                }
            }
            catch (Exception er)
            {
                // Catching Exception covers IO, access and serialization errors alike; only the
                // message is logged, not the stack trace.
                LogTool.logAnAction("error on Save Settings" + er.Message);
            }


        }
        

        /// <summary>
        /// Only the login is inspected. It returns true when Login is null or at most two
        /// characters long, for example "" or "ab", and false for anything longer such as "abc".
        /// Other settings being reset does not change the result.
        /// </summary>
        public static bool isSettingRestoreFromXmlGlobalDataNeeded()
        {
            if (Properties.Settings.Default.Login == null || Properties.Settings.Default.Login.Length <= 2)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Restores settings from the XML file into Properties.Settings.Default and persists them
        /// with Save. When the file is missing or cannot be deserialized, nothing changes; both
        /// cases are logged and the method returns normally.
        /// </summary>
        public static void ReadSettingsFromXML()
        {

            // File.Exists also returns false when the path cannot be accessed, so that case takes
            // the same else branch as a missing file.
            if (File.Exists(settingsFilePath))
            {
                try
                {
                    // Deserialize builds a new object, and userSettgs is replaced only if it
                    // succeeds. A malformed file therefore leaves the earlier instance in place
                    // and skips all the copying below.
                    using (TextReader textReader = new StreamReader(settingsFilePath, System.Text.Encoding.UTF8))
                    {
                        XmlSerializer deserializer = new XmlSerializer(typeof(UserSettings));
                        userSettgs = (UserSettings)deserializer.Deserialize(textReader);
                    }

                    // Elements absent from the file come back with whatever defaults UserSettings
                    // gives them, and those defaults overwrite the current settings here.
                    Properties.Settings.Default.BALOON1 = userSettgs.prop_BALOON1;
                    Properties.Settings.Default.BALOON2 = userSettgs.prop_BALOON2;
                    Properties.Settings.Default.BALOON3 = userSettgs.prop_BALOON3;
                    Properties.Settings.Default.BALOON4CONTRA = userSettgs.prop_BALOON4CONTRA;
                    Properties.Settings.Default.CONTRA_PERCENT = userSettgs.prop_CONTRA_PERCENT;

                    Properties.Settings.Default.DROP_LIFE_LENGHT_IN_PERIODS = userSettgs.prop_DROP_LIFE_LENGHT_IN_PERIODS;
                    Properties.Settings.Default.Filter_LeaguesList = userSettgs.prop_Filter_LeaguesList;
                    Properties.Settings.Default.Filter_RadioButtonHour = userSettgs.prop_Filter_RadioButtonHour;
                    Properties.Settings.Default.Filter_RadioExcludeLeagesOptionEnabled = userSettgs.prop_Filter_RadioExcludeLeagesOptionEnabled;
                    Properties.Settings.Default.Filter_TimeValue = userSettgs.prop_Filter_TimeValue;
                    Properties.Settings.Default.Market_AH = userSettgs.prop_Market_AH;
                    Properties.Settings.Default.Market_Baseball = userSettgs.prop_Market_Baseball;
                    Properties.Settings.Default.Market_Basket = userSettgs.prop_Market_Basket;
                    Properties.Settings.Default.Market_Football = userSettgs.prop_Market_Football;
                    Properties.Settings.Default.Market_Hockey = userSettgs.prop_Market_Hockey;

                    Properties.Settings.Default.Market_Other = userSettgs.prop_Market_Other;
                    Properties.Settings.Default.Market_Soccer = userSettgs.prop_Market_Soccer;
                    Properties.Settings.Default.Market_tenis = userSettgs.prop_Market_tenis;
                    Properties.Settings.Default.Market_UnderOver = userSettgs.prop_Market_UnderOver;
                    Properties.Settings.Default.MinimizeToTrayOnly = userSettgs.prop_MinimizeToTrayOnly;
                    Properties.Settings.Default.MINIMUM_DROP_ALERT2 = userSettgs.prop_MINIMUM_DROP_ALERT2;
                    Properties.Settings.Default.MINIMUM_DROP_ALERT3 = userSettgs.prop_MINIMUM_DROP_ALERT3;
                    Properties.Settings.Default.MINIMUM_DROPP_PERCENT = userSettgs.prop_MINIMUM_DROPP_PERCENT;
                    Properties.Settings.Default.PlayContraSound = userSettgs.prop_PlayContraSound;
                    Properties.Settings.Default.PlayExtraSound2 = userSettgs.prop_PlayExtraSound2;
                    Properties.Settings.Default.PlayExtraSound3 = userSettgs.prop_PlayExtraSound3;
                    Properties.Settings.Default.PlaySound1 = userSettgs.prop_PlaySound1;
                    Properties.Settings.Default.OverallStake = userSettgs.prop_OverallStake;
                    Properties.Settings.Default.FilterByBetType = userSettgs.prop_FilterByBetType;
                    Properties.Settings.Default.FilterByLeages = userSettgs.prop_FilterByLeages;
                    Properties.Settings.Default.Filter_BetTypeList = userSettgs.prop_Filter_BetTypeList;
                    Properties.Settings.Default.Filter_RadioExcludeByBetTypeOptionEnabled = userSettgs.prop_Filter_RadioExcludeByBetTypeOptionEnabled;
                    Properties.Settings.Default.HideMatchesStartingAfterGivenTime = userSettgs.prop_HideMatchesStartingAfterGivenTime;
                    Properties.Settings.Default.Filter_RadioExcludeTeamsOptionEnabled = userSettgs.prop_Filter_RadioExcludeTeamsOptionEnabled;
                    Properties.Settings.Default.Filter_TeamsList = userSettgs.prop_Filter_TeamsList;
                    Properties.Settings.Default.FilterByTeams = userSettgs.prop_FilterByTeams;
                    Properties.Settings.Default.Market_Volleyball = userSettgs.prop_Market_Volleyball;
                    Properties.Settings.Default.Market_Esports = userSettgs.prop_Market_EsportMarket;
                    Properties.Settings.Default.Login = userSettgs.prop_Login;
                    Properties.Settings.Default.Password = userSettgs.prop_Passwd;
                    Properties.Settings.Default.Filter_OddsRangeCheckbox = userSettgs.prop_Filter_OddsRangeCheckbox;
                    Properties.Settings.Default.Filter_OddsRangeToValue = userSettgs.prop_Filter_OddsRangeToValue;
                    Properties.Settings.Default.Filter_OddsRangeFromValue = userSettgs.prop_Filter_OddsRangeFromValue;
                    Properties.Settings.Default.Filter_GroupSimilarLinesCheckbox = userSettgs.prop_Filter_GroupSimilarLinesCheckbox;
                    Properties.Settings.Default.Market_NormalGames = userSettgs.prop_Market_NormalGames;
                    Properties.Settings.Default.Options_SyncTime = userSettgs.prop_SyncTime;
                    Properties.Settings.Default.DefaultBackgroundImage = userSettgs.prop_DefaultBackgroundImage;
                    // Without this Save, the restored values would live only in memory and be lost
                    // when the application exits.
                    Properties.Settings.Default.Save();
                    
                }
                catch (Exception er)
                {
                    // Because Save is the last step, values copied before an exception stay in
                    // memory but are not persisted by this method.
                    LogTool.logAnAction("error on Read Settings, " + er.Message);
                }
            }
            else
            {
                // Reached before the first successful SaveSettingsToXML or after the file has been
                // removed; current settings are left as they are.
                LogTool.logAnAction("File not found on read settings");
            }
        }

    }
}
