namespace BELVOLOR
{
    /// <summary>
    /// Event ids of the senior arena pages, from the CS_* message tables.
    /// </summary>
    public enum EnumMessageCenterComm
    {
        TextPopup = (int)CS_TextPopup.MsgId.NOT_ENOUGH_ARENA_TICKET,
        GotoSeniorArenaPage = (int)CS_Logic2UI.MsgId.START_SENIOR_ARENA_FIGHT,
        SeniorArenaSetTeamHero = (int)CS_UI2UI.MsgId.CHOOSE_SENIOR_ARENA_TEAM_POS,
        SeniorArenaQuitTeamHero = (int)CS_UI2UI.MsgId.SENIOR_ARENA_HERO_LEAVE_TEAM,
        SeniorArenaTeamTryOpenPetChoose = (int)CS_UI2UI.MsgId.SENIOR_ARENA_OPEN_PET_CHOOSE,
        SeniorArenaTeamSetPet = (int)CS_UI2UI.MsgId.CHOOSE_SENIOR_ARENA_BATTLE_PET,
        SeniorArenaChangeTeamSkillOrder = (int)CS_UI2UI.MsgId.SENIOR_ARENA_UPDATE_SKILL_ORDER,
    }
}
