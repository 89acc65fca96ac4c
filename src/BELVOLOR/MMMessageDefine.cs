namespace BELVOLOR
{
    /// <summary>
    /// Event ids of the high-star hero popup and the goddess items, from the CS_* message tables.
    /// </summary>
    public static class MMMessageDefine
    {
        public const int InteruptTutorial = (int)CS_Tutorial.MsgId.CONTINUE_CHECK;
        public const int GetSSRComponentClosed = (int)CS_UI2UI.MsgId.LEAVE_HIGH_STAR_HERO_PAGE;
        public const int GetNewHero = (int)CS_UI2UI.MsgId.GODDESS_BOX_UNLOCK;
        public const int Goddess_OpenAddPopup = (int)CS_UI2UI.MsgId.GODDESS_OPEN_SELECT_HERO_POPUP;
        public const int Goddess_OpenClearPopup = (int)CS_UI2UI.MsgId.GODDESS_BOX_CD_CLEAR;
        public const int Goddess_HeroItemOnClick = (int)CS_UI2UI.MsgId.GODDESS_HERO_SELECTED;
    }
}
