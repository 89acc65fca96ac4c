/*
 * Names the event ids the activity popup registers for or casts, each a CS_NewLogic2UI, CS_UI2UI
 * or CS_Logic2UI message id cast to int. NewLogic2UI ids mark what changed, such as icons and sign
 * states; UI2UI ids pass between windows; Logic2UI ids bring results that refresh a page. Being
 * const ints, they are copied into the code that uses them when it is built, so a changed enum
 * value reaches that code only after it is rebuilt.
 */
namespace BELVOLOR
{
    /// <summary>
    /// Event ids UIActivityPopup casts and handles, from the CS_* message tables.
    /// </summary>
    public static class UIMsgId
    {
        /// <summary>
        /// Each of the four activity groups has its own icon id, so a handler for one group's icon
        /// is not called for another group's change.
        /// </summary>
        public const int UpdateActivityIcon = (int)CS_NewLogic2UI.MsgId.ACTIVITY_NEW_CHANGE;
        public const int UpdateCardActivityIcon = (int)CS_NewLogic2UI.MsgId.CARD_ACTIVITY_NEW_CHANGE;
        public const int UpdateTimeLimitIcon = (int)CS_NewLogic2UI.MsgId.TIME_LIMIT_ACTIVITY_NEW_CHANGE;
        public const int UpdateFestivalIcon = (int)CS_NewLogic2UI.MsgId.FESTIVAL_ACTIVITY_NEW_CHANGE;
        /// <summary>
        /// NotifyRefreshRemainSecond holds the DAILY_SIGN value, so a handler under this name runs
        /// whenever the daily sign event is cast.
        /// </summary>
        public const int NotifyRefreshRemainSecond = (int)CS_NewLogic2UI.MsgId.DAILY_SIGN;
        public const int NotifyRefreshWeeklySign = (int)CS_NewLogic2UI.MsgId.WEEKLY_SIGN;
        /// <summary>
        /// SetActivityTime equals UIEventType.SET_ACTIVITY_TIME and RefreshCurrentPageData equals
        /// UIEventType.CLOSESELFWINDOW, so handlers under both names hear one event.
        /// </summary>
        public const int ActivityGotoPage = (int)CS_UI2UI.MsgId.ACTIVITY_GO_TO_PAGE;
        public const int SetActivityTime = (int)CS_UI2UI.MsgId.SET_ACTIVITY_LEFT_TIME;
        public const int RefreshCurrentPageData = (int)CS_UI2UI.MsgId.ACTIVITY_TIME_CHECK;
        /// <summary>
        /// From here on each id is a Logic2UI result; the diamond roll ids come in pairs for each
        /// of the three variants, one refreshing page data and one carrying a call's reward.
        /// </summary>
        public const int NotifyActivitySignData = (int)CS_Logic2UI.MsgId.GET_SIGN_RESULT;
        public const int NotifyRefreshSampleActivityPageData = (int)CS_Logic2UI.MsgId.REFRESH_SAMPLE_ACTIVITY;
        public const int NotifyUpdateActivityPageData = (int)CS_Logic2UI.MsgId.REFRESH_LIST_ACTIVITY;
        public const int NotifyLogicGift = (int)CS_Logic2UI.MsgId.REFRESH_ACTIVITY_TASK_LISTACTIVITY;
        public const int NotifyStoreTask = (int)CS_Logic2UI.MsgId.REFRESH_ACTIVITY_STORE_LIST;
        public const int NotifyRefreshMonthCardPageData = (int)CS_Logic2UI.MsgId.GET_CARD_RESULT;
        public const int NotifyRefreshKingdomActivityPageData = (int)CS_Logic2UI.MsgId.REFRESH_KINGDOM_ACTIVITY;
        public const int NotifyRefreshSingleItemActivityPageData = (int)CS_Logic2UI.MsgId.GET_BANK_PAGE_DATA;
        public const int NotifyRefreshPiggyExtraGiftPageData = (int)CS_Logic2UI.MsgId.REFRESH_REDEEM_CODE_PAGE;
        public const int NotifyFundTaskReceive = (int)CS_Logic2UI.MsgId.FUND_GET_REWARD;
        public const int NotifyGrowUpFundsData = (int)CS_Logic2UI.MsgId.REFRESH_LEVEL_ACTIVITY;
        public const int NotifyRefreshChargeReturnActivityPageData = (int)CS_Logic2UI.MsgId.REFRESH_CHARGE_RETURN_ACTIVITY;
        public const int NotifyRemoveLevelGiftTabData = (int)CS_Logic2UI.MsgId.GET_CHARGE_RETURN_SECCESS;
        public const int NotifyRefreshSummonActivityPageData = (int)CS_Logic2UI.MsgId.GET_SUMMON_ACTIVITY_DATA;
        public const int NotifyRefreshRankListActivityPageData = (int)CS_Logic2UI.MsgId.REFRESH_RANK_LIST_ACTIVITY;
        public const int NotifyRefreshLiftCardActivityPageData = (int)CS_Logic2UI.MsgId.REFRESH_LIFE_CARD_ACTIVITY;
        public const int NotifyRefreshDiamondRollActivityPageData = (int)CS_Logic2UI.MsgId.GET_DIAMOND_ROLL_ACTIVITY;
        public const int NotifyGetDiamondRollCallReward = (int)CS_Logic2UI.MsgId.CALL_DIAMOND_ROLL_RESULT;
        public const int NotifyRefreshFirstChargeDiamondRollActivityPageData = (int)CS_Logic2UI.MsgId.GET_FIRSTCHARGE_DIAMOND_ROLL_ACTIVITY;
        public const int NotifyDiamondRollCallReward = (int)CS_Logic2UI.MsgId.CALL_FIRSTCHARGE_DIAMOND_ROLL_RESULT;
        public const int NotifyRefreshSingleChargeDiamondRollActivityPageData = (int)CS_Logic2UI.MsgId.GET_SINGLECHARGE_DIAMOND_ROLL_ACTIVITY;
        public const int NotifyDiamondSingleChargeRollCallReward = (int)CS_Logic2UI.MsgId.CALL_SINGLECHARGE_DIAMOND_ROLL_RESULT;
        public const int NotifyGetExtremeCardData = (int)CS_Logic2UI.MsgId.REFRESH_EXTRENE_CARD_ACTIVITY;
        public const int NotifyRefreshWeeklySignActivityPageData = (int)CS_Logic2UI.MsgId.GET_WEEKLY_SIGN_RESULT;
        public const int NotifyRefreshLevelGiftRedPointData = (int)CS_Logic2UI.MsgId.REFRESH_LEVEL_GIFT_BTN;
    }
}
