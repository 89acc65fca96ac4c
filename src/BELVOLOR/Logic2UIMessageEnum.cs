namespace BELVOLOR
{
    /// <summary>
    /// Logic2UI ids UICreateOrJoinGuildWindow handles, from CS_Logic2UI.MsgId.
    /// </summary>
    public enum Logic2UIMessageEnum
    {
        GuildListChange = (int)CS_Logic2UI.MsgId.GET_JOIN_GUILD_INFO,
    }
}
