namespace MMLib.BehaviorTree
{
    /// <summary>
    /// The status codes a node's update returns: 0 still running, 1 finished, 2 left by a
    /// transition, negative an error. Errors count as finished too.
    /// </summary>
    public static class MMRunningStatus
    {
        public const int EXECUTING = 0;
        public const int FINISHED = 1;
        public const int TRANSITION = 2;
        public const int ERROR = -1;

        public static bool IsFinished(int status)
        {
            return status != EXECUTING;
        }

        public static bool IsError(int status)
        {
            return status < 0;
        }
    }
}
