/*
 * Missile skill that fires up to two projectiles at the first two locked targets. On each hit it
 * deals damage, plays a hit effect and applies a buff. For AI it treats every tendency target as a
 * potential target. The cast effect and sound start with the spell effect, while the projectiles
 * launch in OnSpellStart after the base has started the cooldown.
 */
using System.Collections.Generic;
using MMLib;

namespace BELVOLOR
{
    /// <summary>
    /// 追踪导弹
    /// </summary>
    public class SkillHeatSeekingMissile : BaseSkill
    {
        public override List<Actor> FindPotentialTargetsForAI(List<Actor> tendencyTargets)
        {
            m_PotentialTargetList.ClearAndClone(tendencyTargets);
            return m_PotentialTargetList;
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
            int iTargetCount = m_Targets.Count;
            // Targets beyond the second are ignored, and each missile uses its own projectile
            // config.
            if (iTargetCount > 0)
            {
                HUSingleton<ProjectileManager>.Instance.CreateProjectile(m_Owner, m_Targets[0],
                    Config.ProjectileArray[0], this).SetExtraParam(EProjectileIntParam.bKeepCPRotation, 1);
            }
            if (iTargetCount > 1)
            {
                HUSingleton<ProjectileManager>.Instance.CreateProjectile(m_Owner, m_Targets[1],
                    Config.ProjectileArray[1], this).SetExtraParam(EProjectileIntParam.bKeepCPRotation, 1);
            }
        }

        public override void OnProjectileHitUnit(BaseProjectile projectile, Actor target)
        {
            base.OnProjectileHitUnit(projectile, target);
            HUSingleton<DamageManager>.Instance.DoHurt(m_Owner, target, Config.SkillHurtPercent, Config.HurtType,
                EHurtBy.Skill, "None", EDamageBehaviour.None);
            HUSingleton<EffectManager>.Instance.StartEffect(m_Owner, target, Config.HitEffectID, false);
            BuffStackData newStackData = HUSingleton<BuffManager>.Instance.AddBuffBySkill(m_Owner, target, this,
                Config.BuffArray[0]);
            // Nothing is set when AddBuffBySkill returns null.
            if (newStackData != null)
            {
                newStackData.SetExtraParam(EStackIntParam.nAttrModifyValue, 0);
                // The buff lowers an attribute by a percentage: a ValueIntArray[0] of 20 gives
                // ratio -0.2, with ValueIntArray[1] as its lifetime.
                newStackData.SetExtraParam(EStackFloatParam.fAttrModifyRatio, -Config.ValueIntArray[0]*0.01f);
                newStackData.SetExtraParam(EStackIntParam.nLifeTime, Config.ValueIntArray[1]);
            }
        }
    }
}
