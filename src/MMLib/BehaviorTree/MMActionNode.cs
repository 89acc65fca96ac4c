namespace MMLib.BehaviorTree
{
    /// <summary>
    /// Leaf node that runs an action over several updates: OnEnter on the first update, OnExecute
    /// on each update until it returns a finished status, then OnExit with that status. A
    /// transition away from a running action calls OnExit with ENodeState.UserCancel.
    /// </summary>
    public abstract class MMActionNode : MMBTTreeNodeBase
    {
        private const int ACTION_READY = 0;
        private const int ACTION_RUNNING = 1;
        private const int ACTION_FINISHED = 2;

        private class MMActionNodeContext : IMMTreeNodeContext
        {
            internal int status = ACTION_READY;
            internal bool needExit;
            internal object userData;
        }

        public MMActionNode() : base(0)
        {
        }

        public bool IsReady(MMWorkingData wData)
        {
            return GetContext<MMActionNodeContext>(wData).status == ACTION_READY;
        }

        public bool IsRunning(MMWorkingData wData)
        {
            return GetContext<MMActionNodeContext>(wData).status == ACTION_RUNNING;
        }

        public bool IsFinished(MMWorkingData wData)
        {
            return GetContext<MMActionNodeContext>(wData).status == ACTION_FINISHED;
        }

        protected override int OnUpdate(MMWorkingData wData)
        {
            MMActionNodeContext context = GetContext<MMActionNodeContext>(wData);
            int runningStatus = MMRunningStatus.FINISHED;
            if (context.status == ACTION_READY)
            {
                OnEnter(wData);
                context.needExit = true;
                context.status = ACTION_RUNNING;
            }

            if (context.status == ACTION_RUNNING)
            {
                runningStatus = OnExecute(wData);
                if (MMRunningStatus.IsFinished(runningStatus))
                {
                    context.status = ACTION_FINISHED;
                }
            }

            // A finished action exits in the same update and is ready to start again.
            if (context.status == ACTION_FINISHED)
            {
                if (context.needExit)
                {
                    OnExit(wData, runningStatus);
                }
                context.status = ACTION_READY;
                context.needExit = false;
            }
            return runningStatus;
        }

        protected override void OnTransition(MMWorkingData wData)
        {
            MMActionNodeContext context = GetContext<MMActionNodeContext>(wData);
            if (context.needExit)
            {
                OnExit(wData, (int)ENodeState.UserCancel);
            }
            context.status = ACTION_READY;
            context.needExit = false;
        }

        /// <summary>
        /// The action's own state for this working data, created on first use.
        /// </summary>
        protected T GetUserContextData<T>(MMWorkingData wData) where T : class, new()
        {
            MMActionNodeContext context = GetContext<MMActionNodeContext>(wData);
            if (context.userData == null)
            {
                context.userData = new T();
            }
            return (T)context.userData;
        }

        protected virtual void OnEnter(MMWorkingData wData)
        {
        }

        protected virtual int OnExecute(MMWorkingData wData)
        {
            return MMRunningStatus.FINISHED;
        }

        protected virtual void OnExit(MMWorkingData wData, int runningStatus)
        {
        }
    }
}
