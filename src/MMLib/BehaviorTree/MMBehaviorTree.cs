/*
 * Behavior tree nodes run in two phases each tick. Evaluate decides whether a node may run: it
 * checks the node's optional MMPrecondition first, then the node's own InternalEvalute. Update
 * then does the work and returns an int status. Nodes keep no run-time state in their fields;
 * GetContext stores one context object per node inside the MMWorkingData, keyed by a process-wide
 * unique id, so one tree can serve many working-data objects. Transition makes a node and its
 * active child reset that context. Composite nodes need Evaluate to run before Update in the same
 * tick, because evaluation records which child Update will run.
 */
namespace MMLib.BehaviorTree
{
    /// <summary>
    /// 行为节点
    /// </summary>
    public abstract class MMBTTreeNodeBase : MMTreeNode
    {
        /// <summary>
        /// Shared by every node type. GenUniqueId reads and advances it only under UIdLock, so
        /// nodes built on different threads get distinct ids.
        /// </summary>
        private static int   UniqueIdCount = 0;
        private static object UIdLock             = new object();


        /// <summary>
        /// Set once from GenUniqueId and returned by GetHashCode, so it is the key of this node's
        /// context in the working data.
        /// </summary>
        protected int _uniqueId;
        protected MMPrecondition _precondition;
        protected string _name;

        /// <summary>
        /// The first id handed out is 1. Once the counter has reached int.MaxValue, the next call
        /// returns 0 and counting continues from there, so ids repeat only after that many nodes.
        /// </summary>
        private static int GenUniqueId()
        {
            lock (UIdLock)
            {
                if (UniqueIdCount >= int.MaxValue)
                {
                    UniqueIdCount = 0;
                }
                else
                {
                    UniqueIdCount += 1;
                }
                return UniqueIdCount;
            }
        }

        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        public MMBTTreeNodeBase(int maxChildCount) : base(maxChildCount) 
        {
            _uniqueId = GenUniqueId();
        }

        /// <summary>
        /// 评估节点是否满足运行条件
        /// </summary>
        public bool Evaluate(MMWorkingData wData)
        {
            // The short-circuit order matters. InternalEvalute runs only when there is no
            // precondition or it passes, so side effects in overrides, such as a selector
            // recording its chosen child, happen only for nodes allowed to run.
            return (_precondition == null || _precondition.Evaluate(wData)) && InternalEvalute(wData);
        }

        /// <summary>
        /// 更新节点
        /// </summary>
        public int Update(MMWorkingData wData)
        {
            // The composites here test this value with MMRunningStatus.IsFinished. The base
            // OnUpdate returns 1.
            return OnUpdate(wData);
        }

        /// <summary>
        /// 更新过后状态复原
        /// </summary>
        public void Transition(MMWorkingData wData)
        {
            OnTransition(wData);
        }

        /// <summary>
        /// set precondition
        /// </summary>
        public MMBTTreeNodeBase SetPrecondition(MMPrecondition precondition)
        {
            _precondition = precondition;
            // Returns this node so a precondition can be attached inside the expression that
            // builds the tree.
            return this;
        }

        /// <summary>
        /// 重写GetHashCode
        /// </summary>
        public override int GetHashCode()
        {
            // The id is unique per node instance rather than per value, so two nodes of the same
            // type and name still get separate contexts.
            return _uniqueId;
        }
         
        /// <summary>
        /// 创建或者获取节点上下文
        /// </summary>
        protected T GetContext<T>(MMWorkingData wData) where T : IMMTreeNodeContext, new()
        {
            // The key is the same whatever T is, so every call for one node must ask for the same
            // context type; a different T fails the cast on the stored context. A subclass may
            // reuse its base class's context type, as MMNonPrioritySelector does.
            int hashCode = GetHashCode();
            T context;
            if (!wData.Context.ContainsKey(hashCode))
            {
                // Created lazily on first use, so a fresh working data starts every node from its
                // context's constructor values.
                context = new T();
                wData.Context.Add(hashCode, context);
            }
            else
            {
                context = (T)wData.Context[hashCode];
            }
            return context;
        }

        /// <summary>
        /// 评估节点是否满足运行条件(重写加入额外的条件判定)
        /// </summary>
        protected virtual bool InternalEvalute(MMWorkingData wData)
        {
            // The default adds no condition of its own, so only the precondition decides.
            return true;
        }

