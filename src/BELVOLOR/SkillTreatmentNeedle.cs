/*
 * Fires a projectile at the target. On impact it plays an effect, deals skill damage and applies
 * two positive percentage attribute modifiers. The modifiers come from ValueIntArray[0]/[1] and
 * [2]/[3] and share the lifetime in ValueIntArray[4].
 */
using MMLib;

namespace BELVOLOR
{
    public class SkillTreatmentNeedle : BaseSkill
    {
        public override void OnSpellStart()
        {
            base.OnSpellStart();
            BaseProjectile projectile = HUSingleton<ProjectileManager>.Instance.CreateProjectile(m_Owner, Target, Config.ProjectileArray[0], this);
            if (projectile != null)
            {
                // Set only when creation succeeded. The sound below plays either way.
                projectile.SetExtraParam(EProjectileIntParam.bKeepCPRotation, 1);
            }

            HUSingleton<AudioManager>.Instance.Play(Config.SoundArray[0]);
        }

        public override void OnProjectileHitUnit(BaseProjectile projectile, Actor target)
        {
            // The effect and damage are applied before both buffs, so this hit is not affected by
            // them.
            base.OnProjectileHitUnit(projectile, target);

            HUSingleton<EffectManager>.Instance.StartEffect(m_Owner, target, Config.EffectArray[0]);
            HUSingleton<DamageManager>.Instance.DoHurt(m_Owner, target, Config.SkillHurtPercent, Config.HurtType, EHurtBy.Skill, "None");

            BuffStackData attr_modify_buff = HUSingleton<BuffManager>.Instance.AddBuffBySkill( //
                m_Owner, target, this, Config.BuffArray[0]);
            if (attr_modify_buff != null)
            {
                // The flat value is zeroed so only the ratio applies.
                attr_modify_buff.SetExtraParam(EStackIntParam.nAttrModifyValue, 0);
                // Not negated, so ValueIntArray[0] = 25 gives +0.25.
                attr_modify_buff.SetExtraParam(EStackFloatParam.fAttrModifyRatio, Config.ValueIntArray[0] * 0.01f);
                attr_modify_buff.SetExtraParam(EStackIntParam.nAttrTypeValue, Config.ValueIntArray[1]);
                attr_modify_buff.SetExtraParam(EStackIntParam.nLifeTime, Config.ValueIntArray[4]);
            }

            // The variable is reused for the second buff. Each buff is null-checked on its own.
            attr_modify_buff = HUSingleton<BuffManager>.Instance.AddBuffBySkill( //
                m_Owner, target, this, Config.BuffArray[1]);
            if (attr_modify_buff != null)
            {
                attr_modify_buff.SetExtraParam(EStackIntParam.nAttrModifyValue, 0);
                attr_modify_buff.SetExtraParam(EStackFloatParam.fAttrModifyRatio, Config.ValueIntArray[2] * 0.01f);
                attr_modify_buff.SetExtraParam(EStackIntParam.nAttrTypeValue, Config.ValueIntArray[3]);
                attr_modify_buff.SetExtraParam(EStackIntParam.nLifeTime, Config.ValueIntArray[4]);
            }
        }
    }
}
