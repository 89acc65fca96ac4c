/*
 * Message payload naming the failed fight module, sent with the same "BattleUnblock" name as
 * ChangeFightStatus but a different first argument.
 */
using MMLib;

namespace BELVOLOR
{
    public class FightFailMsg : MMMessageEventArgs
    {
        public static FightFailMsg SharedInstance = new FightFailMsg();

        public FightModule FailedModule;
        public bool IsFastFightMode = false;//是否是扫荡失败的

        public FightFailMsg() : base(0, "BattleUnblock")
        {
        }
    }
}
