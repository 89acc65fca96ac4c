/*
 * Fires this ranged normal attack either as the base single projectile or, while suppress state is
 * on, as a three-shot burst toward the same target. SkillPassiveSuppress switches the state with
 * ChangeSuppress and sets the burst damage with SetSuppressDamagePercent. Burst projectiles carry
 * the SkillCrit flag. OnProjectileHitUnit uses that flag to route their hits to the suppress
 * damage path, and sends all other hits to the base handler.
 */
using MMLib;

namespace BELVOLOR
{
    public class AttackRangedShooterOne : RangedNormalAttack
    {
        /// <summary>
        /// Read only by CreateProjectile. It is set solely through ChangeSuppress, so the attack
        /// stays in normal mode until the passive turns it on.
        /// </summary>
        protected bool m_bSuppressState;
        /// <summary>
        /// Damage percent passed straight to DoHurt for each flagged projectile hit. It stays 0
        /// until SetSuppressDamagePercent is called.
        /// </summary>
        protected int m_nSuppressDamagePercent;

        public void SetSuppressDamagePercent(int percent)
        {
            m_nSuppressDamagePercent = percent;
        }

        public void ChangeSuppress(bool bSuppress)
        {
            m_bSuppressState = bSuppress;
        }

        public override void CreateProjectile()
        {
            // In suppress state the base projectile is not created, so the three projectiles below
            // replace the normal shot rather than adding to it.
            if (m_bSuppressState)
            {
                //普通
                BaseProjectile proj = HUSingleton<ProjectileManager>.Instance.CreateProjectile( //
                    m_Owner, Target, ProjectileID, this);
                proj.EnableFlag(EProjectileFlag.SkillCrit); //标记为镇压伤害

                //+90
                proj = HUSingleton<ProjectileManager>.Instance.CreateProjectile( //
                    m_Owner, Target, ProjectileID, this);
                // The three shots share target and projectile ID and differ only in their Y angle
                // offset: 0, +90 and -90.
                proj.SetExtraParam(EProjectileIntParam.nAngleYOffset, 90);
                proj.EnableFlag(EProjectileFlag.SkillCrit); //标记为镇压伤害

                //-90 
                proj = HUSingleton<ProjectileManager>.Instance.CreateProjectile( //
                    m_Owner, Target, ProjectileID, this);
                proj.SetExtraParam(EProjectileIntParam.nAngleYOffset, -90);
                proj.EnableFlag(EProjectileFlag.SkillCrit); //标记为镇压伤害
            }
            else
            {
                base.CreateProjectile();
            }
        }

        public override void OnProjectileHitUnit(BaseProjectile projectile, Actor target)
        {
            // The flag set in CreateProjectile is the only thing that separates burst hits from
            // normal hits here.
            if (projectile.HasFlag(EProjectileFlag.SkillCrit))
            {
                // Each burst hit rolls crit on its own, so one volley can mix AttackCrit and Skill
                // hurt sources.
                EHurtBy hurtBy = HUSingleton<DamageManager>.Instance.IsHitCrit(m_Owner, target) ? EHurtBy.AttackCrit : EHurtBy.Skill;
                HUSingleton<DamageManager>.Instance.DoHurt(m_Owner, target, m_nSuppressDamagePercent, EHurtType.PhysicalDamage, hurtBy);
                HUSingleton<EffectManager>.Instance.StartEffect(m_Owner, target, Config.HitEffectID);
            }
            else
            {
                base.OnProjectileHitUnit(projectile, target);
            }
        }
    }
}
