namespace BELVOLOR
{
    /// <summary>
    /// Logic2UI ids UITicketPurchasePopup handles, from CS_Logic2UI.MsgId.
    /// </summary>
    public static class MessageIDLogic2UI
    {
        public const int 兑换商城购买成功刷新UI = (int)CS_Logic2UI.MsgId.REFRESH_TICKET_PURCHASE_REMAINTIME;
    }
}
