/*
 * Holds Logic2UI ids for the castle window's timers and buttons and for the mine detail popup,
 * each the int of a CS_Logic2UI.MsgId member.
 */
namespace BELVOLOR
{
    /// <summary>
    /// Logic2UI ids UICastleWindow and UIMineDetailPopup handle, from CS_Logic2UI.MsgId.
    /// </summary>
    public static class Logic2UIEvent
    {
        public const int UpdateKingdomTime = (int)CS_Logic2UI.MsgId.REFRESH_COUNTDOWN_REWARD;
        public const int FirstRechargeStatusChange = (int)CS_Logic2UI.MsgId.REFRESH_FIRST_CHARGE_BTN;
        /// <summary>
        /// RefreshHomePageNotice is LOGIN_SUCCESS, so the home notice refresh reuses the login id.
        /// </summary>
        public const int RefreshHomePageNotice = (int)CS_Logic2UI.MsgId.LOGIN_SUCCESS;
        public const int LevelGiftTimeUpdate = (int)CS_Logic2UI.MsgId.REFRESH_LEVEL_GIFT_BTN;
        /// <summary>
        /// These five mine ids are the ones the mine detail popup uses; the castle window uses the
        /// four above.
        /// </summary>
        public const int E_UpdateMine = (int)CS_Logic2UI.MsgId.GET_MINE_LEVE_UP;
        public const int E_UpdateLevyTime = (int)CS_Logic2UI.MsgId.GET_MINE_LEVY;
        public const int E_UpdateInspireTime = (int)CS_Logic2UI.MsgId.GET_MINE_INSPIRE;
        public const int E_UpdateReleaseMine = (int)CS_Logic2UI.MsgId.GET_MINE_RELEASE;
        public const int E_UpdateMineProduct = (int)CS_Logic2UI.MsgId.GET_MINE_PRODUCT_REWARD;
    }
}
