/*
 * Active skill that fires a burst of projectiles spread over its targets, one every
 * DEFAULT_DELAY_TIME. Pooled EntityCache objects carry each shot's projectile id and target to the
 * timer callback. CreateProjectile lets other skills fire a single shot tagged with a damage
 * behaviour. OnProjectileHitUnit reads that behaviour back from the projectile, then deals damage,
 * plays the hit effect and applies a debuff.
 */
using MMLib;
using TrueSync;

namespace BELVOLOR
{
    /// <summary>
    /// 散射-主动技能 <see cref="SkillPassiveDazzlingArrow"/>
    /// </summary>
    public class SkillScatteringShoot : BaseSkill
    {
        /// <summary>
        /// Holds data for shots not yet fired; TriggerImpact returns each entry to the pool after
        /// making its projectile.
        /// </summary>
        protected HUClassObjectPool<EntityCache> m_Pool = new HUClassObjectPool<EntityCache>(5);
        
        protected int DEFAULT_DELAY_TIME = 50;
        
        public override void OnSpellFxStart()
        {
            base.OnSpellFxStart();

            HUSingleton<AudioManager>.Instance.Play((int) Config.SoundArray[0]);
        }

        public override void OnSpellStart()
        {
            base.OnSpellStart();

            int nTotalShootCount = this.Config.ValueIntArray[0];
            
            // m_Targets must not be empty when any shot is requested, because the target index is
            // taken modulo its count.
            int nTargetsCout = m_Targets.Count;
            for (int i = 0; i < nTotalShootCount; i++)
            {
                int nTargetIndex = i % nTargetsCout;
                // Example: 5 shots over 2 targets give targets 0,1,0,1,0, projectile ids 0,1,2,0,1
                // and delays 0,50,100,150,200. ProjectileArray needs at least three entries once
                // there are three or more shots.
                int nProjectileIndex = i % 3;
                
                // 分配目标 (依次轮训发射)                
                Actor target = m_Targets[nTargetIndex];
                
                // 分配出场顺序 (每个弹道从不同的边出发)
                EntityCache cache = m_Pool.Spawn(true);
                cache.ProjectileId = Config.ProjectileArray[nProjectileIndex];
                cache.Target = target;
                
                HUSingleton<FrameTimerManager>.Instance.Invoke(DEFAULT_DELAY_TIME * i, TriggerImpact, cache);
            }
        }
        
        private void TriggerImpact(object userData)
        {
            EntityCache cache = userData as EntityCache;
            if (cache == null)
            {
                return;
            }
            
            HUSingleton<ProjectileManager>.Instance.CreateProjectile(m_Owner, cache.Target, cache.ProjectileId, this);
            m_Pool.Recycle(cache);
        }

        /// <summary>
        /// 创建弹道 由外部触发
        /// </summary>
        /// <param name="target">目标</param>
        public void CreateProjectile(Actor target, EDamageBehaviour damageBehaviour)
        {
            BaseProjectile projectile = HUSingleton<ProjectileManager>.Instance.CreateProjectile(m_Owner, target, Config.ProjectileArray[0], this);
            if (projectile != null)
            {
                // Stores the behaviour in nValueInt1 so OnProjectileHitUnit can pass it on to
                // DoHurt.
                projectile.SetDynamicParam(EProjectileDynamicValue.nValueInt1, (int)damageBehaviour);
            }
        }

        protected int SortByAngle(Actor left, Actor right)
        {
            // Both angles are measured from the owner's left side, so actors sort from the left
            // around toward the right, in ascending angle.
            var leftAngle = TSVector3.Angle(m_Owner.Rotation * TSVector3.left, left.Position - m_Owner.Position);
            var rightAngle = TSVector3.Angle(m_Owner.Rotation * TSVector3.left, right.Position - m_Owner.Position);
            if (leftAngle > rightAngle)
            {
                return 1;
            }
            if (leftAngle < rightAngle)
            {
                return -1;
            }
            return 0;
        }
        
        
        public override void OnProjectileHitUnit(BaseProjectile projectile, Actor target)
        {
            base.OnProjectileHitUnit(projectile, target);

            EDamageBehaviour damageBehaviour = (EDamageBehaviour)projectile.GetDynamicParam(EProjectileDynamicValue.nValueInt1);
            HUSingleton<DamageManager>.Instance.DoHurt(m_Owner, target, Config.SkillHurtPercent, (EHurtType) Config.HurtType, EHurtBy.Skill, damageBehaviour);

            // 击中特效
            HUSingleton<EffectManager>.Instance.StartEffect(m_Owner, target, (int) Config.HitEffectID, false);

            // 施加减速debuff
            BuffStackData buffStackData = HUSingleton<BuffManager>.Instance.AddBuffBySkill(m_Owner, target, this, Config.BuffArray[0]);
            if (buffStackData != null)
            {
                // Flat change of ValueIntArray[1] on attribute type ValueIntArray[2], lasting
                // ValueIntArray[3].
                buffStackData.SetExtraParam(EStackIntParam.nAttrModifyValue, Config.ValueIntArray[1]);
                buffStackData.SetExtraParam(EStackIntParam.nAttrTypeValue, Config.ValueIntArray[2]);
                buffStackData.SetExtraParam(EStackIntParam.nLifeTime, Config.ValueIntArray[3]);  // 持续X秒
            }
        }
        
        protected override void Cleanup(ECleanupReason reason)
        {
            base.Cleanup(reason);
            
            // A BeBreak cleanup lets the remaining shots of the burst still fire.
            if (reason != ECleanupReason.BeBreak)
            {       
                HUSingleton<FrameTimerManager>.Instance.CancelInvoke(TriggerImpact);
            }
        }
        
        
        protected class EntityCache
        {
            public int ProjectileId;
            public Actor Target;
        }
    }
}
