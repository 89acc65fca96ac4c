namespace BELVOLOR
{
    /// <summary>
    /// UI2UI ids ChooseConvertEquipItemUI casts, from CS_UI2UI.MsgId.
    /// </summary>
    public static class EquipConvertPopupWindowsHandlerId
    {
        public const int ChangeSelectEquip = (int)CS_UI2UI.MsgId.CHOOSE_CONVERT_EQUIP;
    }
}
