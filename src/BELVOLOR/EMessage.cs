namespace BELVOLOR
{
    /// <summary>
    /// UI2UI ids of the equipment replace tip and rebuild lock, from CS_UI2UI.MsgId.
    /// </summary>
    public static class EMessage
    {
        public const int SHOW_EQUIP_TIPS = (int)CS_UI2UI.MsgId.SHOW_EQUIPREPLACE_TIP;
        public const int CheckEquipLockItem = (int)CS_UI2UI.MsgId.EQUIP_ATTRI_LOCK_CHANGE;
    }
}
