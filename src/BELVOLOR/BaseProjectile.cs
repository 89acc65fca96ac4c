/*
 * Base projectile for a skill. A StartProjectile overload binds the owner and a target actor or
 * point, then resets the timers. The caller drives it with OnKeyFrame, which splits each frame
 * delta into m_nSubdividedCount equal steps for OnKeyFrameSubdivided; that method is empty here
 * and derived types fill it. OnStopProjectile ends a run, stops the bound effect through OnDeative
 * and reports to SourceSkill. Tuning lives in fixed-size extra param arrays, a dynamic param
 * array, a bit-flag word and an optional speed curve, and Reset zeroes all of them so the instance
 * can be reused.
 */
using MMLib;
using System;
using TrueSync;
namespace BELVOLOR
{
    public class BaseProjectile
    {
        public BaseSkill SourceSkill;
        /// <summary>
        /// Phase for the state machines in derived OnKeyFrameSubdivided overrides; the base class
        /// itself never reads it.
        /// </summary>
        protected EProjectileState m_State;
        protected Actor m_Owner;
        protected Actor m_Target;
        protected bool m_bActive;
        /// <summary>
        /// Frame time accumulated since start; GetMovementSpeed uses it as the time input for the
        /// speed curve.
        /// </summary>
        protected int m_nElapsedFrameTimer;
        protected int m_nDelayDestoryTimer;

        protected TSVector3 m_TargetPos;
        protected TSVector3 m_Position;
        protected TSQuaternion m_Rotation;

        /// <summary>
        /// Last control point read from the target; TargetCPPosition returns it once the target is
        /// null.
        /// </summary>
        protected TSVector3 m_LastTargetCPPosition;
        /// <summary>
        /// Set through ForceStop. The next OnKeyFrame clears it and returns false without calling
        /// OnStopProjectile.
        /// </summary>
        protected bool m_bForceStop;

        protected BaseEffect m_BindEffect;

        public ProjectileInfoTemplate Config;

        //特殊参数
        protected int[] m_ExtraIntParams;
        /// <summary>
        /// Indexed by the enum value cast to int. The constructor sizes both extra arrays at 8 and
        /// the dynamic array at 2.
        /// </summary>
        protected float[] m_ExtraFloatParams;
        //动态参数
        protected int[] m_nDynamicIntParams;
        //标记
        protected int m_nProjectileFlag;
        //任意自定义参数
        private object m_UserData;
        private PolyCurve m_SpeedCurve;

        public Actor Owner
        {
            get
            {
                return m_Owner;
            }
        }

        public bool IsPool
        {
            get; set;
        }

        public TSVector3 Position
        {
            get
            {
                return m_Position;
            }
            set
            {
                m_Position = value;
            }
        }

        public TSQuaternion Rotation
        {
            get
            {
                return m_Rotation;
            }
            set
            {
                m_Rotation = value;
            }
        }

        /// <summary>
        /// Owner's source control point taken from Config.SourceCP; the zero vector when there is
        /// no owner.
        /// </summary>
        public TSVector3 CPPosition
        {
            get
            {
                if (m_Owner == null)
                {
                    return TSVector3.zero;
                }
                return m_Owner.GetControlPoint(Config.SourceCP);
            }
        }
        /// <summary>
        /// Each read refreshes m_LastTargetCPPosition while a target exists, so the last seen point
        /// survives after the target is cleared.
        /// </summary>
        public TSVector3 TargetCPPosition
        {
            get
            {
                if (m_Target == null)
                {
                    return m_LastTargetCPPosition;
                }
                m_LastTargetCPPosition = m_Target.GetControlPoint(Config.TargetCP);
                return m_LastTargetCPPosition;
            }
        }

        public Actor Target
        {
            get
            {
                return m_Target;
            }
        }
        public BaseEffect BindEffect
        {
            get
            {
                return m_BindEffect;
            }
        }
        public bool ForceStop
        {
            set
            {
                m_bForceStop = value;
            }
        }

        public float LastUseTime
        {
            get; set;
        }
        //追踪命中的精度
        protected float m_HitPrecision = 0.2f;
        //分帧处理 用于提升碰撞精度
        protected int m_nSubdividedCount = 5;

