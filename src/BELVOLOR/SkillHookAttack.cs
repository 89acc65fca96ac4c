/*
 * Instant melee skill that damages the current Target at spell start and applies two percentage
 * attribute reductions. The reductions come from ValueIntArray[0]/[1] and [2]/[3] and share the
 * lifetime in ValueIntArray[4]. Sound and self effect are played separately in OnSpellFxStart.
 */
using MMLib;

namespace BELVOLOR
{
    public class SkillHookAttack : BaseSkill
    {
        public override void OnSpellStart()
        {
            base.OnSpellStart();
            // Damage is applied before either debuff, so this hit is not affected by them.
            HUSingleton<DamageManager>.Instance.DoHurt( //
                m_Owner, Target, Config.SkillHurtPercent, EHurtType.PhysicalDamage, EHurtBy.Skill, "SkillHookAttack");

            BuffStackData attr_modify_buff = HUSingleton<BuffManager>.Instance.AddBuffBySkill( //
                m_Owner, Target, this, Config.BuffArray[0]);
            if (attr_modify_buff != null)
            {
                // The flat value is zeroed, so only the negative ratio applies. For example,
                // ValueIntArray[0] = 15 gives -0.15.
                attr_modify_buff.SetExtraParam(EStackIntParam.nAttrModifyValue, 0);
                attr_modify_buff.SetExtraParam(EStackFloatParam.fAttrModifyRatio, -Config.ValueIntArray[0] * 0.01f);
                attr_modify_buff.SetExtraParam(EStackIntParam.nAttrTypeValue, Config.ValueIntArray[1]);
                attr_modify_buff.SetExtraParam(EStackIntParam.nLifeTime, Config.ValueIntArray[4]);
            }

            // The variable is reused for the second debuff. Each buff is null-checked on its own,
            // so one can apply without the other.
            attr_modify_buff = HUSingleton<BuffManager>.Instance.AddBuffBySkill( //
                m_Owner, Target, this, Config.BuffArray[1]);
            if (attr_modify_buff != null)
            {
                attr_modify_buff.SetExtraParam(EStackIntParam.nAttrModifyValue, 0);
                attr_modify_buff.SetExtraParam(EStackFloatParam.fAttrModifyRatio, -Config.ValueIntArray[2] * 0.01f);
                attr_modify_buff.SetExtraParam(EStackIntParam.nAttrTypeValue, Config.ValueIntArray[3]);
                attr_modify_buff.SetExtraParam(EStackIntParam.nLifeTime, Config.ValueIntArray[4]);
            }
        }

        /// <summary>
        /// Presentation is kept out of OnSpellStart and is tied to the FX phase instead.
        /// </summary>
        public override void OnSpellFxStart()
        {
            base.OnSpellFxStart();
            HUSingleton<AudioManager>.Instance.Play(Config.SoundArray[0]);
            HUSingleton<EffectManager>.Instance.StartEffect(m_Owner, m_Owner, Config.EffectArray[0]);
        }
    }
}
