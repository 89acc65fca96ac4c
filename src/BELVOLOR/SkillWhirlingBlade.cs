/*
 * Passive that, on each normal attack the owner takes, may strip the owner's debuffs and fire a
 * projectile back at the attacker. The subscription to the owner's hurt event lasts from
 * OnActivate to OnDeactivate.
 */
using MMLib;

namespace BELVOLOR
{
    public class SkillWhirlingBlade : BaseSkill
    {
        public override void OnActivate()
        {
            base.OnActivate();
            m_Owner.OnHurtDamageEvent += OnHurtDamageHandler;
        }

        public override void OnDeactivate()
        {
            base.OnDeactivate();
            m_Owner.OnHurtDamageEvent -= OnHurtDamageHandler;
        }

        protected void OnHurtDamageHandler(int nDamage, EHurtBy hurtBy, Actor attacker, HurtEventMsg msg)
        {
            if (IgnoreImpactByDamageBehaviour(msg))
                return;

            if (!hurtBy.IsNormalAttack())
                return;

            // With a ValueIntArray[0] of 25, rolls below 25 trigger.
            var nRandom = RandomMaker.FrameRandomer.FastRand(0, 100);
            if (nRandom < Config.ValueIntArray[0])
            {
                m_Owner.Buff.StrongDispelBuffByStatus(EBuffStatus.Debuff);
                HUSingleton<ProjectileManager>.Instance.CreateProjectile(m_Owner, attacker, Config.ProjectileArray[0], this);
            }
        }

        public override void OnProjectileHitUnit(BaseProjectile projectile, Actor target)
        {
            base.OnProjectileHitUnit(projectile, target);

            // The damage is a flat value from the owner's magic attack at hit time, so 400 with a
            // percent of 150 gives 600.
            var nDamageValue = MathUtility.RoundToInt(m_Owner.Attr.MagicAttack * Config.SkillHurtPercent * 0.01f);
            HUSingleton<DamageManager>.Instance.DoHurt(m_Owner, target, nDamageValue, Config.HurtType, EHurtBy.Skill, EDamageBehaviour.Counterattack);

            _ = HUSingleton<EffectManager>.Instance.StartEffect(m_Owner, target, Config.HitEffectID);
        }
    }
}
