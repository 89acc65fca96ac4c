/*
 * Declares one identifier, START_VERIFY_BATTLE, whose implicit value 0 equals default(MsgId).
 */
namespace BELVOLOR
{
    namespace CS_Verify2Battle
    {
        public enum MsgId
        {
            START_VERIFY_BATTLE,
        }
    }
}
