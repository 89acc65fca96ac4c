/*
 * Drives one forced displacement of an actor at a time, along a curve chosen by the drag type.
 * StartDrag builds the curve into the shared ContextMovement and sets the state to Enter. Each
 * OnKeyFrame call then advances one state: Enter resets the timer, and Execute moves the owner
 * along the curve in substeps until time runs out or ForceFinish is set. Exit then copies the
 * transform into its local fields, raises OnDragFinishEvent and clears CurrentDrag. Cleanup aborts
 * a drag without raising the finish event.
 */
using System;

namespace BELVOLOR
{
    /// <summary>
    /// Per-drag state read by StartDrag, the state steps and the read-only properties. The module
    /// creates one instance in its constructor, and each new drag overwrites its fields.
    /// </summary>
    public class ContextMovement
    {
        public EDragType CurrentDrag;        // 滑行
        public BaseCurve MoveCurve;          // 移动曲线
        public int nElapsedFrameTimer = 0;   // 开始变换
        public int nTotalTime = 0;
    }

    public class MovementModule
    {
        /// <summary>
        /// OnKeyFrame moves from Enter to Execute to Exit and back to Penging. Enter and Exit each
        /// take exactly one call.
        /// </summary>
        public enum EState
        {
            Penging,
            Enter,
            Execute,
            Exit,
            Finish
        }

        #region
        /// <summary>
        /// Raised from OnFinish with the drag type that just ended, before CurrentDrag is reset.
        /// Inside a handler IsDraging still returns true, so a StartDrag made from there is
        /// refused.
        /// </summary>
        public Action<EDragType> OnDragFinishEvent;
        /// <summary>
        /// Raised once in OnEnter, and again after every Execute substep once the owner has been
        /// moved.
        /// </summary>
        public Action OnCollisionEvent;
        #endregion

        protected EState m_State;
        protected ContextMovement m_Context;
        protected Actor m_Owner;

        /// <summary>
        /// When set, the next Execute substep returns without moving the owner, and the drag ends
        /// through Exit as usual. StartDrag clears it.
        /// </summary>
        public bool ForceFinish { get; set; }
        public BaseCurve MoveCurve
        {
            get { return m_Context.MoveCurve; }
        }
        public EDragType CurrentDrag
        {
            get { return m_Context.CurrentDrag; }
        }
        public int TotalTime
        {
            get { return m_Context.nTotalTime; }
        }

        public MovementModule()
        {
            m_Context = new ContextMovement();
            m_State = EState.Penging;
        }

        /// <summary>
        /// Only one drag runs at a time; a new request while CurrentDrag is not None returns false
        /// and leaves the running curve untouched. Launch is refused too, as its rise, hover and
        /// fall times cannot be given here.
        /// </summary>
        public bool StartDrag(Actor owner, TrueSync.TSVector3 targetPos, int nDuration, TrueSync.FP param1, TrueSync.FP param2, EDragType eDragType = EDragType.HitFly)
        {
            if (IsDraging() || eDragType == EDragType.Launch)
            {
                return false;
            }

            m_Owner = owner;
            m_Context.CurrentDrag = eDragType;
            m_Context.nTotalTime = nDuration;
            if (m_Context.CurrentDrag == EDragType.Blink)
            {
                // Blink jumps to targetPos on its first step and keeps the owner's facing.
                m_Context.MoveCurve = new SegmentCurve(m_Owner.Position, m_Owner.Rotation.eulerAngles, targetPos, m_Owner.Rotation.eulerAngles, m_Context.nTotalTime);
            }
            else if (m_Context.CurrentDrag == EDragType.HitFly)
            {
                // HitFly passes param2 to the curve and ignores param1.
                m_Context.MoveCurve = new SlerpCurve(m_Owner.Position, m_Owner.Rotation.eulerAngles, targetPos, param2, m_Context.nTotalTime);
            }
            else if (m_Context.CurrentDrag == EDragType.Knockback)
            {
                m_Context.MoveCurve = new AcceleratingCurve(m_Owner.Position, m_Owner.Rotation.eulerAngles, targetPos, m_Context.nTotalTime);
            }
            else if (m_Context.CurrentDrag == EDragType.Drag)
            {
                // Drag ignores targetPos and moves param1 units along the owner's current forward.
                // For example, param1 = 3 from (0,0,0) facing +Z ends at (0,0,3).
                var targetPos2 = m_Owner.Position + m_Owner.Forward * param1;
                m_Context.MoveCurve = new AcceleratingCurve(m_Owner.Position, m_Owner.Rotation.eulerAngles, targetPos2, m_Context.nTotalTime);
            }
            else if (m_Context.CurrentDrag == EDragType.Parabola)
            {
                // param1 is the launch angle, which ParabolaCurve multiplies by Deg2Rad, so it is
                // given in degrees.
                m_Context.MoveCurve = new ParabolaCurve(m_Owner.Position, m_Owner.Rotation.eulerAngles, targetPos, param1, m_Context.nTotalTime);
            }

            // Only the state changes here; the owner does not move until the following OnKeyFrame
            // calls.
            ForceFinish = false;
            m_State = EState.Enter;
            return true;
        }

        public bool IsDraging()
        {
            return m_Context.CurrentDrag != EDragType.None;
        }

