/*
 * Area damage skill with two entry points. In a normal cast it shows effects at its targets at
 * spell-fx time and hurts them at spell time. TriggerSpiny, which SkillAhrimanRebirth calls on
 * revival, finds targets in the configured area, shows the effects at once and schedules the
 * damage after CPTime minus FxCPTime, the same gap as in a normal cast. Each hit rolls
 * ValueIntArray[0] percent for BuffArray[0] with lifetime ValueIntArray[1] and plays the hit
 * effect.
 */
namespace BELVOLOR
{
    using TrueSync;
    using MMLib;
    using System.Collections.Generic;

    /// <summary>
    /// 荆棘
    /// 对范围内的目标造成伤害
    /// 同时按一定机率给目标附加效果
    /// </summary>
    public class SkillSpiny : BaseSkill
    {
        public override List<Actor> FindPotentialTargetsForAI(List<Actor> tendencyTargets)
        {
            // The AI's preferred targets are copied as they are into a reused list.
            m_PotentialTargetList.ClearAndClone(tendencyTargets);
            return this.m_PotentialTargetList;
        } 

        public override void OnPhaseStart()
        {
            base.OnPhaseStart();
            HUSingleton<AudioManager>.Instance.Play(this.Config.SoundArray[0]);
        }

        public override void OnSpellFxStart()
        {
            base.OnSpellFxStart();
            this.CreateSpinyFx(m_Targets);
        }

        public override void OnSpellStart()
        {
            base.OnSpellStart();
            var cacheEntity = m_Pools.Spawn();
            // Wraps the target list in the same object form that the delayed timer path passes to
            // DoSpniyDamage.
            cacheEntity.Targets = m_Targets;
            this.DoSpniyDamage(cacheEntity);
        }

        public void TriggerSpiny() 
        {
            var targets = HUSingleton<ActorManager>.Instance.FindActorsByArea(m_Owner, this.Config.AreaData);
            this.CreateSpinyFx(targets);
            var cacheEntity = m_Pools.Spawn();
            cacheEntity.Targets = targets;
            // Example: CPTime 800 and FxCPTime 300 delay the damage by 500. RecycleCacheEntity is
            // passed as the callback that returns the entity to the pool.
            HUSingleton<FrameTimerManager>.Instance.Invoke(this.Config.CPTime - this.Config.FxCPTime, this.DoSpniyDamage, cacheEntity, this.RecycleCacheEntity, 0);
        }

        private void CreateSpinyFx(List<Actor> targets)
        {
            foreach (var target in targets)
            {
                HUSingleton<EffectManager>.Instance.StartEffect(m_Owner, target.Position, this.Config.EffectArray[0]);
            }
        }

        private void DoSpniyDamage(object userData) 
        {
            var cacheEntity = userData as CacheEntity;
            // User data of any other type is ignored.
            if (cacheEntity == null) 
            {
                return;
            }

            foreach (var target in cacheEntity.Targets)
            {
                HUSingleton<DamageManager>.Instance.DoHurt(m_Owner, target, this.Config.SkillHurtPercent, this.Config.HurtType, EHurtBy.Skill);
                if (RandomMaker.FrameRandomer.FastRand(0, 100) < this.Config.ValueIntArray[0])
                {
                    var buffStackData = HUSingleton<BuffManager>.Instance.AddBuffBySkill(this.m_Owner, target, this, this.Config.BuffArray[0]);
                    if (buffStackData != null)
                    {
                        buffStackData.SetExtraParam(EStackIntParam.nLifeTime, this.Config.ValueIntArray[1]);
                    }
                }

                HUSingleton<EffectManager>.Instance.StartEffect(this.m_Owner, target, this.Config.HitEffectID);
            }
        }

        private void RecycleCacheEntity(object userData) 
        {
            var cacheEntity = userData as CacheEntity;
            if (cacheEntity == null) 
            {
                return;
            }

            m_Pools.Recycle(cacheEntity);
        }

        protected HUClassObjectPool<CacheEntity> m_Pools = new HUClassObjectPool<CacheEntity>(2);

        protected override void Cleanup(ECleanupReason reason)
        {
            base.Cleanup(reason);
            // Cancels any pending delayed damage so that a cleaned-up skill does not hit later.
            HUSingleton<FrameTimerManager>.Instance.CancelInvoke(DoSpniyDamage);
        }

        /// <summary>
        /// 缓存实体
        /// </summary>
        public class CacheEntity 
        {
            /// <summary>
            /// 目标列表
            /// </summary>
            public List<Actor> Targets;
        }
    }
}
