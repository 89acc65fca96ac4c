/*
 * Single message id for the battle-loading-finished event, with value 0.
 */
namespace BELVOLOR.BattleServer.CS_GameLogic2Battle
{
    public enum MsgId
    {
        //战斗加载完成
        GS_FINISHED,
    }
}
