namespace BELVOLOR
{
    /// <summary>
    /// UI2Battle ids UISetTeamPosPopup casts, from CS_UI2Battle.MsgId.
    /// </summary>
    public static class MsgIds2Battle
    {
        public const int UpdateTeamServer = (int)CS_UI2Battle.MsgId.CHANGE_TEAM_POS;
    }
}