        /// <summary>
        /// The arrays are allocated only here and Reset only zeroes them, so every enum value used
        /// as an index must stay below the array size.
        /// </summary>
        public BaseProjectile()
        {
            m_ExtraIntParams = new int[8];
            m_ExtraFloatParams = new float[8];
            m_nDynamicIntParams = new int[2];
            m_nProjectileFlag = 0;
            m_UserData = null;
        }

        /// <summary>
        /// Homing start that runs from the owner's control point to the target's control point. The
        /// y of the direction is zeroed, so the facing is yaw-only. If both points coincide on XZ,
        /// the previous rotation is kept.
        /// </summary>
        public virtual void StartProjectile(Actor owner, Actor target)
        {
            m_bActive = true;
            m_Owner = owner;
            m_Target = target;
            m_TargetPos = TargetCPPosition;
            m_Position = CPPosition;
            TSVector3 dir = m_TargetPos - m_Position;
            dir.y = 0;
            if (dir != TSVector3.zero)
            {
                m_Rotation = TSQuaternion.LookRotation(dir);
            }
            m_nElapsedFrameTimer = 0;
            m_nDelayDestoryTimer = 0;
            m_LastTargetCPPosition = TargetCPPosition;
        }

        /// <summary>
        /// Point-target start with no target actor; the projectile faces the yaw from the owner's
        /// control point toward targetPos.
        /// </summary>
        public virtual void StartProjectile(Actor owner, TSVector3 targetPos)
        {
            m_bActive = true;
            m_Owner = owner;
            m_TargetPos = targetPos;
            m_Position = CPPosition;
            TSVector3 dir = m_TargetPos - m_Position;
            dir.y = 0;
            m_Rotation = TSQuaternion.LookRotation(dir);
            m_nElapsedFrameTimer = 0;
            m_nDelayDestoryTimer = 0;
        }

        /// <summary>
        /// The caller supplies the position and rotation, so neither control point is read.
        /// </summary>
        public virtual void StartProjectile(Actor owner, TSVector3 startPos, TSVector3 targetPos, TSQuaternion startRot)
        {
            m_bActive = true;
            m_Owner = owner;
            m_TargetPos = targetPos;
            m_Position = startPos;
            m_Rotation = startRot;
            m_nElapsedFrameTimer = 0;
            m_nDelayDestoryTimer = 0;
        }

        /// <summary>
        /// Returns false when inactive or after a force stop, otherwise true. For example,
        /// nFrameDelta 50 with 5 subdivisions runs five steps of 10, and the elapsed timer advances
        /// by 10 before each step, so movement and collisions are sampled at a finer interval.
        /// </summary>
        public virtual bool OnKeyFrame(int nFrameDelta)
        {
            if (!m_bActive)
            {
                return false;
            }
            if (m_bForceStop)
            {
                m_bForceStop = false;
                return false;
            }
            int subFrameOffset = nFrameDelta / m_nSubdividedCount;
            for (int i = 0; i < m_nSubdividedCount; i++)
            {
                m_nElapsedFrameTimer += subFrameOffset;
                OnKeyFrameSubdivided(subFrameOffset);
            }
            return true;
        }

        protected virtual void OnKeyFrameSubdivided(int nSubFrameDelta)
        {
        }

        public virtual void OnUpdate()
        {
        }

        /// <summary>
        /// The m_bActive guard makes a second call a no-op, so SourceSkill.OnProjectileFinish fires
        /// once per run.
        /// </summary>
        public virtual void OnStopProjectile()
        {
            if (!m_bActive)
            {
                return;
            }
            m_bActive = false;
            m_nElapsedFrameTimer = 0;
            m_nDelayDestoryTimer = 0;
            m_nProjectileFlag = 0;
            OnDeative();
            if (SourceSkill != null)
            {
                SourceSkill.OnProjectileFinish(this);
            }
        }

        /// <summary>
        /// Stops the bound effect rather than destroying it, then drops the reference; OnDestroy
        /// destroys it instead.
        /// </summary>
        public virtual void OnDeative()
        {
            if (m_BindEffect != null)
            {
                m_BindEffect.OnStopEffect();
                m_BindEffect = null;
            }
        }

