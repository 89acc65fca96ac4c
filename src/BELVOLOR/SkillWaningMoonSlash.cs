/*
 * Passive counterattack: whenever an actor that is not a friend of the owner misses any attack the
 * damage manager reports, the owner fires a projectile at that caster. Its hit deals passive
 * damage tagged "SkillWaningMoonSlash". The owner's attack event picks up that tag and heals one
 * actor, found in AreaData around the owner, by the damage dealt.
 */
using MMLib;
using TrueSync;

namespace BELVOLOR
{
    /// <summary>
    /// 残月斩-被动技能
    /// </summary>
    public class SkillWaningMoonSlash : BaseSkill
    {
        public override void OnActivate()
        {
            base.OnActivate();
            m_Owner.OnAttackTargetEvent += OnAttackTargetHandler;
            HUSingleton<DamageManager>.Instance.OnAttackMissEvent += OnAttackMissHandler;
        }

        public override void OnDeactivate()
        {
            base.OnDeactivate();
            
            m_Owner.OnAttackTargetEvent -= OnAttackTargetHandler;
            HUSingleton<DamageManager>.Instance.OnAttackMissEvent -= OnAttackMissHandler;
        }

        private void OnAttackMissHandler(HurtEventMsg hurtEventMsg)
        {
            if (IgnoreImpactByDamageBehaviour(hurtEventMsg))
            {
                return;
            }

            if (m_Owner.IsLogicDeath())
            {
                return;
            }
            
            if (m_Owner.IsFriend(hurtEventMsg.Caster))
            {
                return;
            }
            
            HUSingleton<ProjectileManager>.Instance.CreateProjectile(m_Owner, hurtEventMsg.Caster, Config.ProjectileArray[0], this);
        }
        
        public override void OnProjectileHitUnit(BaseProjectile projectile, Actor target)
        {
            base.OnProjectileHitUnit(projectile, target);
           
            HUSingleton<DamageManager>.Instance.DoHurt(m_Owner, target, Config.SkillHurtPercent, (EHurtType) Config.HurtType, EHurtBy.Skill, "SkillWaningMoonSlash", EDamageBehaviour.Passive);

            // 击中特效
            HUSingleton<EffectManager>.Instance.StartEffect(m_Owner, target, (int) Config.HitEffectID, false);
        }

        // 判断是否技能触发的额外伤害
        protected void OnAttackTargetHandler(int nDamage, EHurtBy hurtBy, Actor target, HurtEventMsg msg)
        {
            if (hurtBy != EHurtBy.Skill || msg.Flag != "SkillWaningMoonSlash")
            {
                return;
            }
            
            // The healed actor is picked by an area search around the owner, so it need not be the
            // owner or the damaged target.
            Actor selector = HUSingleton<ActorManager>.Instance.FindActorByArea(m_Owner, Config.AreaData);
            
            // Heals by exactly the damage the projectile dealt, e.g. 120 damage restores 120.
            HUSingleton<DamageManager>.Instance.DoHurt(m_Owner, selector, nDamage, EHurtType.AddHPConst, EHurtBy.Skill);
            
            // 击中特效
            HUSingleton<EffectManager>.Instance.StartEffect(m_Owner, selector, (int) Config.EffectArray[0], false);
        }
    }
}
