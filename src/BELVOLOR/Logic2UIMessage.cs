/*
 * Names the Logic2UI ids that the menu window reacts to, mostly currency, level, profile and
 * battle-start results, plus one tutorial id. Each value is the int of a member of a CS_* table,
 * so a number here changes only when that table does.
 */
namespace BELVOLOR
{
    /// <summary>
    /// Event ids UIMenuWindow handles and casts, from the CS_* message tables.
    /// </summary>
    public static class Logic2UIMessage
    {
        public const int SET_USER_GOLD_VALUE = (int)CS_Logic2UI.MsgId.UPDATE_USER_GOLD;
        public const int SET_USER_DIAMOND_VALUE = (int)CS_Logic2UI.MsgId.UPDATE_USER_DIAMOND;
        /// <summary>
        /// The level value tracks UPDATE_USER_EXP; the level-up below is a separate id.
        /// </summary>
        public const int SET_USER_LEVEL_VALUE = (int)CS_Logic2UI.MsgId.UPDATE_USER_EXP;
        public const int INCREASE_USER_LEVEL = (int)CS_Logic2UI.MsgId.UPDATE_USER_LEVEL;
        /// <summary>
        /// The *_GOTO_BATTLE and *_BEGIN ids each map a different mode's opponent or data result,
        /// so each mode's battle start has its own id.
        /// </summary>
        public const int TOWER_LIST_PAGE_BEGIN_BATTLE = (int)CS_Logic2UI.MsgId.SELECT_ARENA_OPPO_SUCCESS;
        public const int WARRIOR_ARENA_GOTO_BATTLE = (int)CS_Logic2UI.MsgId.SYNC_BATTLE_READY;
        public const int GUILD_BATTLE_GOTO_BATTLE = (int)CS_Logic2UI.MsgId.GET_GUILD_BATTLE_OPPO;
        public const int WARRIOR_ARENA_BATTLE_BEGIN = (int)CS_Logic2UI.MsgId.GET_WARRIOR_OPPO;
        public const int ARENA_REPLAY_BEGIN_REPLAY = (int)CS_Logic2UI.MsgId.GET_ARENA_REPLAY_DATA;
        public const int FRIEND_GOTO_BATTLE = (int)CS_Logic2UI.MsgId.GET_FRIEND_HERO_DATA;
        public const int GUILD_BOSS_GOTO_BATTLE = (int)CS_Logic2UI.MsgId.GET_BUILD_BOSS_DATA;
        /// <summary>
        /// GET_USER_ICON_RESULT is also EventType.UpdatePrivilegeBadgePopupList.
        /// </summary>
        public const int CHANGE_USER_ICON = (int)CS_Logic2UI.MsgId.GET_USER_ICON_RESULT;
        public const int TRAIN_TOWER_GOTO_BATTLE = (int)CS_Logic2UI.MsgId.GET_TOWER_BOSS_DATA;
        public const int INSTANCE_GOTO_BATTLE = (int)CS_Logic2UI.MsgId.GET_INSTANCE_BOSS_DATA;
        public const int CHANGE_USER_NAME = (int)CS_Logic2UI.MsgId.GET_USER_NAME_RESULT;
        public const int TRAIN_FIELD_BEGIN_BATTLE = (int)CS_Logic2UI.MsgId.TRAINING_DATA_PREPARED;
        /// <summary>
        /// START_SENIOR_ARENA_FIGHT is also EnumMessageCenterComm.GotoSeniorArenaPage.
        /// </summary>
        public const int SENIOR_ARENA_GOTO_BATTLE = (int)CS_Logic2UI.MsgId.START_SENIOR_ARENA_FIGHT;
        public const int EMPLOYER_GOTO_BATTLE = (int)CS_Logic2UI.MsgId.GET_MINE_BATTLE_ENEMY;
        /// <summary>
        /// Unlike the rest this comes from CS_Tutorial, so it belongs to the tutorial table rather
        /// than to Logic2UI.
        /// </summary>
        public const int TUTO_SHOW_CASTLEBTN_GUIDE = (int)CS_Tutorial.MsgId.TUTO_CLOUD_WILL_OPEN;
    }
}
