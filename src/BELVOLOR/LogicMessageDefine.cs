namespace BELVOLOR
{
    /// <summary>
    /// Logic2UI ids UIGuildBossWindow handles, from CS_Logic2UI.MsgId.
    /// </summary>
    public static class LogicMessageDefine
    {
        public const int L2U_DEALYOUKNN_TICKET_REFRESH = (int)CS_Logic2UI.MsgId.REFRESH_TICKET_PURCHASE_REMAINTIME;
    }
}
