namespace BELVOLOR
{
    /// <summary>
    /// UI2UI ids UIAutoArenaApplyPopup handles and casts, from CS_UI2UI.MsgId.
    /// </summary>
    public static class UIEventTypeDef
    {
        public const int ADD_HERO_TO_TEAM_EVENT = (int)CS_UI2UI.MsgId.ADV_ADD_HERO_TO_TEAM;
        public const int REVERT_ADVADDHERO_TO_ALL_EVENT = (int)CS_UI2UI.MsgId.ADV_REVERT_ADD_HERO;
        public const int CHANGE_AUTOARENA_BATTLEPET_EVENT = (int)CS_UI2UI.MsgId.CHOOSE_AUTOARENA_BATTLE_PET;
    }
}
