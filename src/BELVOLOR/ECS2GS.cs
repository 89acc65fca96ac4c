namespace BELVOLOR
{
    /// <summary>
    /// Logic2UI ids UIEquipRebuildPopup answers, from CS_Logic2UI.MsgId.
    /// </summary>
    public static class ECS2GS
    {
        public const int EquipReforgeCmd = (int)CS_Logic2UI.MsgId.EQUIP_REBUILD_SUCCESS;
    }
}
