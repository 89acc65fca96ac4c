namespace BELVOLOR
{
    /// <summary>
    /// Event ids of the replay window and the privilege badge popup, from the CS_* message tables.
    /// </summary>
    public static class EventType
    {
        public const int UIPrivilegeBadgePoupupData = (int)CS_UI2UI.MsgId.CHECK_PRIVILEGE_BADGE;
        public const int UpdatePrivilegeBadgePopupList = (int)CS_Logic2UI.MsgId.GET_USER_ICON_RESULT;
        public const int ConstructHaloData = (int)CS_UI2UI.MsgId.REPLAY_SHOW_HALO;
        public const int UpdateEnergyProgress = (int)CS_Battle2UI.MsgId.UPDATE_ENERGY;
        public const int RefreshSkillCooldown = (int)CS_Battle2UI.MsgId.UPDATE_COOL_DOWN;
        public const int UpdateSkillCastStatus = (int)CS_Battle2UI.MsgId.SET_SKILL_STATE;
        public const int RefreshPetEnergy = (int)CS_Battle2UI.MsgId.UPDATE_PET_ENERGY;
        public const int FightCloudStatus = (int)CS_Battle2UI.MsgId.SET_CLOUD_STATUS;
    }
}
