namespace BELVOLOR
{
    /// <summary>
    /// UI2UI ids of the fight and team buttons, from CS_UI2UI.MsgId.
    /// </summary>
    public static class WindowMsgID
    {
        public const int UICastSkillBtnDown = (int)CS_UI2UI.MsgId.FIGHT_SKILL_BTN_DOWN;
        public const int UICastSkillBtnUp = (int)CS_UI2UI.MsgId.FIGHT_SKILL_BTN_UP;
        public const int PressPositionButton = (int)CS_UI2UI.MsgId.PRESS_POSITION_BUTTON;
        public const int ChooseTeamPosHero = (int)CS_UI2UI.MsgId.CHOOSE_TEAM_POS_HERO;
    }
}
