/*
 * Holds one set of user preferences as public fields with no constructors or methods, so every
 * value starts at its type default (0, false or null) until assigned, and none is range-checked.
 * The fields group into drop and contra thresholds, per-market switches, alert and sound switches,
 * filter options, stake, login details, an odds range and a sync time.
 */
using System;

namespace DroppingOddsMonitor
{
    /**
     * Class represents user settings which together with information is parted as json string.
     **/
    public class UserSettings
    {
        public double prop_MINIMUM_DROPP_PERCENT;
        /// <summary>
        /// Kept as a whole count of periods, unlike the double percentage thresholds around it.
        /// </summary>
        public int prop_DROP_LIFE_LENGHT_IN_PERIODS;
        public double prop_CONTRA_PERCENT;
        public double prop_MINIMUM_DROP_ALERT2;
        public double prop_MINIMUM_DROP_ALERT3;
        #region ListOfNotSkippingMarkets
        public Boolean prop_Market_tenis;
        public Boolean prop_Market_Baseball;
        public Boolean prop_Market_Football;
        public Boolean prop_Market_Hockey;
        public Boolean prop_Market_Basket;
        public Boolean prop_Market_Other;
        public Boolean prop_Market_Soccer;
        public Boolean prop_Market_EsportMarket;
        public Boolean prop_Market_UnderOver;
        public Boolean prop_Market_AH;
        public Boolean prop_Market_Volleyball;
        public Boolean prop_Market_NormalGames;
        #endregion

        public Boolean prop_BALOON1;
        public Boolean prop_BALOON2;
        public Boolean prop_BALOON3;
        public Boolean prop_BALOON4CONTRA;
        public Boolean prop_MinimizeToTrayOnly;

        #region FilteringOptions
        public Boolean prop_Filter_RadioButtonHour;
        public int prop_Filter_TimeValue;
        /// <summary>
        /// The leagues, bet types and teams lists are each held as a single string, and no format
        /// is enforced here.
        /// </summary>
        public string prop_Filter_LeaguesList;
        public string prop_Filter_BetTypeList;
        public Boolean prop_Filter_RadioExcludeLeagesOptionEnabled;
        public Boolean prop_Filter_RadioExcludeByBetTypeOptionEnabled;
        public Boolean prop_HideMatchesStartingAfterGivenTime;
        public Boolean prop_Filter_RadioExcludeTeamsOptionEnabled;
        public Boolean prop_FilterByTeams;
        public string prop_Filter_TeamsList;
        public Boolean prop_FilterByLeages;
        public Boolean prop_FilterByBetType;
        #endregion


        public Boolean prop_PlaySound1;
        public Boolean prop_PlayExtraSound2;
        public Boolean prop_PlayExtraSound3;
        public Boolean prop_PlayContraSound;

        public double prop_OverallStake;

        public string prop_Login;
        public string prop_Passwd;
        #region License Filtering
        public bool prop_Filter_OddsRangeCheckbox;
        public double prop_Filter_OddsRangeToValue;
        /// <summary>
        /// Nothing here keeps the from value at or below the to value, and both start at 0.
        /// </summary>
        public double prop_Filter_OddsRangeFromValue;
        public bool prop_Filter_GroupSimilarLinesCheckbox;
        #endregion
        /// <summary>
        /// Whole number, and this class fixes no unit for it.
        /// </summary>
        public int prop_SyncTime;
        public Boolean prop_DefaultBackgroundImage;
    }
}
