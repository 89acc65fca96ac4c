namespace BELVOLOR
{
    /// <summary>
    /// Event ids UIGuildTechWindow handles, from the CS_* message tables.
    /// </summary>
    public static class MMMessageId
    {
        public const int OpenGuildTechDetail = (int)CS_UI2UI.MsgId.CHOOSE_GUILD_TECH;
        public const int CoinUpdated = (int)CS_Logic2UI.MsgId.GET_NEW_REWARD;
    }
}
