/*
 * Numbers battle messages between two servers: the 2600x IDs travel one way and the 12600x IDs
 * travel the other.
 */
namespace Gamelogic
{
    public enum MsgIdBattle
    {
        GsfromBsAll = 0,
        // begin-转发
        EMsgToBsfromGsSendBattleData   = 26002,  // 发送战斗数据
        EMsgToBsfromGsSendBattleEnd    = 26003,  // 战斗结束
        EMsgToBsfromGsSendAreanBattleData = 26004, // 发送竞技场战斗数据
        // end-转发
        EMsgToGsfromBsSendBattleData = 126002,
        EMsgToGsfromBsSendBattleEnd  = EMsgToGsfromBsSendBattleData + 1,
        EMsgToGsfromBsSendAreanBattleData  = EMsgToGsfromBsSendBattleEnd + 1,
        /// <summary>
        /// Each chained value adds one, giving 126003, 126004, and then 126005 for this end marker.
        /// </summary>
        EMsgToGsfromBsEnd            = EMsgToGsfromBsSendAreanBattleData + 1,
    }
}
