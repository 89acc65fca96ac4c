namespace BELVOLOR
{
    /// <summary>
    /// UI2UI ids UIGuildBattlePrizePopup handles, from CS_UI2UI.MsgId.
    /// </summary>
    public static class UI2UIMessageID
    {
        public const int PressGuildBattleRankItem = (int)CS_UI2UI.MsgId.PRESS_GUILD_BATTLE_RANK_ITEM;
    }
}
