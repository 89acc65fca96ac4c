/*
 * Names the UI2UI ids the menu window and the skill order popup act on. The CLICK_* ids are the
 * NOW_IN_* entries for the main section shown. The drag ids follow a skill item from begin through
 * move to end, and then out of or into use.
 */
namespace BELVOLOR
{
    /// <summary>
    /// UI2UI ids UIMenuWindow and UIBaseSkillOrderPopup handle, from CS_UI2UI.MsgId.
    /// </summary>
    public static class UI2UIMessage
    {
        /// <summary>
        /// CLICK_CASTLE_BTN is the same NOW_IN_CASTLE id as TutoEvent.OnCastleOpen. CLICK_FIGHT_BTN
        /// is the same NOW_IN_FIGHT id as MSG_UI_2_UI.RECEIVE_SENIOR_MAIN_PAGE.
        /// </summary>
        public const int CLICK_CASTLE_BTN = (int)CS_UI2UI.MsgId.NOW_IN_CASTLE;
        public const int CLICK_FIGHT_BTN = (int)CS_UI2UI.MsgId.NOW_IN_FIGHT;
        public const int CLICK_HEROINFO_BTN = (int)CS_UI2UI.MsgId.NOW_IN_HERO;
        public const int CLICK_ADVENTURE_BTN = (int)CS_UI2UI.MsgId.NOW_IN_ADV;
        /// <summary>
        /// This shares GOLD_GET_FALSE with
        /// LogicUIResPath.UIUIEventID.NotifyChangeTodayGoldGetFreeBuyTimes.
        /// </summary>
        public const int INVALIDATE_GOLD_BUTTON_SIGN = (int)CS_UI2UI.MsgId.GOLD_GET_FALSE;
        public const int SET_TEAM_CHANGED = (int)CS_UI2UI.MsgId.FIGHT_TEAM_SAVE_SUCCESS;
        public const int SET_TEAM = (int)CS_UI2UI.MsgId.SET_HERO_POS;
        public const int DragSkillItem = (int)CS_UI2UI.MsgId.DRAG_SKILL_BEGIN;
        public const int OnDragSkillItem = (int)CS_UI2UI.MsgId.DRAGING_SKILL;
        public const int EndDragSkillItem = (int)CS_UI2UI.MsgId.DRAG_SKILL_END;
        public const int DragSkillOut = (int)CS_UI2UI.MsgId.DISABLE_SKILL;
        public const int DragSkillIn = (int)CS_UI2UI.MsgId.ENABLE_SKILL;
    }
}
