/*
 * Names ten integer identifiers, numbered 0 to 9 in declaration order because no member sets a
 * value.
 */
namespace BELVOLOR
{
    namespace CS_NewLogic
    {
        public enum MsgId
        {
            GOLD_CHANGE,
            ITEM_CHANGE,
            FRAG_CHANGE,
            EQUIP_BOX_CHANGE,
            PUB_RD,
            KINGTASK_RD,
            SUMMON_RD,

            DAILY_SIGN,
            GOLD_GET_SIGN,

            WEEKLY_SIGN_ACTIVITY_SIGN,
        }
    }
}
