namespace BELVOLOR
{
    /// <summary>
    /// Fortress_U2U ids of the fortress choose popups, from CSMsg_Fortress_U2U.MsgId.
    /// </summary>
    public static class FortressMessageID
    {
        public const int Fortress_U2U_SCROLL_ITEM_EVENT = (int)CSMsg_Fortress_U2U.MsgId.CHOOSE_EVENT_DETAILS;
        public const int Fortress_U2U_REVIVAL_CHOOSE_SCROLL_ITEM_EVENT = (int)CSMsg_Fortress_U2U.MsgId.CHOOSE_REVIVAL_HERO;
    }
}