        /// <summary>
        /// 处理节点(重写执行节点逻辑)
        /// </summary>
        protected virtual int OnUpdate(MMWorkingData wData)
        {
            // 1 is also what the loop and selector return when they have nothing left to run.
            return 1;
        }

        /// <summary>
        /// 节点处理完成后状态复原(重写节点状态恢复逻辑)
        /// </summary>
        protected virtual void OnTransition(MMWorkingData wData)
        { }
        
        /// <summary>
        /// 获取通过注册的前置条件eg：new MMPreconditionSimpleLeaf(CheckWaitFrame)
        /// </summary>
        public MMPrecondition GetPrecondition()
        {
            return _precondition;
        }

        /// <summary>
        /// 节点的可读化描述，若为空则显示类型名称
        /// </summary>
        public virtual string GetDescription(MMWorkingData wData)
        {
            return string.Empty;
        }
    }

    /// <summary>
    /// 循环节点
    /// </summary>
    public class MMLoopNode : MMBTTreeNodeBase
    {
        /// <summary>
        /// Passing -1 as the maximum removes the limit. Any other maximum of 0 or below makes
        /// InternalEvalute fail from the start, because the count begins at 0.
        /// </summary>
        public const int INFINITY = -1;

        protected class MMLoopNodeContext : IMMTreeNodeContext
        {
            /// <summary>
            /// Counts completed child runs since this node's last Transition, separately for each
            /// working data.
            /// </summary>
            internal int currentLoopCount;

            public MMLoopNodeContext()
            {
                this.currentLoopCount = 0;
            }
        }

        private int _maxLoopCount;

        public MMLoopNode(int maxLoopCount = INFINITY) : base(1) 
        {
            _maxLoopCount = maxLoopCount;
        }

        public MMLoopNode SetMaxLoopCount(int maxLoopCount)
        {
            _maxLoopCount = maxLoopCount;
            return this;
        }

        /// <summary>
        /// 节点更新前额外的评估
        /// </summary>
        protected override bool InternalEvalute(MMWorkingData wData)
        {
            // Example with a maximum of 3: after the child has finished three times the count is
            // 3, this returns false, and the loop cannot run again until OnTransition sets the
            // count back to 0.
            MMLoopNode.MMLoopNodeContext context = GetContext<MMLoopNode.MMLoopNodeContext>(wData);
            if (IsIndexValid(0))
            {
                if (_maxLoopCount == INFINITY || context.currentLoopCount < _maxLoopCount)
                {
                    // Within the limit, the loop is runnable only when its single child is.
                    return GetChild<MMBTTreeNodeBase>(0).Evaluate(wData);
                }
            }
            return false;
        }

        /// <summary>
        /// 节点更新的逻辑（可额外处理evalute中可继承的结果）
        /// </summary>
        protected override int OnUpdate(MMWorkingData wData)
        {
            MMLoopNode.MMLoopNodeContext context = GetContext<MMLoopNode.MMLoopNodeContext>(wData);
            if (IsIndexValid(0))
            {
                int ret = GetChild<MMBTTreeNodeBase>(0).Update(wData);
                if (MMRunningStatus.IsFinished(ret))
                {
                    // The count grows only when the child reports finished; a child that is still
                    // running leaves it unchanged.
                    context.currentLoopCount++;
                    if (context.currentLoopCount < _maxLoopCount || _maxLoopCount == INFINITY)
                    {
                        // Returning 0 while iterations remain is how the loop reports that it has
                        // more to do. With no limit, this branch is taken after every finished
                        // child run.
                        return 0;
                    }
                }
                else
                {
                    // A child still running keeps the loop running.
                    return ret;
                }
            }

            // Reached when there is no child or the last allowed iteration has just finished, e.g.
            // the third completion with a maximum of 3.
            return 1;
        }

        /// <summary>
        /// 节点复原
        /// </summary>
        protected override void OnTransition(MMWorkingData wData)
        {
            MMLoopNode.MMLoopNodeContext context = GetContext<MMLoopNode.MMLoopNodeContext>(wData);
            if (IsIndexValid(0))
            {
                GetChild<MMBTTreeNodeBase>(0).Transition(wData);
            }
            // Reset after the child is transitioned, so the next activation starts counting at 0.
            context.currentLoopCount = 0;
        }
    }

