namespace BELVOLOR
{
    /// <summary>
    /// Fortress_U2U ids of the fortress apply popup, from CSMsg_Fortress_U2U.MsgId.
    /// </summary>
    public static class UpdateTeamInfoMsgHandlerId
    {
        public const int AddHeroToBattleTeam = (int)CSMsg_Fortress_U2U.MsgId.APPLY_ADD_HERO_TO_TEAM;
        public const int RemoveHeroFromBattleTeam = (int)CSMsg_Fortress_U2U.MsgId.APPLY_REVERT_HERO_FROM_TEAM;
        public const int SetPet = (int)CSMsg_Fortress_U2U.MsgId.CHOOSE_FORTRESS_BATTLE_PET;
    }
}
