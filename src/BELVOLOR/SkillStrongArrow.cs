/*
 * Projectile attack: the spell start fires a projectile at Target. When it hits a unit, that unit
 * takes damage, gets a hit effect and gets a buff that scales an attribute down by a percent.
 * TriggerStrongShoot is public, so SkillPassiveVengeanceShot can fire the same projectile at any
 * actor.
 */
using UnityEngine;
using MMLib;

namespace BELVOLOR
{
    public class SkillStrongArrow : BaseSkill
    {
        public override void OnSpellFxStart()
        {
            base.OnSpellFxStart();
            HUSingleton<EffectManager>.Instance.StartEffect(m_Owner, m_Owner, Config.EffectArray[0]);
            HUSingleton<AudioManager>.Instance.Play(Config.SoundArray[0]);
        }

        public override void OnSpellStart()
        {
            base.OnSpellStart();
            TriggerStrongShoot(Target);
        }

        public void TriggerStrongShoot(Actor target)
        {
            // Passes this skill along with the projectile; hit handling is in OnProjectileHitUnit.
            HUSingleton<ProjectileManager>.Instance.CreateProjectile(m_Owner, target, Config.ProjectileArray[0], this);
        }

        public override void OnProjectileHitUnit(BaseProjectile projectile, Actor target)
        {
            base.OnProjectileHitUnit(projectile, target);
            HUSingleton<DamageManager>.Instance.DoHurt(m_Owner, target, Config.SkillHurtPercent, Config.HurtType, EHurtBy.Skill);
            HUSingleton<EffectManager>.Instance.StartEffect(m_Owner, target, Config.HitEffectID);

            BuffStackData buffData = HUSingleton<BuffManager>.Instance.AddBuffBySkill(m_Owner, target, this, Config.BuffArray[0]);
            if (buffData != null)
            {
                buffData.SetExtraParam(EStackIntParam.nAttrTypeValue, Config.ValueIntArray[1]);
                // Negated before scaling: a ValueIntArray[0] of 25 gives a ratio of -0.25, with a
                // flat value of 0.
                buffData.SetExtraParam(EStackFloatParam.fAttrModifyRatio, -Config.ValueIntArray[0] * 0.01f);
                buffData.SetExtraParam(EStackIntParam.nAttrModifyValue, 0);
                buffData.SetExtraParam(EStackIntParam.nLifeTime, Config.ValueIntArray[2]);
            }
        }
    }

}
