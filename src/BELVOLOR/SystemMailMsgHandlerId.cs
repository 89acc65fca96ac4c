namespace BELVOLOR
{
    /// <summary>
    /// Fortress_L2U ids UIFortressApplyPopup handles, from CSMsg_Fortress_L2U.MsgId.
    /// </summary>
    public static class SystemMailMsgHandlerId
    {
        public const int ReqRedDot = (int)CSMsg_Fortress_L2U.MsgId.UPDATE_TICKET_RECOVER_TIME;
    }
}
