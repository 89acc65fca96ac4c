namespace BELVOLOR
{
    /// <summary>
    /// Event ids UIGoldGetPopup handles and casts, from the CS_* message tables.
    /// </summary>
    public static class LogicUIResPath
    {
        public static class LogicUIEventID
        {
            public const int RedeemPurchaseMessage = (int)CS_Logic2UI.MsgId.GET_GOLD_RESULT;
            public const int ReceiveNetData_RefreshGoldGetPageMessage = (int)CS_Logic2UI.MsgId.REFRESH_GOLD_POPUP_DATA;
        }

        public static class UIUIEventID
        {
            public const int NotifyChangeTodayGoldGetFreeBuyTimes = (int)CS_UI2UI.MsgId.GOLD_GET_FALSE;
        }
    }
}
