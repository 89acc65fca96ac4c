/*
 * Collects the instance window's ids from three tables: CS_NewLogic2UI for rewards, CS_UI2UI for
 * challenge and sweep, and CS_Logic2UI for page and ticket refreshes.
 */
namespace BELVOLOR
{
    /// <summary>
    /// Event ids UIInstanceWindow handles and casts (as MsgId), from the CS_* message tables.
    /// </summary>
    public static class InstanceWindowMsgId
    {
        /// <summary>
        /// Nothing here keeps numbers from different tables apart, so the channel an event arrives
        /// on is what separates these ids.
        /// </summary>
        public const int GetInstanceRushWinReward = (int)CS_NewLogic2UI.MsgId.NEW_GOLD_INSTANCE;
        public const int ReqExpInstanceReward = (int)CS_NewLogic2UI.MsgId.NEW_EXP_INSTANCE;
        public const int ReqHeroFragInstanceReward = (int)CS_NewLogic2UI.MsgId.NEW_HERO_FRAG_INSTANCE;
        public const int ReqFateInstanceReward = (int)CS_NewLogic2UI.MsgId.NEW_FATE_INSTANCE;
        /// <summary>
        /// Challenge and sweep come from CS_UI2UI, so they travel on a different channel than the
        /// reward ids above.
        /// </summary>
        public const int ChallengeInstance = (int)CS_UI2UI.MsgId.CHALLENGE_INSTANCE;
        public const int ChallengeInstanceSweep = (int)CS_UI2UI.MsgId.RUSH_INSTANCE;
        public const int GetInstanceInfo = (int)CS_Logic2UI.MsgId.REFRESH_INSTANCE_PAGE;
        public const int PurchaseInstanceChallengeTicket = (int)CS_Logic2UI.MsgId.REFRESH_TICKET_PURCHASE_REMAINTIME;
    }
}
