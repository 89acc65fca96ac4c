/*
 * Gives arena messages one enum: the first nine members mirror ids of the unqualified MsgId table,
 * the last three the CS_Logic2UI events cast to the UI. Casting a member back to int gives its
 * source id.
 */
namespace Gamelogic
{
    /// <summary>
    /// Arena reply ids, from MsgId, and the arena events cast to the UI, from CS_Logic2UI.MsgId.
    /// </summary>
    public enum ECSID
    {
        EMsgToCsfromGsGetArenaRewards = (int)MsgId.EMsgToCsfromGsGetArenaRewards,
        EMsgToCsfromGsGetArenaSeasonData = (int)MsgId.EMsgToCsfromGsGetArenaSeasonData,
        EMsgToCsfromGsGetArenaOldTopRecords = (int)MsgId.EMsgToCsfromGsGetArenaOldTopRecords,
        EMsgToCsfromGsGetArenaRankRecords = (int)MsgId.EMsgToCsfromGsGetArenaRankRecords,
        EMsgToCsfromGsGeArenaOwnRecords = (int)MsgId.EMsgToCsfromGsGeArenaOwnRecords,
        EMsgToCsfromGsMatchArenaEnemy = (int)MsgId.EMsgToCsfromGsMatchArenaEnemy,
        EMsgToCsfromGsGetArenaEnemyDetail = (int)MsgId.EMsgToCsfromGsGetArenaEnemyDetail,
        EMsgToCsfromGsUpdateAbattleResult = (int)MsgId.EMsgToCsfromGsUpdateAbattleResult,
        EMsgToCsfromGsSelectedArenaEnemy = (int)MsgId.EMsgToCsfromGsSelectedArenaEnemy,
        /// <summary>
        /// CS_Logic2UI is reached through BELVOLOR because this enum lives in Gamelogic; the cast
        /// keeps only the number.
        /// </summary>
        EMsgToUIfromLogicArenaMatchRefreshDataEvent = (int)BELVOLOR.CS_Logic2UI.MsgId.GET_ARENA_MATCH_ENEMY_DATA,
        EMsgToUIfromLogicArenaArenaResultEvent = (int)BELVOLOR.CS_Logic2UI.MsgId.SELECT_ARENA_OPPO_SUCCESS,
        EMsgToUIfromLogicGetActivityRewards = (int)BELVOLOR.CS_Logic2UI.MsgId.REFRESH_ARENA_USER_SCORE,
    }
}
