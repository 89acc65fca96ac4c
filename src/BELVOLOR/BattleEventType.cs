/*
 * Names the UI2Battle ids the replay window casts, each the int value of a CS_UI2Battle.MsgId
 * member.
 */
namespace BELVOLOR
{
    /// <summary>
    /// UI2Battle ids UIReplayFightWindow casts, from CS_UI2Battle.MsgId.
    /// </summary>
    public static class BattleEventType
    {
        public const int ExitReplayBattle = (int)CS_UI2Battle.MsgId.EXIT_REPLAY;
        public const int StartReplayBattle = (int)CS_UI2Battle.MsgId.PLAY_REPLAY;
        /// <summary>
        /// Despite its name this is CONTINUE_GAME_FLOW, the same id as ENetMessageType.UI2Battle.
        /// </summary>
        public const int CloseReplayBattle = (int)CS_UI2Battle.MsgId.CONTINUE_GAME_FLOW;
        public const int ChangeFightSpeedEvent = (int)CS_UI2Battle.MsgId.CHANGE_FIGHT_SPEED;
    }
}
