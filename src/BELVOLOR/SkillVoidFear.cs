/*
 * Active damage with lifesteal: the spell start hurts every actor in Targets, tagging the damage
 * with a flag string. When the owner's attack event reports that flag, the owner is healed by the
 * damage dealt. While active, each damage the owner takes may also call BeginCooldown(0).
 */
using UnityEngine;
using MMLib;

namespace BELVOLOR
{
    public class SkillVoidFear : BaseSkill
    { 
        public override void OnActivate()
        {
            base.OnActivate();
            m_Owner.OnAttackTargetEvent += OnAttackTargetHandler;
            m_Owner.OnHurtDamageEvent += OnHurtDamageHandler;
        }

        public override void OnDeactivate()
        {
            base.OnDeactivate();
            m_Owner.OnAttackTargetEvent -= OnAttackTargetHandler;
            m_Owner.OnHurtDamageEvent -= OnHurtDamageHandler;
        }

        /// <summary>
        /// Plays the sound once and starts a hit effect on each actor in Targets.
        /// </summary>
        public override void OnSpellFxStart()
        { 
            HUSingleton<AudioManager>.Instance.Play(Config.SoundArray[0]);
            foreach (Actor actor in Targets)
            {
                HUSingleton<EffectManager>.Instance.StartEffect(m_Owner, actor, Config.HitEffectID);
            }
        }

        public override void OnSpellStart()
        {
            base.OnSpellStart();
            foreach (Actor actor in Targets)
            {
                // This flag string must equal the one checked in OnAttackTargetHandler, or no
                // healing follows.
                HUSingleton<DamageManager>.Instance.DoHurt(m_Owner, actor, Config.SkillHurtPercent, Config.HurtType, EHurtBy.Skill, "Damage_SkillVoidFear", EDamageBehaviour.None);
            }
        }
         
        protected void OnAttackTargetHandler(int nDamage, EHurtBy hurtBy, Actor target, HurtEventMsg msg)
        {
            if (hurtBy == EHurtBy.Skill)
            {
                if (msg.Flag == "Damage_SkillVoidFear")
                {
                    // Heals by exactly nDamage: a hit reported as 120 passes 120 back to the owner
                    // as AddHPConst.
                    HUSingleton<DamageManager>.Instance.DoHurt(m_Owner, m_Owner, nDamage, EHurtType.AddHPConst, EHurtBy.Skill);

                    HUSingleton<EffectManager>.Instance.StartEffect(m_Owner, m_Owner, Config.EffectArray[0]);
                }
            }
        }

        void OnHurtDamageHandler(int nDamage, EHurtBy hurtBy, Actor attacker, HurtEventMsg msg)
        {
            if (IgnoreImpactByDamageBehaviour(msg))
            {
                return;
            }
            // With ValueIntArray[0] at 10, only rolls below 10 call BeginCooldown(0).
            if (RandomMaker.FrameRandomer.FastRand(0, 100) < Config.ValueIntArray[0])
            {
                BeginCooldown(0);
            }
        }
    }

}
