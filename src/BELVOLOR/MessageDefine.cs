/*
 * Puts the hero change window's and the guild battle window's ids in one class. The UI2UI ids are
 * picks made inside a window; the Logic2UI ids are replies. Each hero change reply comes in a
 * plain form and a diamond form, and only the enum entry keeps the two apart.
 */
namespace BELVOLOR
{
    /// <summary>
    /// Event ids UIHeroChangeWindow and UIGuildBattleWindow handle, from the CS_* message tables.
    /// </summary>
    public static class MessageDefine
    {
        public const int EVENT_SelectHeroToChange = (int)CS_UI2UI.MsgId.SELECT_HERO_TO_CHANGE;
        public const int EVENT_ToChooseNewHero = (int)CS_UI2UI.MsgId.CHOOSE_ADVANCED_HERO_CHANGE_HERO;
        public const int EVENT_AdvancedHeroChangeCheckMaterialListResult = (int)CS_UI2UI.MsgId.CHOOSE_ADVANCED_HERO_CHANGE_MATERIAL;
        public const int EVENT_DiamondHeroChangeChooseAdvancedInitHero = (int)CS_UI2UI.MsgId.CHOOSE_DIAMOND_HERO_CHANGE_HERO;
        /// <summary>
        /// MainUser_ChangeTicketMaterial and GUILD_COIN_CHANGE are both GET_NEW_REWARD. A single
        /// switch can therefore take only one of them as a case label, since C# rejects duplicate
        /// case values.
        /// </summary>
        public const int MainUser_ChangeTicketMaterial = (int)CS_Logic2UI.MsgId.GET_NEW_REWARD;
        public const int EVENT_HeroChangeCostGetResult = (int)CS_Logic2UI.MsgId.GET_HERO_CHANGE_COST;
        public const int EVENT_HeroChangeHeroGetResult = (int)CS_Logic2UI.MsgId.GET_HERO_CHANGE_RESULT;
        public const int EVENT_HeroChangeResultKeepSuccessful = (int)CS_Logic2UI.MsgId.SAVE_HERO_CHANGE_RESULT;
        /// <summary>
        /// The advanced change has only this save reply; it shares no cost or result id with the
        /// plain or diamond forms.
        /// </summary>
        public const int EVENT_AdvancedHeroChangeGetResult = (int)CS_Logic2UI.MsgId.SAVE_HERO_ADVANCED_CHANGE_RESULT;
        public const int EVENT_DiamondHeroChangeCostGetResult = (int)CS_Logic2UI.MsgId.GET_HERO_DIAMOND_CHANGE_COST;
        public const int EVENT_DiamondHeroChangeHeroGetResult = (int)CS_Logic2UI.MsgId.GET_HERO_DIAMOND_CHANGE_RESULT;
        public const int EVENT_DiamondHeroChangeResultKeepSuccessful = (int)CS_Logic2UI.MsgId.SAVE_HERO_DIAMOND_CHANGE_RESULT;
        /// <summary>
        /// This is the same id as UI2UIMessageID.PressGuildBattleRankItem, so the battle window and
        /// the prize popup both match the same press.
        /// </summary>
        public const int GUILD_BATTLE_RANK_DOWN = (int)CS_UI2UI.MsgId.PRESS_GUILD_BATTLE_RANK_ITEM;
        public const int GUILD_BATTLE_SUCCESS = (int)CS_Logic2UI.MsgId.GET_GUILD_BATTLE_MAIN_PAGE_DATA;
        public const int GUILD_BATTLE_SEASON_RANK_SUCCESS = (int)CS_Logic2UI.MsgId.GET_NEW_GUILD_BATTLE_RANK_DATA;
        public const int GUILD_BATTLE_PLAYOFF_SUCCESS = (int)CS_Logic2UI.MsgId.GET_NEW_GUILD_PLAYOFF_MAP_DATA;
        public const int GUILD_BATTLE_APPLY_CHANGE_TO_BATTLE_SETTING = (int)CS_Logic2UI.MsgId.UPDATE_GUILD_BATTLE_MEMBER;
        public const int GUILD_COIN_CHANGE = (int)CS_Logic2UI.MsgId.GET_NEW_REWARD;
    }
}
