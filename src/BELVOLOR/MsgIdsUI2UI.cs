/*
 * Names the team setup popup's UI2UI ids: hero and pet picks, position presses, the begin, move
 * and end of a hero model drag, and the save note. TeamPressPosition shares PRESS_POSITION_BUTTON
 * with MessageId.MID_PressPositionButton.
 */
namespace BELVOLOR
{
    /// <summary>
    /// UI2UI ids UISetTeamPosPopup handles and casts, from CS_UI2UI.MsgId.
    /// </summary>
    public static class MsgIdsUI2UI
    {
        public const int TeamChooseHero = (int)CS_UI2UI.MsgId.CHOOSE_TEAM_POS_HERO;
        public const int TeamPressPosition = (int)CS_UI2UI.MsgId.PRESS_POSITION_BUTTON;
        public const int TeamSetPet = (int)CS_UI2UI.MsgId.CHOOSE_BATTLE_PET;
        public const int BeginDragHeroModel = (int)CS_UI2UI.MsgId.DRAG_HERO_MODEL_BEGIN;
        public const int OnDragHeroModel = (int)CS_UI2UI.MsgId.DRAGING_HERO_MODEL;
        public const int EndDragHeroModel = (int)CS_UI2UI.MsgId.DRAG_HERO_MODEL_END;
        public const int UpdateTeamSuccess = (int)CS_UI2UI.MsgId.FIGHT_TEAM_SAVE_SUCCESS;
    }
}
