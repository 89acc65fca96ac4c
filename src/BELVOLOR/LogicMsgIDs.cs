namespace BELVOLOR
{
    /// <summary>
    /// Logic2UI ids UISetTeamPosPopup handles and casts, from CS_Logic2UI.MsgId.
    /// </summary>
    public static class LogicMsgIDs
    {
        public const int UpdateTeamPostionSuccess = (int)CS_Logic2UI.MsgId.SAVE_TEAM_SUCCESS;
        public const int UpdateWarriorTeamDataSuccess = (int)CS_Logic2UI.MsgId.SAVE_WARRIOR_TEAM_POS;
        public const int UpdateAdventureTeamSuccess = (int)CS_Logic2UI.MsgId.SAVE_ADV_TEAM_POS;
    }
}
