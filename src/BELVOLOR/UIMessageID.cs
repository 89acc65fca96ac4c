namespace BELVOLOR
{
    /// <summary>
    /// UI2UI ids UIAdvSelectHeroTeamPopup handles and casts, from CS_UI2UI.MsgId.
    /// </summary>
    public static class UIMessageID
    {
        public const int UIAdvAddHeroToTeam = (int)CS_UI2UI.MsgId.ADV_ADD_HERO_TO_TEAM;
        public const int UIAdvRevertAddHeroToTeam = (int)CS_UI2UI.MsgId.ADV_REVERT_ADD_HERO;
        public const int UITeamSetPet = (int)CS_UI2UI.MsgId.CHOOSE_ADV_BATTLE_PET;
    }
}
