/*
 * Gives the castle window a name for each red-dot change id it handles from the NewLogic2UI table,
 * with each constant taken from a different entry. The castle window switches on these names to
 * decide which red dot to redraw. Several names differ from their entries, so a maintainer tracing
 * a sender should search by the entry.
 */
namespace BELVOLOR
{
    /// <summary>
    /// Red-dot ids UICastleWindow handles on "NewLogic2UI", from CS_NewLogic2UI.MsgId.
    /// </summary>
    public static class NewLogicEvent
    {
        /// <summary>
        /// These share FRAG_NEW_CHANGE and EQUIP_BOX_NEW_CHANGE with the bag's NEW_FRAG_UPDATE_MSG
        /// and NEW_EQUIP_BOX_UPDATE_MSG.
        /// </summary>
        public const int NewFragmentChange = (int)CS_NewLogic2UI.MsgId.FRAG_NEW_CHANGE;
        public const int NewEquipBoxStateUpdate = (int)CS_NewLogic2UI.MsgId.EQUIP_BOX_NEW_CHANGE;
        public const int NewWarriorActivityChance = (int)CS_NewLogic2UI.MsgId.DAILY_SIGN;
        public const int NewSellActivityGlobalRewardState = (int)CS_NewLogic2UI.MsgId.NEW_CUMULATIVE_CARD_CHANGE;
        /// <summary>
        /// NewPubHeroChanged and NewSummonStateUpdate share their entries with
        /// NewLogicMessageEnum's CheckPubNewDot and CheckSummonNewDot.
        /// </summary>
        public const int NewPubHeroChanged = (int)CS_NewLogic2UI.MsgId.PUB_NEW_CHANGE;
        public const int NewSummonStateUpdate = (int)CS_NewLogic2UI.MsgId.SUMMON_NEW_CHANGE;
        /// <summary>
        /// KINGTASK_NEW_CHANGE and NEW_KING_TASK are separate entries, so the two king task names
        /// change on separate casts.
        /// </summary>
        public const int NewKingTaskChanceUpdate = (int)CS_NewLogic2UI.MsgId.KINGTASK_NEW_CHANGE;
        public const int NewKingGuildTaskState = (int)CS_NewLogic2UI.MsgId.NEW_KING_TASK;
        /// <summary>
        /// The name and the entry differ here (WEEKLY_SIGN), as they do for NewCreationAltarChance
        /// (WARRIOR_ARENA_NEW_CHANGE) and NewTrainTowerHarvestChance (NEW_EXP_INSTANCE).
        /// </summary>
        public const int BlackListCountDownChange = (int)CS_NewLogic2UI.MsgId.WEEKLY_SIGN;
        public const int NewCarnivalCommonChance = (int)CS_NewLogic2UI.MsgId.CARNIVAL_NEW_SIGN;
        public const int NewUndoAchievementChance = (int)CS_NewLogic2UI.MsgId.NEW_TASK_CHANGE;
        /// <summary>
        /// NEW_EMAIL_CHANGE is also MSG_NL_2_UI.RECEIVE_MAIL_RPC_DATA, the id the settings menu
        /// handles.
        /// </summary>
        public const int NewMailChange = (int)CS_NewLogic2UI.MsgId.NEW_EMAIL_CHANGE;
        public const int NewCardActivityChance = (int)CS_NewLogic2UI.MsgId.CARD_ACTIVITY_NEW_CHANGE;
        public const int NewChatRecentIDChange = (int)CS_NewLogic2UI.MsgId.NEW_CHAT_REDDOT;
        public const int NewFundChange = (int)CS_NewLogic2UI.MsgId.NEW_FUND_CHANGE;
        public const int NewActivityPageStateChange = (int)CS_NewLogic2UI.MsgId.ACTIVITY_NEW_CHANGE;
        public const int NewFriendDataChance = (int)CS_NewLogic2UI.MsgId.NEW_FRIEND_REQ_CHANGE;
        /// <summary>
        /// The four adventure names come from the gold, hero fragment, fate and exp instance
        /// entries, in that order.
        /// </summary>
        public const int NewMultiAdventureChance = (int)CS_NewLogic2UI.MsgId.NEW_GOLD_INSTANCE;
        public const int NewHeroFragmentAdventureChance = (int)CS_NewLogic2UI.MsgId.NEW_HERO_FRAG_INSTANCE;
        public const int NewFateChipAdventureChance = (int)CS_NewLogic2UI.MsgId.NEW_FATE_INSTANCE;
        public const int NewTrainTowerHarvestChance = (int)CS_NewLogic2UI.MsgId.NEW_EXP_INSTANCE;
        public const int NewCreationAltarChance = (int)CS_NewLogic2UI.MsgId.WARRIOR_ARENA_NEW_CHANGE;
        public const int NewAutoArenaChance = (int)CS_NewLogic2UI.MsgId.NEW_AUTO_ARENA_BATTLE;
        public const int NewArenaBattleChance = (int)CS_NewLogic2UI.MsgId.ARENA_BATTLE_NEW_CHANGE;
        public const int NewGuildBossChance = (int)CS_NewLogic2UI.MsgId.NEW_GUILD_BOSS;
        public const int NewTamerChance = (int)CS_NewLogic2UI.MsgId.TAMER_NEW_CHANGE;
        public const int NewTimeLimitActivityStateReset = (int)CS_NewLogic2UI.MsgId.TIME_LIMIT_ACTIVITY_NEW_CHANGE;
        public const int NewFestivalActivityStateReset = (int)CS_NewLogic2UI.MsgId.FESTIVAL_ACTIVITY_NEW_CHANGE;
    }
}