        /// <summary>
        /// Call once per logic frame. A drag spends one call in Enter, one or more in Execute and
        /// one in Exit, so the finish event comes one call after the last movement.
        /// </summary>
        public void OnKeyFrame(int nFrameDelta)
        {
            if (m_State == EState.Penging)
            {
                return;
            }

            if (m_State == EState.Enter)
            {
                OnEnter();
                m_State = EState.Execute;
            }
            else if (m_State == EState.Execute)
            {
                // Integer division drops the remainder. For example, a delta of 33 gives five
                // steps of 6 and advances the timer by 30.
                int nSubdividedDeltaTime = nFrameDelta / m_nSubdividedCount;
                for (int i = 0; i < m_nSubdividedCount; ++i)
                {
                    // A false result ends this frame's loop at once, so the remaining substeps are
                    // skipped.
                    if (OnExecute(nSubdividedDeltaTime) == false)
                    {
                        m_State = EState.Exit;
                        break;
                    }
                }
            }
            else if (m_State == EState.Exit)
            {
                OnExit();
                m_State = EState.Penging;
            }
        }

        protected void OnEnter()
        {
            // Resetting the timer here rather than in StartDrag makes time count from the first
            // Execute substep.
            m_Context.nElapsedFrameTimer = 0;
            if(OnCollisionEvent != null)
            {
                OnCollisionEvent();
            }
        }

        /// <summary>
        /// Number of Execute substeps per OnKeyFrame; it is also the divisor applied to the frame
        /// delta.
        /// </summary>
        protected int m_nSubdividedCount = 5;
        protected bool OnExecute(int nFrameDelta)
        {
            ContextMovement context = m_Context;

            // drag过程中强行停止，留在原地等待技能结束的空挡移动走出
            if (ForceFinish)
            {
                return false;
            }

            context.nElapsedFrameTimer += nFrameDelta;
            // The curve is sampled by total elapsed time, not by step size, so each position is
            // absolute for that time.
            context.MoveCurve.UpdateCurveStatus(context.nElapsedFrameTimer);
            
            TrueSync.TSVector3 curPosition = context.MoveCurve.GetCurPosition();
            TrueSync.TSVector3 curRotation = context.MoveCurve.GetCurRotation();
            
            // Blink and Knockback replace the curve's height with the terrain height. Parabola,
            // HitFly and Drag keep the curve's y.
            switch (context.CurrentDrag)
            {
                case EDragType.Blink:
                    curPosition.y = GridNavManager.Instance.GetTerrainHeight(curPosition);
                    break;
                case EDragType.Knockback:
                    curPosition.y = GridNavManager.Instance.GetTerrainHeight(curPosition);
                    break;
                case EDragType.Launch:
                    (context.MoveCurve as LaunchCurve).UpdateLaunchCurveStatus(nFrameDelta, context.nElapsedFrameTimer);
                    curPosition = context.MoveCurve.GetCurPosition();
                    curRotation = context.MoveCurve.GetCurRotation();
                    break;
                case EDragType.Parabola:
                    break;
            }

            m_Owner.Position = curPosition;
            // The curve returns rotation as Euler angles, which are rebuilt here into a
            // quaternion.
            m_Owner.Rotation = TrueSync.TSQuaternion.Euler(curRotation);

            if (OnCollisionEvent != null)
            {
                OnCollisionEvent();
            }

            // The substep that reaches nTotalTime still moves the owner before ending. With an
            // nTotalTime of 0, the first substep ends the drag.
            if (context.nElapsedFrameTimer >= context.nTotalTime)
            {
                return false;
            }
            return true;
        }

        protected void OnExit()
        {
            OnFinish();
        }

        private void OnFinish()
        {
            // Converted copies of the logic Position and Rotation go into PositionLocal and
            // RotationLocal before listeners are notified.
            m_Owner.PositionLocal = m_Owner.Position.ToVector();
            m_Owner.RotationLocal = m_Owner.Rotation.ToQuaternion();

            if (OnDragFinishEvent != null)
            {
                OnDragFinishEvent(m_Context.CurrentDrag);
            }

            // Cleared last, so a new StartDrag can succeed only after the finish handlers have
            // run.
            m_Context.CurrentDrag = EDragType.None;
        }

        /// <summary>
        /// Aborts any drag by setting the state to Penging and CurrentDrag to None without running
        /// OnExit. OnDragFinishEvent is not raised and the local fields are not updated. Snapping
        /// runs first because it checks the state that this reset clears.
        /// </summary>
        public void Cleanup(bool bSnapToTerrain = false)
        {
            if (bSnapToTerrain)
            {
                SnapToTerrain();
            }

            m_State = EState.Penging;
            m_Context.CurrentDrag = EDragType.None;
        }

        private void SnapToTerrain()
        {
            // Skips when the state machine is idle or no owner has been set by StartDrag.
            if ((m_State == EState.Penging) || (m_Owner == null))
            {
                return;
            }

            if (GridNavManager.Instance.ShouldSnapToTerrain(m_Owner.Position))
            {
                m_Owner.Position = GridNavManager.Instance.GetTerrainPosition(m_Owner.Position);
            }
        }
    }
}