        public virtual void OnDestroy()
        {
            if (m_BindEffect != null)
            {
                m_BindEffect.OnDestroy();
                m_BindEffect = null;
            }
        }

        public void OnActive()
        {
            if (m_BindEffect != null)
            {
                m_BindEffect.OnActivate();
            }
        }

        protected virtual void OnHit()
        {
            if (SourceSkill != null && m_Target != null)
            {
                SourceSkill.OnProjectileHitUnit(this, m_Target);
            }
        }

        /// <summary>
        /// Reports a hit on any actor, not only m_Target; ProjectileLine uses it for the actors it
        /// touches along its path.
        /// </summary>
        public void OnHitActor(Actor target)
        {
            if (SourceSkill != null &&
               target != null)
            {
                SourceSkill.OnProjectileHitUnit(this, target);
            }
        }

        protected virtual TSVector3 GetTargetPos()
        {
            return m_TargetPos;
        }

        public void SetExtraParam(EProjectileFloatParam paramType, float fValue)
        {
            m_ExtraFloatParams[(int)paramType] = fValue;
        }
        public void SetExtraParam(EProjectileIntParam paramType, int nValue)
        {
            m_ExtraIntParams[(int)paramType] = nValue;
        }
        public float GetExtraParam(EProjectileFloatParam paramType)
        {
            return m_ExtraFloatParams[(int)paramType];
        }
        public int GetExtraParam(EProjectileIntParam paramType)
        {
            return m_ExtraIntParams[(int)paramType];
        }
        protected virtual void UpdateExtraPram()
        {
        }

        /// <summary>
        /// Flags are bits in one int: EnableFlag ORs a bit in, DisableFlag ANDs with its
        /// complement, and HasFlag tests it. For example, 0b0101 with the 0b0100 flag disabled
        /// becomes 0b0001.
        /// </summary>
        public void EnableFlag(EProjectileFlag flag)
        {
            m_nProjectileFlag = (m_nProjectileFlag | (int)flag);
        }

        public void DisableFlag(EProjectileFlag flag)
        {
            m_nProjectileFlag &= ~(int)flag;
        }

        public bool HasFlag(EProjectileFlag flag)
        {
            return ExtensionUtility.ContainsBit(m_nProjectileFlag, (int)flag);
        }

        public void SetDynamicParam(EProjectileDynamicValue dynamicValue, int nValue)
        {
            m_nDynamicIntParams[(int)dynamicValue] = nValue;
        }

        public int GetDynamicParam(EProjectileDynamicValue dynamicValue)
        {
            return m_nDynamicIntParams[(int)dynamicValue];
        }

        public void SetUserData(System.Object userData)
        {
            m_UserData = userData;
        }

        public System.Object GetUserData()
        {
            return m_UserData;
        }

        /// <summary>
        /// Clears the tuning and the user data but leaves the state, timers, owner, target and
        /// effect alone; StartProjectile and OnStopProjectile handle those.
        /// </summary>
        public void Reset()
        {
            for (int i = 0; i < m_nDynamicIntParams.Length; i++)
            {
                m_nDynamicIntParams[i] = 0;
            }
            for (int i = 0; i < m_ExtraIntParams.Length; i++)
            {
                m_ExtraIntParams[i] = 0;
            }
            for (int i = 0; i < m_ExtraFloatParams.Length; i++)
            {
                m_ExtraFloatParams[i] = 0;
            }
            m_nProjectileFlag = 0;
            m_SpeedCurve = null;
            m_UserData = null;
        }

        public void SetSpeedCurve(PolyCurve curve)
        {
            m_SpeedCurve = curve;
        }

        /// <summary>
        /// With no curve, this is the constant Config.Speed. With a curve, it evaluates the curve
        /// at nTime and passes the result through MathUtility.Round5Float.
        /// </summary>
        protected virtual float GetMovementSpeed(int nTime)
        {
            if (m_SpeedCurve == null)
            {
                return Config.Speed;
            }
            return MathUtility.Round5Float((float)m_SpeedCurve.Evaluate(nTime));
        }
    }
}
