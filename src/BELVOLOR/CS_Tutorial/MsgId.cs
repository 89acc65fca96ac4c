/*
 * Names integer identifiers numbered 0 to 16 in order, then a second run that restarts at 1000.
 */
namespace BELVOLOR
{
    namespace CS_Tutorial
    {
        public enum MsgId
        {
            CONTINUE_CHECK,
            ENTER_CASTLE_WINDOW,
            TEACH_GET_EGG_FINISH,
            TEACH_ACCE_GET_EGG_FINISH,
            ENTER_HERO_SELECT_WINDOW,
            ENTER_FIGHT_WINDOW,
            START_STAGE_BOSS_FIGHT,
            TUTO_CLOUD_WILL_OPEN,
            ENTER_HERO_EQUIP,
            ENTER_SUMMON_WINDOW,
            READY_CAST_SKILL,
            SET_FIGHT_TEAM_2_FINISH,
            ENTER_STAGE_FIGHT,
            OPEN_CASTLE_INTENDED_BANNER,
            OPEN_SET_TEAM_POS_WINDOW,
            ENTER_FORTRESS_MODE,
            GET_A_EGG,
            /// <summary>
            /// Explicit 1000 makes SET_USER_NAME 1001; members added to the first run stay clear of
            /// these two until that run reaches 1000.
            /// </summary>
            PUB_TUTO_FIXED = 1000,
            SET_USER_NAME,
        }
    }
}
