/*
 * Flies a projectile along a ballistic arc from a cached start point to a fixed target position,
 * then explodes over an area. Both start overloads record the start point and then call
 * UpdateExtraPram. That method works out horizontal speed, gravity, flight time and two curve
 * coefficients from the configured speed and launch angle. OnKeyFrameSubdivided then runs a state
 * machine. Tracking evaluates the arc from the elapsed frames, TrackFinish waits out the extra
 * delay, Hit calls OnHit, and WaitDestory and Finish end the projectile.
 */
using System.Collections.Generic;
using MMLib;
using TrueSync;

namespace BELVOLOR
{
    /// <summary>
    /// 物理模拟炮弹状飞行
    /// </summary>
    public class ProjectileParabola : BaseProjectile
    {
        /// <summary>
        /// The timer value at which TrackFinish moves on to Hit: the flight duration plus the extra
        /// delay from nExtraValue2.
        /// </summary>
        protected int m_nDelayHitTime;
        protected FP m_fSpeedXZ;//平面速度
        protected FP m_fGravity;//重力加速度
        protected int m_nDuration;//飞行时间
        protected TSVector3 m_DirectionXZ;//方向
        protected TSVector3 m_CacheBeginPosition;
        /// <summary>
        /// The tangent of the launch angle, used as the linear term of the height curve.
        /// </summary>
        protected FP m_CacheParam1;
        /// <summary>
        /// The value g/(2v²), used as the quadratic term, so that height = d·tanθ − d²·g/(2v²).
        /// </summary>
        protected FP m_CacheParam2;
        protected TSVector3 m_LastPosition;

        public override void StartProjectile(Actor source, TSVector3 targetPos)
        {
            base.StartProjectile(source, targetPos);

            m_BindEffect = HUSingleton<EffectManager>.Instance.StartEffect(this, Config.EffectID);
            m_State = EProjectileState.Tracking;

            // The start point must be cached before UpdateExtraPram, which measures the distance
            // from it.
            m_CacheBeginPosition = CPPosition;
            m_LastPosition = m_CacheBeginPosition;
            UpdateExtraPram();
        }

        public override void StartProjectile(Actor owner, TSVector3 startPos, TSVector3 targetPos, TSQuaternion startRot)
        {
            base.StartProjectile(owner, startPos, targetPos, startRot);

            m_BindEffect = HUSingleton<EffectManager>.Instance.StartEffect(this, Config.EffectID);
            m_State = EProjectileState.Tracking;

            m_CacheBeginPosition = startPos;
            m_LastPosition = m_CacheBeginPosition;
            UpdateExtraPram();
        }

        protected override void UpdateExtraPram()
        {
            base.UpdateExtraPram();

            // nExtraValue1 is the launch angle in degrees. It is converted to radians for Cos and
            // Tan.
            FP Value1 = GetExtraParam(EProjectileIntParam.nExtraValue1) * TSMath.Deg2Rad;
            m_fSpeedXZ = Config.Speed * TSMath.Cos(Value1);
            m_CacheParam1 = TSMath.Tan(Value1);
            TSVector3 diff = GetTargetPos() - m_CacheBeginPosition;
            diff.y = FP.Zero;
            FP distanceXZ = diff.magnitude;            
            FP velocitySqr = m_fSpeedXZ * m_fSpeedXZ;
            // Gravity is chosen so that the arc passes through the target: the height formula is
            // solved for g, with d as the horizontal distance and h as the target height minus the
            // start height. For example, θ=45°, d=10, h=0 and a horizontal speed of 1 give g =
            // 10·1·2/100 = 0.2.
            m_fGravity = (distanceXZ * TSMath.Tan(Value1) - (GetTargetPos().y - m_CacheBeginPosition.y)) * (2 * velocitySqr / (distanceXZ * distanceXZ));
            // The flight time is the horizontal distance divided by the horizontal speed, cut down
            // to an integer. With d=10 and speed 1 it is 10. It is 0 when the target has no
            // horizontal offset.
            m_nDuration = (distanceXZ > FP.Zero) ? (distanceXZ / m_fSpeedXZ).AsInt() : 0;            
            m_DirectionXZ = diff.normalized;
            m_CacheParam2 = m_fGravity / (2 * velocitySqr);
            m_nDelayHitTime = m_nDuration + GetExtraParam(EProjectileIntParam.nExtraValue2);
        }

        protected override TSVector3 GetTargetPos()
        {
            return m_TargetPos;
        }

        protected override void OnKeyFrameSubdivided(int nFrameDelta)
        {
            switch (m_State)
            {
                case EProjectileState.Tracking:
                    // At the end of the flight the projectile snaps onto the target, so the
                    // truncated duration leaves no gap before landing.
                    if (m_nElapsedFrameTimer >= m_nDuration)
                    {
                        m_State = EProjectileState.TrackFinish;
                        Position = GetTargetPos();
                        return;
                    }
                    FP curDist = m_fSpeedXZ * m_nElapsedFrameTimer;
                    // With the example above (tan=1, coefficient 0.1), d=5 gives a height of
                    // 5−2.5=2.5 and d=10 gives 0, which lands on the target.
                    FP curHeight = curDist * m_CacheParam1 - curDist * curDist * m_CacheParam2;
                    Position = m_CacheBeginPosition + m_DirectionXZ * curDist + TSVector3.up * curHeight;
                    m_LastPosition = Position;
                    break;
                case EProjectileState.TrackFinish:
                    if (m_nElapsedFrameTimer >= m_nDelayHitTime)
                    {
                        m_State = EProjectileState.Hit;
                    }
                    break;
                case EProjectileState.Hit:
                    OnHit();
                    break;
                case EProjectileState.WaitDestory:
                    m_nDelayDestoryTimer += nFrameDelta;
                    // The strict > means the projectile waits one check past DelayDestoryTime
                    // before it finishes.
                    if (m_nDelayDestoryTimer > Config.DelayDestoryTime)
                    {
                        m_State = EProjectileState.Finish;
                    }
                    break;
                case EProjectileState.Finish:
                    // The state leaves Finish before the stop call, so this branch runs once.
                    m_State = EProjectileState.Pending;
                    OnStopProjectile();
                    break;
            }
        }

        protected override void OnHit()
        {
            int nExplodeEffect = GetExtraParam(EProjectileIntParam.nExtraValue3);
            if (nExplodeEffect > 0)
            {
                HUSingleton<EffectManager>.Instance.StartEffect(m_Owner, Position, nExplodeEffect);
            }

            // The area is centred on the landing point and turned to the projectile's yaw.
            List<Actor> aTargets = HUSingleton<ActorManager>.Instance.FindActorsByArea(m_Owner, Position, FP.Zero, Rotation.eulerAngles.y, Config.AreaData);
            int nCount = aTargets.Count;
            for (int i = 0; i < nCount; ++i)
            {
                OnHitActor(aTargets[i]);
            }

            // With no destroy delay the projectile goes straight to Finish, so it stops on the
            // next tick.
            if (Config.DelayDestoryTime > 0)
            {
                m_State = EProjectileState.WaitDestory;
            }
            else
            {
                m_State = EProjectileState.Finish;
            }
        }
    }
}
