/*
 * Message payload telling listeners that fight availability changed and whether the last battle
 * failed; one shared static instance is reused.
 */
using MMLib;

namespace BELVOLOR
{
    public class ChangeFightStatus : MMMessageEventArgs
    {
        public static ChangeFightStatus SharedInstance = new ChangeFightStatus();

        //变成可以挑战了，或者挑战不可用了
        public bool IsFightAvailableNow = false;

        //上场次战斗结果是失败
        public bool IsLastBattleFail = false;


        public ChangeFightStatus() : base(1, "BattleUnblock")
        {
        }

    }
}
