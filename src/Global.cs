/*
 * Declares plain data holders with public fields and no behavior. One is a settings bag of
 * thresholds, sport and market toggles, alert and sound switches, filter options and login fields.
 * The others are a news record and two result objects that pair a success flag with a message.
 * ResponseDataObject can also carry an iteration count and a list of DropItem, while StatusObject
 * can carry a News and a license date.
 */
using System;
using System.Collections.Generic;

namespace DroppingOddsMonitor
{
    /// <summary>
    /// No member is validated or given an initializer, so an unset number reads 0, a bool false and
    /// a string null.
    /// </summary>
    public class UserSettings
    {
        public double prop_MINIMUM_DROPP_PERCENT;
        public int prop_DROP_LIFE_LENGHT_IN_PERIODS;
        public double prop_CONTRA_PERCENT;
        public double prop_MINIMUM_DROP_ALERT2;
        public double prop_MINIMUM_DROP_ALERT3;
        /// <summary>
        /// Each market flag is a separate bool, so any number of them can be on at once.
        /// </summary>
        public bool prop_Market_tenis;
        public bool prop_Market_Baseball;
        public bool prop_Market_Football;
        public bool prop_Market_Hockey;
        public bool prop_Market_Basket;
        public bool prop_Market_Other;
        public bool prop_Market_Soccer;
        public bool prop_Market_PingPong;
        public bool prop_Market_Esport;
        public bool prop_Market_Fights;
        public bool prop_Market_UnderOver;
        public bool prop_Market_AH;
        public bool prop_Market_Volleyball;
        public bool prop_Market_NormalGames;
        public bool prop_BALOON1;
        public bool prop_BALOON2;
        public bool prop_BALOON3;
        public bool prop_BALOON4CONTRA;
        public bool prop_MinimizeToTrayOnly;
        public bool prop_Filter_RadioButtonHour;
        public int prop_Filter_TimeValue;
        public string prop_Filter_LeaguesList;
        public string prop_Filter_BetTypeList;
        public bool prop_Filter_RadioExcludeLeagesOptionEnabled;
        public bool prop_Filter_RadioExcludeByBetTypeOptionEnabled;
        public bool prop_HideMatchesStartingAfterGivenTime;
        public bool prop_Filter_RadioExcludeTeamsOptionEnabled;
        public bool prop_FilterByTeams;
        public string prop_Filter_TeamsList;
        public bool prop_FilterByLeages;
        public bool prop_FilterByBetType;
        public bool prop_PlaySound1;
        public bool prop_PlayExtraSound2;
        public bool prop_PlayExtraSound3;
        public bool prop_PlayContraSound;
        public double prop_OverallStake;
        public string prop_Login;
        public string prop_Passwd;
        public bool prop_Filter_OddsRangeCheckbox;
        public double prop_Filter_OddsRangeToValue;
        public double prop_Filter_OddsRangeFromValue;
        public bool prop_Filter_GroupSimilarLinesCheckbox;
        public int prop_SyncTime;
        public bool prop_DefaultBackgroundImage;
    }

    public class News
    {
        public string text;
        public bool readOnce;
        public int newsDBid;
    }

    public class ResponseDataObject
    {
        /// <summary>
        /// Leaves success false, message null, iteration 0 and userDisplayList null, so the list
        /// must be created before items are added.
        /// </summary>
        public ResponseDataObject()
        {
        }

        /// <summary>
        /// Sets only success and message; iteration and userDisplayList keep their defaults.
        /// </summary>
        public ResponseDataObject(bool success, string message)
        {
            this.success = success;
            this.message = message;
        }

        public bool success;
        public string message;
        public int iteration;
        public List<DropItem> userDisplayList;
    }

    public class StatusObject
    {
        /// <summary>
        /// Every field keeps its default, including license at DateTime.MinValue.
        /// </summary>
        public StatusObject()
        {
        }
        /// <summary>
        /// License is not assigned here, so it stays default(DateTime), which is DateTime.MinValue.
        /// </summary>
        public StatusObject(bool _success, string _message)
        {
            success = _success;
            message = _message;
            newsForUser = null;
        }
        /// <summary>
        /// Same as the two-argument form but with news attached; license still stays
        /// DateTime.MinValue.
        /// </summary>
        public StatusObject(bool _success, string _message, News news)
        {
            success = _success;
            message = _message;
            newsForUser = news;
        }
        /// <summary>
        /// Only this overload sets license.
        /// </summary>
        public StatusObject(bool _success, string _message, News news, DateTime licenseDate)
        {
            success = _success;
            message = _message;
            newsForUser = news;
            license = licenseDate;
        }

        public bool success;
        public string message;
        public News newsForUser;
        public DateTime license;

    }
}
