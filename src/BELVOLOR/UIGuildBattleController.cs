namespace BELVOLOR
{
    /// <summary>
    /// UI2UI ids the guild battle rank and member items cast, from CS_UI2UI.MsgId.
    /// </summary>
    public static class UIGuildBattleController
    {
        public enum UEvent
        {
            PressRankItem = (int)CS_UI2UI.MsgId.PRESS_GUILD_BATTLE_RANK_ITEM,
            ChooseBattleMember = (int)CS_UI2UI.MsgId.CHOOSE_GUILD_BATTLE_MEMBER,
        }
    }
}
