/*
 * Each value is the int of a CS_BattleUnblock.MsgId member, so a handler compares against that
 * table's numbers.
 */
namespace BELVOLOR
{
    /// <summary>
    /// BattleUnblock ids UIMenuWindow handles, from CS_BattleUnblock.MsgId.
    /// </summary>
    public static class BattleUnblockMsg
    {
        /// <summary>
        /// BattleFail maps to CHALLENGE_FAIL; the training outcomes have their own ids below.
        /// </summary>
        public const int BattleFail = (int)CS_BattleUnblock.MsgId.CHALLENGE_FAIL;
        public const int ChangeFightStatus = (int)CS_BattleUnblock.MsgId.CHANGE_FIGHT_STATUS;
        public const int TrainFightLose = (int)CS_BattleUnblock.MsgId.TRAINING_FAIL;
        public const int TrainFightWin = (int)CS_BattleUnblock.MsgId.TRAINING_SUCCESS;
    }
}
