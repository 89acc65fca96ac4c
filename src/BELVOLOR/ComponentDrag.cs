/*
 * Moves an actor along a curve for a forced displacement (hit fly, knockback, drag, parabola,
 * launch, blink) and tracks whether such a move is in progress. Each StartDrag overload first
 * passes IsCanStartDrag, which refuses while another drag runs, under control immunity unless the
 * level or type allows it, or when the owner cannot be modified. It then builds a BaseCurve for
 * the type and stores the finish and collision callbacks. StartTeleport skips these checks. The
 * curve is only built here; OnFinish, called from outside, fires the finish callback and clears
 * the state so a new drag can start.
 */
using System;
using TrueSync;

namespace BELVOLOR
{
    public class ComponentDrag : BaseComponent
    {
        /// <summary>
        /// Reset to false whenever a drag or teleport starts; nothing in this class sets it to
        /// true.
        /// </summary>
        public bool ForceFinish { get; set; }

        public BaseCurve MoveCurve { get { return m_MoveCurve; } }

        public EDragType CurrentDrag { get { return m_DragType; } }

        /// <summary>
        /// Duration in whole units, truncated from the FP input or derived from distance and speed.
        /// </summary>
        public int TotalTime { get { return m_nTotalTime; } }

        /// <summary>
        /// Both callbacks are replaced on every start, so passing null clears the ones from the
        /// previous drag.
        /// </summary>
        protected Action<Actor> OnDragFinishEvent;
        protected Action<Actor> OnCollisionEvent;

        protected EDragType m_DragType;
        protected BaseCurve m_MoveCurve;
        //只能通过拖拽行为来触发拖拽
        protected bool m_bDraging;

        private int m_nTotalTime;

        public ComponentDrag(Actor owner) : base(owner)
        {
            m_DragType = EDragType.None;
        }

        /// <summary>
        /// Checks run in order and the first failure returns false with no state change; on success
        /// it marks the owner as dragging, so a caller that gets true must eventually reach
        /// OnFinish to allow the next drag.
        /// </summary>
        protected bool IsCanStartDrag(EDragType eDragType, EDragLevel dragLevel)
        {
            //1. 正处于拖拽中
            if (m_bDraging) return false;

            //2. 免控状态下只有高优先级拖拽或瞬移可以位移
            if (dragLevel < EDragLevel.CanDoAnything
                && eDragType != EDragType.Blink
                && m_Owner.Attr.IsEnableBuffStatus(EBuffStatus.ControllImmune)) return false;

            //3. 眩晕状态无法触发拖拽
            if (!m_Owner.ShouldBeModifier()) return false;

            // The flag is set before any curve is built, so every overload that passes this check
            // counts as dragging from here on.
            m_bDraging = true;
            ForceFinish = false;
            return true;
        }

        /// <summary>
        /// 位移拖拽接口
        /// </summary>
        /// <param name="targetPos"></param>
        /// <param name="fDuration"></param>
        /// <param name="param1">抛物线：为star高度</param>
        /// <param name="param2">Slerp：为直线位置相对原始直线比值（0,1）d当为0在直线上不进行偏移；越远越接近原始曲线，小于0为反方向，大于成型曲线</param>
        /// <param name="eDragType">拖拽类型</param>
        /// <param name="finishCallback">拖拽完成回调</param>
        /// <param name="collisionCallback">拖拽碰撞回调</param>
        /// <param name="dragLevel">优先级</param>
        /// <returns></returns>
        public bool StartDrag(TSVector3 targetPos, FP fDuration, FP param1, FP param2, EDragType eDragType = EDragType.HitFly, Action<Actor> finishCallback = null, Action<Actor> collisionCallback = null, EDragLevel dragLevel = EDragLevel.None)
        {
            //1. 添加拖拽状态控制
            if (!IsCanStartDrag(eDragType, dragLevel)) { return false; }

            m_DragType = eDragType;
            // The cast truncates; for example, fDuration 12.7 gives 12.
            m_nTotalTime = (int)fDuration;

            switch (m_DragType)
            {
                case EDragType.HitFly:
                    // HitFly reads only param2 as the slerp offset ratio; param1 is not used for
                    // this type.
                    m_MoveCurve = new SlerpCurve(m_Owner.Position, m_Owner.Rotation.eulerAngles, targetPos, param2, m_nTotalTime);
                    break;
                case EDragType.Knockback:
                    //加速度
                    m_MoveCurve = new AcceleratingCurve(m_Owner.Position, m_Owner.Rotation.eulerAngles, targetPos, m_nTotalTime);
                    break;
                case EDragType.Drag:
                    //加速度
                    m_MoveCurve = new AcceleratingCurve(m_Owner.Position, m_Owner.Rotation.eulerAngles, targetPos, m_nTotalTime);
                    break;
                case EDragType.Parabola:
                    // 抛物线
                    m_MoveCurve = new ParabolaCurve(m_Owner.Position, m_Owner.Rotation.eulerAngles, targetPos, param1, m_nTotalTime);
                    break;
                default:
                    break;
            }

            OnDragFinishEvent = finishCallback;
            OnCollisionEvent = collisionCallback;

            return true;
        }

