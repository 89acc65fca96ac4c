/*
 * Names the summon window's event ids: seven Logic2UI ids bring summon results and page data back,
 * each cast to int.
 */
namespace BELVOLOR
{
    /// <summary>
    /// Event ids UISummonWindow handles and casts, from the CS_* message tables.
    /// </summary>
    public static class eLogic2UIMsgId
    {
        public const int RefreshTenSummonInfo = (int)CS_Logic2UI.MsgId.GET_TIME_LIMITED_SUMMON_RESULT;
        public const int RefreshSummonInfo = (int)CS_Logic2UI.MsgId.GET_SUMMON_RESULT;
        public const int QueryNewHero = (int)CS_Logic2UI.MsgId.GET_SUMMON_REDEEM_RESULT;
        public const int RefreshFreeFirendShipTicketNum = (int)CS_Logic2UI.MsgId.GET_NEW_REWARD;
        public const int QueryTimeLimitedSummonData = (int)CS_Logic2UI.MsgId.GET_TIME_LIMITED_SUMMON_DATA;
        public const int QueryDailyChangeSummonData = (int)CS_Logic2UI.MsgId.GET_DAILY_CHANGE_SUMMON_DATA;
        public const int QuerySummonPageData = (int)CS_Logic2UI.MsgId.REFRESH_COMMON_SUMMON_DATA;
        /// <summary>
        /// The one id from the CS_Tutorial table, so the summon window can react when the
        /// tutorial's continue check is cast.
        /// </summary>
        public const int TutorialGetRewardTipsClose = (int)CS_Tutorial.MsgId.CONTINUE_CHECK;
    }
}
