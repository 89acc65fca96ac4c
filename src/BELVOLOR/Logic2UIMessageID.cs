namespace BELVOLOR
{
    /// <summary>
    /// Logic2UI ids UIGuildBattleFightWindow handles, from CS_Logic2UI.MsgId.
    /// </summary>
    public static class Logic2UIMessageID
    {
        public const int UpdateGuildCoinCount = (int)CS_Logic2UI.MsgId.GET_NEW_REWARD;
        public const int RallySucceed = (int)CS_Logic2UI.MsgId.GET_GUILD_BATTLE_FIGHT_PAGE_DATA;
    }
}
