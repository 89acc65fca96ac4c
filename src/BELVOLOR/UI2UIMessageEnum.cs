namespace BELVOLOR
{
    /// <summary>
    /// UI2UI ids UICreateOrJoinGuildWindow handles, from CS_UI2UI.MsgId.
    /// </summary>
    public enum UI2UIMessageEnum
    {
        GUILD_ICON_CHOOSE = (int)CS_UI2UI.MsgId.CHOOSE_GUILD_ICON,
    }
}
