namespace BELVOLOR
{
    /// <summary>
    /// UI2UI ids of the equipment convert and enhance filter, from CS_UI2UI.MsgId.
    /// </summary>
    public static class UIMessageType
    {
        public const int SelectPreseeEquipForConvert = (int)CS_UI2UI.MsgId.CHOOSE_CONVERT_EQUIP;
        public const int SelectEquipEnhanceFilter = (int)CS_UI2UI.MsgId.SELECT_EQUIPENHANCE_FILTER;
    }
}
