/*
 * Maps the equipment detail popup's four acknowledgement names to CS_Logic2UI.MsgId numbers.
 */
namespace BELVOLOR
{
    /// <summary>
    /// Logic2UI ids UIEquipDetailPopup handles, from CS_Logic2UI.MsgId.
    /// </summary>
    public static class GS2CResponse
    {
        /// <summary>
        /// The popup tells these acks apart only by the int, so each must stay a distinct member of
        /// the table.
        /// </summary>
        public const int EquipLevelUpAck = (int)CS_Logic2UI.MsgId.ENHANCE_EQUIP_SUCCESS;
        public const int EquipStarUpAck = (int)CS_Logic2UI.MsgId.EQUIP_STAR_UP_SUCCESS;
        public const int EquipLockAck = (int)CS_Logic2UI.MsgId.EQUIP_LOCK_ACTION_SUCCESS;
        public const int BreakDownEquipAck = (int)CS_Logic2UI.MsgId.EQUIP_BREAK_DOWN;
    }
}
