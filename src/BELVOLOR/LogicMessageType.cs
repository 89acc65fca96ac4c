namespace BELVOLOR
{
    /// <summary>
    /// Logic2UI ids of the equipment convert and exchange popups, from CS_Logic2UI.MsgId.
    /// </summary>
    public static class LogicMessageType
    {
        public const int PreseeEquipChange = (int)CS_Logic2UI.MsgId.EQUIP_EXCHANGE_PRESEE;
        public const int MadeEquipChangeSuccess = (int)CS_Logic2UI.MsgId.EQUIP_EXCHANGE_MAKE;
        public const int ConvertPageRefreshed = (int)CS_Logic2UI.MsgId.GET_EQUIP_CONVERT_PAGE_DATA;
        public const int RefreshConvertTimeLimit = (int)CS_Logic2UI.MsgId.MAKE_EQUIP_CONVERT;
    }
}
