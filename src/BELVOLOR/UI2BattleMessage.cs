/*
 * Names the fight-start ids the menu window sends on the UI2Battle table. INIT_* ids start a full
 * fight, or a replay in one case. The CLOSE_* fast ids, apart from CLOSE_AUTO_STAGE, exist only
 * for some modes.
 */
namespace BELVOLOR
{
    /// <summary>
    /// UI2Battle ids UIMenuWindow casts, from CS_UI2Battle.MsgId. The CLOSE_* ids are the fast-fight
    /// starts; CLOSE_AUTO_STAGE continues the game flow as the result popups do.
    /// </summary>
    public static class UI2BattleMessage
    {
        public const int CLOSE_AUTO_STAGE = (int)CS_UI2Battle.MsgId.CONTINUE_GAME_FLOW;
        /// <summary>
        /// Fast fights exist for the arena, warrior arena, guild boss, tower and training field,
        /// each with an INIT_ partner below.
        /// </summary>
        public const int CLOSE_ARENA_SELECT_ENEMY = (int)CS_UI2Battle.MsgId.START_FAST_ARENA_FIGHT;
        public const int CLOSE_WARRIOR_ARENA = (int)CS_UI2Battle.MsgId.START_FAST_WARRIOR_FIGHT;
        public const int CLOSE_GUILD_BOSS = (int)CS_UI2Battle.MsgId.START_GUILD_BOSS_FAST_FIGHT;
        public const int CLOSE_TOWER = (int)CS_UI2Battle.MsgId.START_FAST_TOWER_FIGHT;
        public const int CLOSE_TRAIN_FIELD = (int)CS_UI2Battle.MsgId.START_FAST_TRAINING_FIGHT;
        public const int INIT_ARENA_BATTLE = (int)CS_UI2Battle.MsgId.START_ARENA_FIGHT;
        /// <summary>
        /// Guild battle, friend, instance and mine fights have only an INIT_ id and no fast form.
        /// </summary>
        public const int INIT_GUILD_BATTLE = (int)CS_UI2Battle.MsgId.START_GUILD_BATTLE;
        public const int INIT_WARRIOR_ARENA_BATTLE = (int)CS_UI2Battle.MsgId.START_WARRIOR_ARENA_FIGHT;
        public const int INIT_FRIEND_BATTLE = (int)CS_UI2Battle.MsgId.START_FRIEND_FIGHT;
        public const int INIT_GUILD_BOSS_BATTLE = (int)CS_UI2Battle.MsgId.START_GUILD_BOSS_FIGHT;
        public const int INIT_TOWER_BATTLE = (int)CS_UI2Battle.MsgId.START_TOWER_FIGHT;
        public const int INIT_INSTANCE_BATTLE = (int)CS_UI2Battle.MsgId.START_INSTANCE_FIGHT;
        public const int INIT_TRAIN_FIELD_BATTLE = (int)CS_UI2Battle.MsgId.START_TRAINING_FIGHT;
        /// <summary>
        /// INIT_EMPLOYER_BATTLE is the START_MINE_FIGHT entry.
        /// </summary>
        public const int INIT_EMPLOYER_BATTLE = (int)CS_UI2Battle.MsgId.START_MINE_FIGHT;
        /// <summary>
        /// INIT_ARENA_REPLAY plays a replay rather than starting a fight, though it is named with
        /// the INIT_ ids.
        /// </summary>
        public const int INIT_ARENA_REPLAY = (int)CS_UI2Battle.MsgId.PLAY_REPLAY;
    }
}
