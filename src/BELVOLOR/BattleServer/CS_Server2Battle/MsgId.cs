/*
 * Single message id for opening a new battle, with value 0.
 */
namespace BELVOLOR.BattleServer.CS_Server2Battle
{
    public enum MsgId
    {
        //开新战斗
        NEW_BATTLE,
    }
}
