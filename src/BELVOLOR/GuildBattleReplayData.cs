/*
 * Holds one guild battle replay entry and wraps it as a loop-scroll row whose height is always
 * 146.
 */
using MMLib;
using MMLib.UI;
using UnityEngine.UI;

namespace BELVOLOR
{
    public class GuildBattleReplayData
    {
        public int ReplayID;
        public bool areWeWin;
        public bool areWeAttack;
        public string ourName;
        public string enemyName;
        public PersonalDisplayData ourPdData;
        public PersonalDisplayData enemyPdData;
        public int scoreDelta;
    }

    public class GuildBattleReplayLineLoopData : LoopScrollBaseData
    {
        public GuildBattleReplayData replayData;

        public override float GetSize()
        {
            return 146;
        }

        /// <summary>
        /// Keeps the reference that was passed in, so later changes to that object show through
        /// replayData.
        /// </summary>
        public GuildBattleReplayLineLoopData(GuildBattleReplayData data)
        {
            replayData = data;
        }
    }
}
