/*
 * Homing projectile that bounces. After each hit it waits an interval, then flies to a randomly
 * chosen next target, preferring actors not yet visited. OnHit records the bounce index and, while
 * bounces remain, switches to PrepareNextTrack. That state then picks the next target, which may
 * fall back to the owner, and either resumes Tracking or ends. The bounce count, interval and
 * repeat switch come from extra int params, so they must be set before StartProjectile.
 */
using System.Collections.Generic;
using MMLib;
using TrueSync;
namespace BELVOLOR
{
    public class ProjectileBounceTrack : ProjectileTrack
    {
        //已经访问过的集合
        protected HashSet<int> m_LastBounceActorSet = new HashSet<int>();
        //这个子弹的特殊需求需求
        protected int m_nBounceCount;
        protected int m_nBounceInteral;
        /// <summary>
        /// True when the skill area's target team is nonzero; only then can the owner become the
        /// next target.
        /// </summary>
        protected bool m_bReturnSelf;
        protected int m_nIntervalTimer;
        protected int m_nBounceCounter;

        protected Actor m_CurrentSource;

        protected List<Actor> m_CacheLastBounceActors = new List<Actor>(10);
        protected List<Actor> m_CacheNewBounceActors = new List<Actor>(10);

        protected bool m_bShouldBounceRepeat;

        public override void StartProjectile(Actor owner, Actor target)
        {
            base.StartProjectile(owner, target);
            //初始化参数
            m_nBounceCount = GetExtraParam(EProjectileIntParam.nExtraValue1);
            m_nBounceInteral = GetExtraParam(EProjectileIntParam.nExtraValue2);
            m_bShouldBounceRepeat = GetExtraParam(EProjectileIntParam.nExtraValue3) == 1;
            m_bReturnSelf = (int)SourceSkill.Config.AreaData.UnitTargetTeam != 0;
            m_nBounceCounter = 0;
            m_nIntervalTimer = 0;
            m_LastBounceActorSet.Clear();
            m_CurrentSource = m_Owner;

            // Only the first target is marked visited. The owner is not added, so a return to the
            // owner stays possible.
            m_LastBounceActorSet.Add(m_Target.nInstanceID);
        }

        protected override void OnKeyFrameSubdivided(int nSubFrameDelta)
        {
            switch (m_State)
            {
                case EProjectileState.PrepareNextTrack:
                    {
                        // Only PrepareNextTrack is handled here. ProjectileTrack's handler then
                        // runs in the same sub-step, so a switch to Tracking moves the projectile
                        // at once.
                        m_nIntervalTimer += nSubFrameDelta;
                        if (m_nIntervalTimer > m_nBounceInteral)
                        {
                            m_nIntervalTimer -= m_nBounceInteral;
                            m_nBounceCounter++;
                            Actor target = GetNextBounceTarget();
                            // The owner fallback needs a living owner that is not yet visited.
                            // Because the owner is then added to the visited set, it can be chosen
                            // at most once until the set is cleared.
                            if (target == null && m_bReturnSelf && !m_Owner.IsLogicDeath() && !m_LastBounceActorSet.Contains(m_Owner.nInstanceID))
                            {
                                target = m_Owner;
                            }
                            if (target != null)
                            {
                                m_CurrentSource = m_Target;
                                m_Target = target;
                                m_LastBounceActorSet.Add(m_Target.nInstanceID);
                                m_State = EProjectileState.Tracking;
                            }
                            else
                            {
                                m_State = Config.DelayDestoryTime > 0 ? EProjectileState.WaitDestory : EProjectileState.Finish;
                            }
                        }
                    }
                    break;
            }
            base.OnKeyFrameSubdivided(nSubFrameDelta);
        }

        protected override void OnHit()
        {
            // Publishes the bounce index before the skill sees the hit, so the first hit reports
            // 0.
            SetDynamicParam(EProjectileDynamicValue.nValueInt1, m_nBounceCounter);
            base.OnHit();
            // This overrides the WaitDestory or Finish state that base.OnHit just set. With
            // m_nBounceCount 2, the hits at counts 0 and 1 continue and the hit at count 2 ends
            // the projectile.
            if (m_nBounceCounter < m_nBounceCount)
            {
                m_State = EProjectileState.PrepareNextTrack;
                m_nIntervalTimer = 0;
            }
        }

        public override void OnDeative()
        {
            base.OnDeative();
            m_nBounceCounter = 0;
            m_nIntervalTimer = 0;
            m_LastBounceActorSet.Clear();
        }

        /// <summary>
        /// 获取下一个弹射的目标
        /// </summary>
        /// <returns></returns>
        private Actor GetNextBounceTarget()
        {
            List<Actor> findActor = HUSingleton<ActorManager>.Instance.FindActorsByArea(m_Owner, Config.AreaData);
            if (findActor == null || findActor.Count <= 0)
            {
                return null;
            }
            m_CacheLastBounceActors.Clear();
            m_CacheNewBounceActors.Clear();
            foreach (Actor findTarget in findActor)
            {
                //排除原始目标
                if (findTarget == m_Target)
                {
                    continue;
                }
                // The target just hit is skipped. The remaining actors are split by whether their
                // instance ID is already in the visited set.
                if (m_LastBounceActorSet.Contains(findTarget.nInstanceID))
                {
                    m_CacheLastBounceActors.Add(findTarget);
                }
                else
                {
                    m_CacheNewBounceActors.Add(findTarget);
                }
            }
            //最优先寻找没有选择过的
            Actor targetActor = null;
            if (m_CacheNewBounceActors.Count > 0)
            {
                int nIndex = RandomMaker.FrameRandomer.FastRand(0, m_CacheNewBounceActors.Count);
                targetActor = m_CacheNewBounceActors[nIndex];
            }
            //如果前面没有选到并且设定可以选择重复目标
            if (targetActor == null && m_bShouldBounceRepeat
                && m_CacheLastBounceActors.Count > 0)
            {
                int nIndex = RandomMaker.FrameRandomer.FastRand(0, m_CacheLastBounceActors.Count);
                targetActor = m_CacheLastBounceActors[nIndex];
                // Choosing a repeat empties the visited set, so a new round begins; the caller
                // then re-adds the chosen actor.
                m_LastBounceActorSet.Clear();
            }
            return targetActor;
        }
    }
}
