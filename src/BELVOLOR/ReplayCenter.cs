/*
 * Hands out the arena replay stored on the blackboard under ArenaReplayData.
 */
using Gamelogic;

namespace BELVOLOR
{
    public class ReplayCenter : IReplayCenter
    {
        public IReplayData GetArenaReplayData()
        {
            return GS2CSHandler.BlackBoard.GetInfo<ArenaReplay>("ArenaReplayData");
        }
    }
}
