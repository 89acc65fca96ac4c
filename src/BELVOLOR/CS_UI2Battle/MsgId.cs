/*
 * Names 37 integer identifiers valued 0 through 36 purely by declaration position, since no member
 * sets a number; blank lines group members visually but do not change numbering.
 */
namespace BELVOLOR
{
    namespace CS_UI2Battle
    {
        public enum MsgId
        {
            CHALLENGE_STAGE_BOSS,
            PASS_STAGE,
            CHANGE_TEAM_POS,
            START_FAST_ARENA_FIGHT,
            START_FAST_TOWER_FIGHT,
            START_FAST_WARRIOR_FIGHT,
            START_FAST_TRAINING_FIGHT,
            START_FAST_ADV_MONSTER_FIGHT,
            START_FAST_ADV_BOSS_FIGHT,
            START_GUILD_BOSS_FAST_FIGHT,
            START_ARENA_FIGHT,
            START_GUILD_BATTLE,
            START_WARRIOR_ARENA_FIGHT,
            START_SYNC_BATTLE,
            PLAY_REPLAY,
            START_TOWER_FIGHT,
            START_MINE_FIGHT,

            START_INSTANCE_FIGHT,
            START_ADV_MONSTER_FIGHT,
            START_ADV_BOSS_FIGHT,
            START_GUILD_BOSS_FIGHT,
            START_TRAINING_FIGHT,
            START_FRIEND_FIGHT,

            START_FORTRESS_MONSTER_FIGHT,
            START_FORTRESS_ELITE_MONSTER_FIGHT,
            START_FORTRESS_BOSS_FIGHT,

            START_SENIOR_ARENA_FIGHT,

            /// <summary>
            /// Value 27; inserting a member anywhere above shifts this value and every later one up
            /// by one.
            /// </summary>
            CONTINUE_GAME_FLOW,
            HERO_LEVEL_UP,
            HERO_RANK_UP,
            CHANGE_FIGHT_SPEED,
            CHANGE_AUTO_FIGHT_STATE,
            EXIT_REPLAY,
            CHANGE_SUIT_SKILL,
            CHANGE_SPE_SKILL,

            DISABLE_BATTLE_SOUND,
            /// <summary>
            /// Last member at 36; the trailing comma is legal and lets a new member be appended
            /// without editing this line.
            /// </summary>
            ENABLE_BATTLE_SOUND,
        }
    }
}
