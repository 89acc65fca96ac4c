/*
 * Skill that plays a sound at phase start, then fires a projectile at spell start. On impact it
 * deals skill damage and applies a percentage attribute reduction to the struck unit. The
 * reduction size, attribute type and lifetime all come from ValueIntArray[0..2].
 */
using MMLib;

namespace BELVOLOR
{
    public class SkillBladeOfDeepSea : BaseSkill
    {
        public override void OnPhaseStart()
        {
            base.OnPhaseStart();
            // The sound is tied to the phase start, which comes before the projectile is launched
            // in OnSpellStart.
            HUSingleton<AudioManager>.Instance.Play(Config.SoundArray[0]);
        }

        public override void OnSpellStart()
        {
            base.OnSpellStart();
            // Damage and the debuff are deferred to OnProjectileHitUnit rather than applied here.
            HUSingleton<ProjectileManager>.Instance.CreateProjectile(m_Owner, Target, Config.ProjectileArray[0], this);
        }

        public override void OnProjectileHitUnit(BaseProjectile projectile, Actor target)
        {
            base.OnProjectileHitUnit(projectile, target);
            // Damage is applied before the debuff, so this hit is not affected by the reduction it
            // applies.
            HUSingleton<DamageManager>.Instance.DoHurt(m_Owner, target, Config.SkillHurtPercent, Config.HurtType, EHurtBy.Skill);

            var attr_modify_buff = HUSingleton<BuffManager>.Instance.AddBuffBySkill( //
                m_Owner, target, this, Config.BuffArray[0]);
            if (attr_modify_buff != null)
            {
                // The flat modifier is zeroed so only the ratio applies.
                attr_modify_buff.SetExtraParam(EStackIntParam.nAttrModifyValue, 0);
                // Percent to negative ratio. For example, ValueIntArray[0] = 20 gives -0.2.
                attr_modify_buff.SetExtraParam(EStackFloatParam.fAttrModifyRatio, -Config.ValueIntArray[0] * 0.01f);
                attr_modify_buff.SetExtraParam(EStackIntParam.nAttrTypeValue, Config.ValueIntArray[1]);
                attr_modify_buff.SetExtraParam(EStackIntParam.nLifeTime, Config.ValueIntArray[2]);
            }
        }
    }
}
