namespace MMLib.BehaviorTree
{
    /// <summary>
    /// Status codes of MMRunningStatus by name; UserCancel is what OnExit gets when the tree moves
    /// away from a running action.
    /// </summary>
    public enum ENodeState
    {
        Running = MMRunningStatus.EXECUTING,
        Success = MMRunningStatus.FINISHED,
        UserCancel = MMRunningStatus.TRANSITION,
    }
}
