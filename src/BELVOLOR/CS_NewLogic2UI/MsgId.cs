/*
 * Names 33 integer identifiers, numbered 0 to 32 by position alone; it is a separate type from the
 * other nested MsgId enums, so a shared name does not mean a shared value.
 */
namespace BELVOLOR
{
    namespace CS_NewLogic2UI
    {
        public enum MsgId
        {
            HERO_NEW_CHANGE,
            FRAG_NEW_CHANGE,
            EQUIP_BOX_NEW_CHANGE,
            NEW_TASK_CHANGE,
            NEW_EMAIL_CHANGE,
            /// <summary>
            /// Value 5, while DAILY_SIGN in the CS_NewLogic enum is 7; the two types need an
            /// explicit cast to be compared.
            /// </summary>
            DAILY_SIGN,
            GOLD_GET_CHANGE,
            ITEM_NEW_CHANGE,
            PUB_NEW_CHANGE,
            KINGTASK_NEW_CHANGE,
            FORTRESS_NEW_CHANGE,
            SUMMON_NEW_CHANGE,

            ACTIVITY_NEW_CHANGE,

            CARD_ACTIVITY_NEW_CHANGE,
            CARNIVAL_NEW_SIGN,

            NEW_CHAT_REDDOT,

            NEW_FUND_CHANGE,
            NEW_FRIEND_REQ_CHANGE,
            NEW_TRAIN_TOWER_STORE_CHANGE,
            NEW_CUMULATIVE_CARD_CHANGE,
            NEW_GOLD_INSTANCE,
            NEW_EXP_INSTANCE,
            NEW_HERO_FRAG_INSTANCE,
            NEW_FATE_INSTANCE,
            NEW_AUTO_ARENA_BATTLE,
            ARENA_BATTLE_NEW_CHANGE,
            WARRIOR_ARENA_NEW_CHANGE,
            NEW_GUILD_BOSS,
            NEW_KING_TASK,
            TAMER_NEW_CHANGE,

            TIME_LIMIT_ACTIVITY_NEW_CHANGE,
            FESTIVAL_ACTIVITY_NEW_CHANGE,

            /// <summary>
            /// Last member at 32, so appending after it leaves every earlier value unchanged.
            /// </summary>
            WEEKLY_SIGN,
        }
    }
}