        /// <summary>
        /// （QT使用）
        /// 两点确定速度
        /// </summary>
        /// <param name="targetPos"></param>
        /// <param name="fSpeed"></param>
        /// <param name="eDragType">拖拽类型</param>
        /// <param name="finishCallback">拖拽完成回调</param>
        /// <param name="collisionCallback">拖拽碰撞回调</param>
        /// <param name="dragLevel">优先级</param>
        public bool StartDrag(TSVector3 targetPos, FP fSpeed, EDragType eDragType = EDragType.Drag, Action<Actor> finishCallback = null, Action<Actor> collisionCallback = null, EDragLevel dragLevel = EDragLevel.None)
        {
            // Speed is rejected before the state check, so a bad speed never marks the owner as
            // dragging, and the division below never sees zero.
            if (fSpeed <= FP.Zero) { return false; }
            //1. 添加拖拽状态控制
            if (!IsCanStartDrag(eDragType, dragLevel)) { return false; }

            m_DragType = eDragType;
            // Time is horizontal XZ distance divided by speed, so height difference is ignored;
            // for example, 10 units at speed 2 gives 5.
            m_nTotalTime = (MathUtility.XZDistance(m_Owner.Position, targetPos) / fSpeed).AsInt();

            switch (m_DragType)
            {
                // Only Drag builds a curve in this overload.
                case EDragType.Drag:
                    //加速度
                    m_MoveCurve = new AcceleratingCurve(m_Owner.Position, m_Owner.Rotation.eulerAngles, targetPos, m_nTotalTime);
                    break;
                default:
                    break;
            }

            OnDragFinishEvent = finishCallback;
            OnCollisionEvent = collisionCallback;

            return true;
        }

        /// <summary>
        /// 位移拖拽接口（QT使用）
        /// </summary>
        /// <param name="targetPos"></param>
        /// <param name="rotation"></param>
        /// <param name="eDragType">拖拽类型</param>
        /// <param name="finishCallback">拖拽完成回调</param>
        /// <param name="collisionCallback">拖拽碰撞回调</param>
        /// <param name="dragLevel">优先级</param>
        /// <returns></returns>
        public bool StartDrag(TSVector3 targetPos, TSVector3 rotation, EDragType eDragType = EDragType.Blink, Action<Actor> finishCallback = null, Action<Actor> collisionCallback = null, EDragLevel dragLevel = EDragLevel.None)
        {
            //1. 添加拖拽状态控制
            if (!IsCanStartDrag(eDragType, dragLevel)) { return false; }

            m_DragType = eDragType;
            // Zero duration makes the blink a single instant segment to the target position and
            // rotation.
            m_nTotalTime = 0;

            switch (m_DragType)
            {
                case EDragType.Blink:
                    m_MoveCurve = new SegmentCurve(m_Owner.Position, m_Owner.Rotation.eulerAngles, targetPos, rotation, m_nTotalTime);
                    break;
                default:
                    break;
            }

            OnDragFinishEvent = finishCallback;
            OnCollisionEvent = collisionCallback;

            return true;
        }

        public bool StartDrag(int nLaunchTime, int nHoverTime, int nDropTime, FP fLaunchDist, int nRotateSpeed, EDragType eDragType = EDragType.Launch, Action<Actor> finishCallback = null, Action<Actor> collisionCallback = null, EDragLevel dragLevel = EDragLevel.None)
        {
            //1. 添加拖拽状态控制
            if (!IsCanStartDrag(eDragType, dragLevel)) { return false; }

            m_DragType = eDragType;
            // Total time is the sum of the three phases, for example 3 + 2 + 4 = 9; the curve is a
            // LaunchCurve whatever eDragType is.
            m_nTotalTime = nLaunchTime + nHoverTime + nDropTime;

            m_MoveCurve = new LaunchCurve(m_Owner.Position, m_Owner.Rotation.eulerAngles, m_nTotalTime, nLaunchTime, nHoverTime, nDropTime, fLaunchDist);

            OnDragFinishEvent = finishCallback;
            OnCollisionEvent = collisionCallback;

            return true;
        }

        /// <summary>
        /// 瞬移拖拽接口
        /// </summary>
        /// <returns></returns>
        public bool StartTeleport(TSVector3 targetPos, TSVector3 rotation, Action<Actor> finishCallback = null, Action<Actor> collisionCallback = null)
        {
            //1. 添加拖拽状态控制
            m_bDraging = true;
            // Teleport sets the dragging state directly without IsCanStartDrag, so it starts even
            // during another drag or under control immunity and replaces that drag's curve and
            // callbacks.
            ForceFinish = false;
            m_DragType = EDragType.Blink;
            m_nTotalTime = 0;

            switch (m_DragType)
            {
                case EDragType.Blink:
                    m_MoveCurve = new SegmentCurve(m_Owner.Position, m_Owner.Rotation.eulerAngles, targetPos, rotation, m_nTotalTime);
                    break;
                default:
                    break;
            }

            OnDragFinishEvent = finishCallback;
            OnCollisionEvent = collisionCallback;

            return true;
        }

        /// <summary>
        /// The callback runs before the state is cleared, so inside it IsDraging is still true and
        /// a StartDrag called from the callback would be refused.
        /// </summary>
        public void OnFinish()
        {
            if (OnDragFinishEvent != null) OnDragFinishEvent(m_Owner);
            m_bDraging = false;
            m_DragType = EDragType.None;
        }

        /// <summary>
        /// 是否正在拖拽中
        /// </summary>
        /// <returns></returns>
        public bool IsDraging()
        {
            return m_bDraging;
        }

        /// <summary>
        /// Only forwards to the collision callback; it does not end the drag.
        /// </summary>
        public void OnCollision()
        {
            if (OnCollisionEvent != null) OnCollisionEvent(m_Owner);
        }
    }
}
