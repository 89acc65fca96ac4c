/*
 * Launches a projectile at Target on spell start, with the cast effect and sound started at FX
 * start. When the projectile hits a unit, that unit takes the skill hurt flagged "SkillFireball".
 * While the skill is active, every kill or assist by the owner calls BeginCooldown(0).
 */
using MMLib;

namespace BELVOLOR
{
    public class SkillFireball : BaseSkill
    {
        public override void OnActivate()
        {
            base.OnActivate();
            // The same handler serves both events, so a kill and an assist have the same effect on
            // the cooldown.
            m_Owner.OnKillEnemyEvent += KillEnemyHandler;
            m_Owner.OnAssistKillEnemyEvent += KillEnemyHandler;
        }

        public override void OnDeactivate()
        {
            base.OnDeactivate();
            m_Owner.OnKillEnemyEvent -= KillEnemyHandler;
            m_Owner.OnAssistKillEnemyEvent -= KillEnemyHandler;
        }

        public override void OnSpellFxStart()
        {
            base.OnSpellFxStart();

            HUSingleton<EffectManager>.Instance.StartEffect(m_Owner, m_Owner, Config.EffectArray[0], false);
            HUSingleton<AudioManager>.Instance.Play(Config.SoundArray[0]);
        }

        public override void OnSpellStart()
        {
            base.OnSpellStart();
            HUSingleton<ProjectileManager>.Instance.CreateProjectile(m_Owner, Target, Config.ProjectileArray[0], this);
        }

        public override void OnProjectileHitUnit(BaseProjectile projectile, Actor target)
        {
            base.OnProjectileHitUnit(projectile, target);

            HUSingleton<DamageManager>.Instance.DoHurt(m_Owner, target, Config.SkillHurtPercent, Config.HurtType, EHurtBy.Skill, "SkillFireball");
            HUSingleton<EffectManager>.Instance.StartEffect(m_Owner, Target, Config.HitEffectID, false);
        }

        /// <summary>
        /// Passes 0 to BeginCooldown whichever event raised it.
        /// </summary>
        protected void KillEnemyHandler(Actor deadActor)
        {
            BeginCooldown(0);
        }
    }
}
