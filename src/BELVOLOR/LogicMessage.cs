/*
 * Gives the user-data code int names for ids from several CS_* MsgId tables, each copied from one
 * enum entry. Being const, each value is compiled into every caller, so a change to an enum entry
 * reaches a caller only when that caller is rebuilt. An int keeps nothing of the table it came
 * from, so only the channel it is cast on tells a CS_UI2Battle id from a CS_Logic2UI id.
 */
namespace BELVOLOR
{
    /// <summary>
    /// Event ids User casts, from the CS_* message tables.
    /// </summary>
    public static class LogicMessage
    {
        public const int LOGIC2UI_EXP_CHANGE = (int)CS_Logic2UI.MsgId.UPDATE_USER_EXP;
        public const int LOGIC2UI_LEVEL_CHANGE = (int)CS_Logic2UI.MsgId.UPDATE_USER_LEVEL;
        public const int LOGIC2UI_HERO_CAP_CHANGE = (int)CS_Logic2UI.MsgId.HERO_CAP_EXTENDED;
        public const int LOGIC2UI_EQUIP_CAP_CHANGE = (int)CS_Logic2UI.MsgId.EQUIP_CAP_EXTENDED;
        public const int LOGIC2UI_WEAR_EQUIP = (int)CS_Logic2UI.MsgId.HERO_CHANGE_EQUIP;
        public const int LOGIC2UI_TAKE_OFF_EQUIP = (int)CS_Logic2UI.MsgId.HERO_TAKE_OFF_EQUIP;
        /// <summary>
        /// This and LOGIC2UI_STAGE_CHANGE both come from a PASS_STAGE entry, but from two tables:
        /// CS_UI2Battle here and CS_Logic2UI in the next constant.
        /// </summary>
        public const int UI2BATTLE_END = (int)CS_UI2Battle.MsgId.PASS_STAGE;
        public const int LOGIC2UI_STAGE_CHANGE = (int)CS_Logic2UI.MsgId.PASS_STAGE;
        public const int LOGIC2UI_HERO_INFO_CHANGE = (int)CS_Logic2UI.MsgId.HERO_LEVEL_UP;
        public const int LOGIC2BATTLE_HERO_LEVEL_UP = (int)CS_UI2Battle.MsgId.HERO_LEVEL_UP;
        public const int LOGIC2UI_HERO_RANK_CHANGE = (int)CS_Logic2UI.MsgId.HERO_RANK_UP;
        /// <summary>
        /// Item counts have two ids: GET_NEW_REWARD on the Logic2UI table and EQUIP_BOX_CHANGE on
        /// the NewLogic table.
        /// </summary>
        public const int LOGIC2UI_ITEM_NUM_CHANGE = (int)CS_Logic2UI.MsgId.GET_NEW_REWARD;
        public const int NEWLOGIC_ITEM_NUM_CHANGE = (int)CS_NewLogic.MsgId.EQUIP_BOX_CHANGE;
        public const int LOGIC2UI_DIAMOND_CHANGE = (int)CS_Logic2UI.MsgId.UPDATE_USER_DIAMOND;
        public const int LOGIC2UI_GOLD_CHANGE = (int)CS_Logic2UI.MsgId.UPDATE_USER_GOLD;
        public const int TEXTPOPUP_NOT_HERO_BAG_CAP = (int)CS_TextPopup.MsgId.NOT_ENOUGH_HERO_CAP;
        public const int TEXTPOPUP_INSUFFICIENT_DIAMOND = (int)CS_TextPopup.MsgId.NOT_ENOUGH_DIAMOND;
        public const int TEXTPOPUP_INSUFFICIENT_GOLD = (int)CS_TextPopup.MsgId.NOT_ENOUGH_GOLD;
        public const int TEXTPOPUP_NOT_ENOUGH_PET_FRAG = (int)CS_TextPopup.MsgId.NOT_ENOUGH_PET_FRAG;
        public const int LOGIC2UI_FIGHT_AVAILABE_CHANGE = (int)CS_Logic2UI.MsgId.SWITCH_FIGHT_MODULE_STATUS;
        public const int LOGIC2UI_AUTO_CHALLENGE_CHANGE = (int)CS_Logic2UI.MsgId.CLOSE_AUTO_CHALLENGE;
    }
}
