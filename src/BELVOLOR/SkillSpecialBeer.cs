/*
 * Self-targeted skill. It plays a sound and an effect, deals skill damage to the owner, and
 * applies a flat negative attribute modifier to the owner, using ValueIntArray[0..2].
 */
using MMLib;

namespace BELVOLOR
{
    public class SkillSpecialBeer : BaseSkill
    {
        public override void OnSpellStart()
        {
            base.OnSpellStart();

            HUSingleton<AudioManager>.Instance.Play(Config.SoundArray[0]);
            HUSingleton<EffectManager>.Instance.StartEffect(m_Owner, m_Owner, Config.EffectArray[0]);

            // The owner is both source and target, so the configured skill damage lands on the
            // caster itself.
            HUSingleton<DamageManager>.Instance.DoHurt(m_Owner, m_Owner, Config.SkillHurtPercent, Config.HurtType, EHurtBy.Skill);

            var attr_modify_buff = HUSingleton<BuffManager>.Instance.AddBuffBySkill( //
                m_Owner, m_Owner, this, Config.BuffArray[0]);
            if (attr_modify_buff != null)
            {
                // The ratio is zeroed so only the flat amount applies.
                attr_modify_buff.SetExtraParam(EStackFloatParam.fAttrModifyRatio, 0);
                // Negated, so a positive ValueIntArray[0] such as 20 becomes -20.
                attr_modify_buff.SetExtraParam(EStackIntParam.nAttrModifyValue, -Config.ValueIntArray[0]);
                attr_modify_buff.SetExtraParam(EStackIntParam.nAttrTypeValue, Config.ValueIntArray[1]);
                attr_modify_buff.SetExtraParam(EStackIntParam.nLifeTime, Config.ValueIntArray[2]);
            }
        }
    }
}
