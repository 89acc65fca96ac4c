namespace BELVOLOR
{
    /// <summary>
    /// UI2UI ids of the guild tech and guild icon choosers, from CS_UI2UI.MsgId.
    /// </summary>
    public static class DQEvent
    {
        public static class E_Event
        {
            public const int E_OpenGuildTechUpdatePopup = (int)CS_UI2UI.MsgId.CHOOSE_GUILD_TECH;
            public const int E_OpenGuildIconChoosePopup = (int)CS_UI2UI.MsgId.CHOOSE_GUILD_ICON;
        }
    }
}
