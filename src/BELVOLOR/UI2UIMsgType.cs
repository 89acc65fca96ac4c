namespace BELVOLOR
{
    /// <summary>
    /// UI2UI ids UIEquipStarupPopup handles, from CS_UI2UI.MsgId.
    /// </summary>
    public static class UI2UIMsgType
    {
        public const int OpenEquipStarUpMaterialChoosePage = (int)CS_UI2UI.MsgId.CHOOSE_EQUIP_STARUP_MATERIAL_SELECT_PAGE;
        public const int CheckIsEquipSelectDone = (int)CS_UI2UI.MsgId.CHECK_MATERIAL_EQUIP_LIST;
    }
}
