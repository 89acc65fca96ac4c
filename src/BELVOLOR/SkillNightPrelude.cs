/*
 * Fires a projectile that can crit, adds imprints through SkillTownSoulSonata on each hit, and
 * resets its cooldown whenever an enemy dies. OnSpellStart creates the projectile ahead of the
 * owner, and OnProjectileHitUnit handles each unit it hits.
 */
using UnityEngine;
using TrueSync;
using MMLib;

namespace BELVOLOR
{
    /// <summary>
    /// 技能：黑夜前奏
    /// </summary>
    public class SkillNightPrelude : BaseSkill
    {
        public override void OnActivate()
        {
            base.OnActivate();
            HUSingleton<ActorManager>.Instance.OnActorDeathEvent += OnActorDeathHandler;
        }

        public override void OnDeactivate()
        {
            base.OnDeactivate();
            HUSingleton<ActorManager>.Instance.OnActorDeathEvent -= OnActorDeathHandler;
        }

        public override void OnPhaseStart()
        {
            base.OnPhaseStart();
            HUSingleton<AudioManager>.Instance.Play(Config.SoundArray[0]);
        }

        public override void OnSpellStart()
        {
            base.OnSpellStart();
            // The projectile starts ValueFloatArray[0] units along the owner's forward direction.
            TrueSync.TSVector3 position = m_Owner.Position + m_Owner.Forward * (FP)Config.ValueFloatArray[0];
            HUSingleton<ProjectileManager>.Instance.CreateProjectile(m_Owner, position, Config.ProjectileArray[0], this);
        }

        public override void OnProjectileHitUnit(BaseProjectile projectile, Actor target)
        {
            base.OnProjectileHitUnit(projectile, target);
            // Crit is rolled for each hit and chooses SkillCrit or Skill as the damage source.
            bool isCrit = HUSingleton<DamageManager>.Instance.IsHitCrit(m_Owner, target);
            HUSingleton<DamageManager>.Instance.DoHurt(m_Owner, target, Config.SkillHurtPercent, Config.HurtType, isCrit ? EHurtBy.SkillCrit : EHurtBy.Skill);
            HUSingleton<EffectManager>.Instance.StartEffect(m_Owner, target, Config.HitEffectID);
            // Adds ValueIntArray[0] imprints per hit. The sonata skill is looked up each time, and
            // none are added without it.
            for (int i = 0; i < Config.ValueIntArray[0]; i++)//触发次数
            {
                SkillTownSoulSonata ss = m_Owner.Skill.GetEquipSkill<SkillTownSoulSonata>();
                if (ss != null)
                {
                    ss.AddImprintBuff(target);
                }
            }
        }

        protected void OnActorDeathHandler(Actor actor)
        {
            if (m_Owner.IsLogicDeath()) return;
            // Any death outside the owner's camp resets the cooldown, including summons; a dead
            // owner is skipped.
            if (actor.CampType == m_Owner.CampType) return;
            BeginCooldown(0);
        }
    }
}
