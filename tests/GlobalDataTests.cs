/*
 * SaveSettingsToXML copies Settings.Default into GlobalData.userSettgs and the settings file.
 * After Reset, isSettingRestoreFromXmlGlobalDataNeeded reports true until ReadSettingsFromXML
 * brings the values back, login and password included.
 */
using DroppingOddsMonitor.Properties;
using Xunit;

namespace DroppingOddsMonitor.Tests
{
    /// <summary>
    /// The settings file that keeps the user's settings when the program's own settings are lost.
    /// </summary>
    public class GlobalDataTests : ProgramTest
    {
        [Fact]
        public void Settings_RoundTripThroughTheSettingsFile()
        {
            // The values cover a bool, an int and a string, so each kind is checked through the
            // round trip.
            Settings.Default.Market_Esports = true;
            Settings.Default.Options_SyncTime = 45;
            Settings.Default.Filter_TeamsList = "Roma;Lazio";
            GlobalData.SaveSettingsToXML();
            Assert.Equal(45, GlobalData.userSettgs.prop_SyncTime);
            Assert.Equal("demo", GlobalData.userSettgs.prop_Passwd);

            Settings.Default.Reset();
            Assert.True(GlobalData.isSettingRestoreFromXmlGlobalDataNeeded());
            GlobalData.ReadSettingsFromXML();

            Assert.False(GlobalData.isSettingRestoreFromXmlGlobalDataNeeded());
            Assert.Equal("demo", Settings.Default.Login);
            Assert.Equal("demo", Settings.Default.Password);
            Assert.True(Settings.Default.Market_Esports);
            Assert.Equal(45, Settings.Default.Options_SyncTime);
            Assert.Equal("Roma;Lazio", Settings.Default.Filter_TeamsList);
        }
    }
}
