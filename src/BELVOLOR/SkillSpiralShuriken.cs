/*
 * A channelled projectile skill. It starts a cast effect when the spell effect begins. When the
 * channel finishes, it removes that effect and launches a projectile at Target. Each hit is
 * reported back here, and the skill deals damage with a bonus when the owner is close to Target.
 */
using MMLib;
using TrueSync;

namespace BELVOLOR
{
    /// <summary>
    /// 螺旋飞镖：施放出一枚飞行道具，对命中的单位造成伤害，与目标距离较近时伤害提高。
    /// </summary>
    public class SkillSpiralShuriken : BaseSkill
    {
        protected BaseEffect m_Fx;

        public override void OnSpellFxStart()
        {
            base.OnSpellFxStart();
            m_Fx = HUSingleton<EffectManager>.Instance.StartEffect(m_Owner, m_Owner, Config.EffectArray[0], false);
        }

        public override void OnChannelFinish()
        {
            base.OnChannelFinish();
            RemoveFx();
            // The effect is removed before the launch, and the skill itself is passed to the
            // projectile so hits are reported to OnProjectileHitUnit.
            HUSingleton<ProjectileManager>.Instance.CreateProjectile(m_Owner, Target, Config.ProjectileArray[0], this);
        }

        public override void OnProjectileHitUnit(BaseProjectile projectile, Actor target)
        {
            base.OnProjectileHitUnit(projectile, target);
            int hurtPercent = Config.SkillHurtPercent;
            // The distance is measured on the XZ plane between the owner and the skill's Target,
            // not the unit that was hit, at the moment of the hit. A base of 100, a radius of 300
            // and a bonus of 50 give 150 inside that range.
            if (MathUtility.XZDistance(m_Owner.Position, Target.Position) < Config.ValueIntArray[0])
            {
                hurtPercent += Config.ValueIntArray[1];
            }
            HUSingleton<DamageManager>.Instance.
                DoHurt(m_Owner, target, 
                hurtPercent, Config.HurtType, EHurtBy.Skill,
                "None", EDamageBehaviour.None);
            HUSingleton<EffectManager>.Instance.StartEffect(m_Owner, target, Config.HitEffectID, false);
        }

        private void RemoveFx()
        {
            if (m_Fx != null)
            {
                // The effect is stopped only if this owner still owns it. The reference is cleared
                // either way, so Cleanup after OnChannelFinish does nothing more.
                if (m_Owner == m_Fx.Owner)
                {
                    m_Fx.OnStopEffect();
                }
                m_Fx = null;
            }
        }

        protected override void Cleanup(ECleanupReason reason)
        {
            base.Cleanup(reason);
            RemoveFx();
        }
    }
}
