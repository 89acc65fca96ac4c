namespace BELVOLOR
{
    /// <summary>
    /// Fortress_U2U ids UIFortressSetTeamPopup handles, from CSMsg_Fortress_U2U.MsgId.
    /// </summary>
    public static class FortressUIMessage
    {
        public const int UIM_ChooseTeamPosHero = (int)CSMsg_Fortress_U2U.MsgId.SET_TEAM_SELECT_HERO;
        public const int UIM_CancelTeamPosHero = (int)CSMsg_Fortress_U2U.MsgId.SET_TEAM_CANCEL_HERO;
    }
}
