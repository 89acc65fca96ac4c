/*
 * Names integer identifiers in three explicitly started runs: 1 to 9, 1000 to 1005, and 100000
 * alone.
 */
namespace BELVOLOR
{
    namespace CS_TextPopup
    {
        public enum MsgId
        {
            /// <summary>
            /// Starting at 1 leaves 0, the value of default(MsgId), without a named member.
            /// </summary>
            NOT_ENOUGH_GOLD = 1,
            NOT_ENOUGH_DIAMOND,
            NOT_ENOUGH_ITEM,
            NOT_ENOUGH_HERO_CAP,
            NOT_ENOUGH_FRIEND_COIN,
            HERO_LOCKED,
            NOT_ENOUGH_ARENA_TICKET,
            NOT_ENOUGH_TOWER_TICKET,
            NOT_ENOUGH_PET_FRAG,

            /// <summary>
            /// Restarts numbering, so CAST_SKILL_FAIL below is 1005.
            /// </summary>
            NOT_ENOUGH_ENERGY = 1000,
            SKILL_IN_CD,
            NO_PROPER_TARGET,
            CANNOT_CAST_SKILL_NOW,
            SKILL_ALREADY_CASTING,
            CAST_SKILL_FAIL,

            SERVER_RETURN_ERROR = 100000,
        }
    }
}