    /// <summary>
    /// 优先选择器（实现不可重叠，不可中断，优先不可降级）
    /// </summary>
    public class MMPrioritySelector : MMBTTreeNodeBase
    {
        protected class PrioritySelectorContext : IMMTreeNodeContext
        {
            /// <summary>
            /// lastSelectIndex is the child that Update is currently running, and newSelectIndex is
            /// the one the latest evaluation chose; -1 in either means none.
            /// </summary>
            internal int lastSelectIndex;
            internal int newSelectIndex;

            public PrioritySelectorContext()
            {
                lastSelectIndex = -1;
                newSelectIndex = -1;
            }
        }

        public MMPrioritySelector() : base(-1) 
        {
        }

        /// <summary>
        /// Scans children from index 0, so the earliest child that evaluates true wins and later
        /// children are not evaluated. When no child passes, newSelectIndex keeps its earlier
        /// value.
        /// </summary>
        protected override bool InternalEvalute(MMWorkingData wData)
        {
            MMPrioritySelector.PrioritySelectorContext context = GetContext<MMPrioritySelector.PrioritySelectorContext>(wData);

            int count = GetChildCount();
            for (int i = 0; i < count; i++)
            {
                if (GetChild<MMBTTreeNodeBase>(i).Evaluate(wData))
                {
                    context.newSelectIndex = i;
                    return true;
                }
            }
            return false;
        }

        protected override void OnTransition(MMWorkingData wData)
        {
            MMPrioritySelector.PrioritySelectorContext context = GetContext<MMPrioritySelector.PrioritySelectorContext>(wData);
            // Only the child that was actually running is reset. If it had already finished, its
            // index is -1 and nothing is called.
            if (IsIndexValid(context.lastSelectIndex))
            {
                GetChild<MMBTTreeNodeBase>(context.lastSelectIndex).Transition(wData);
            }
            context.lastSelectIndex = -1;
        }

        protected override int OnUpdate(MMWorkingData wData)
        {
            MMPrioritySelector.PrioritySelectorContext context = GetContext<MMPrioritySelector.PrioritySelectorContext>(wData);

            //change child node
            if (context.newSelectIndex != context.lastSelectIndex)
            {
                // When evaluation picked a different child, the one that was running is
                // transitioned first, so its context is cleared before the new child starts.
                // Example: child 2 is running and child 0 now evaluates true, so child 2 is reset
                // and child 0 runs.
                if (IsIndexValid(context.lastSelectIndex))
                {
                    GetChild<MMBTTreeNodeBase>(context.lastSelectIndex).Transition(wData);
                }

                context.lastSelectIndex = context.newSelectIndex;
            }

            if (IsIndexValid(context.lastSelectIndex))
            {
                // newSelectIndex equals lastSelectIndex here, because any difference was copied
                // just above.
                int ret = GetChild<MMBTTreeNodeBase>(context.newSelectIndex).Update(wData);

                if (MMRunningStatus.IsFinished(ret))
                {
                    // Clearing the index makes the next Update treat its selection as a change,
                    // but it finds no previous child to transition.
                    context.lastSelectIndex = -1;//当前结束
                }
                return ret;
            }
            // Reached when nothing is selected, for example when Update runs before any successful
            // Evaluate.
            return 1;
        }
    }

    /// <summary>
    /// 非优先选择器（实现不可重叠，不可中断，优先不可降级,但会检查自己当前的子Node是否满足条件）,
    /// NonPrioritySelector（会检查自己当前的子Node是否满足条件）
    /// </summary>
    public class MMNonPrioritySelector : MMPrioritySelector
    {
        public MMNonPrioritySelector() : base() { }

        protected override bool InternalEvalute(MMWorkingData wData)
        {
            var context = GetContext<MMPrioritySelector.PrioritySelectorContext>(wData);

            // Keeps the running child while its own Evaluate still passes, even if an earlier
            // child would now pass. newSelectIndex is not touched here; it already equals
            // lastSelectIndex from the last OnUpdate, so Update continues the same child. If that
            // child finished (index -1) or fails, the full priority scan chooses again.
            if (IsIndexValid(context.lastSelectIndex) && GetChild<MMBTTreeNodeBase>(context.lastSelectIndex).Evaluate(wData))
            {
                return true;//如果当前子节点还可以继续，就继续
            }
            return base.InternalEvalute(wData);
        }
    }
}
