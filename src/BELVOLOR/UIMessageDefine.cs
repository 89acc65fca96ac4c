namespace BELVOLOR
{
    /// <summary>
    /// UI2UI ids UITavernWindow and UIGuildBossWindow handle, from CS_UI2UI.MsgId.
    /// </summary>
    public static class UIMessageDefine
    {
        public const int UI_SHOW_NEW_PUB_HERO_EVENT = (int)CS_UI2UI.MsgId.SHOW_TAVERN_HERO_DETAIL;
        public const int UI_EVENT_GUILDBOSSITEMSELECT = (int)CS_UI2UI.MsgId.CHOOSE_GUILD_BOSS;
    }
}
