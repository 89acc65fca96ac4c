/*
 * Single battle-server message id; BATTLE_RESULT gets value 0 from its position.
 */
namespace BELVOLOR.BattleServer.CS_Battle2Server
{
    public enum MsgId
    {
        //战斗结算
        BATTLE_RESULT,
    }
}
