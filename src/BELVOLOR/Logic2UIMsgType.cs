namespace BELVOLOR
{
    /// <summary>
    /// Logic2UI ids UIEquipStarupPopup handles, from CS_Logic2UI.MsgId.
    /// </summary>
    public static class Logic2UIMsgType
    {
        public const int LocalEquipStarUp = (int)CS_Logic2UI.MsgId.EQUIP_STAR_UP_SUCCESS;
    }
}
