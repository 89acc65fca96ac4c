/*
 * Instant skill that damages the target and then adds three debuffs to it, all lasting
 * ValueIntArray[4]. The first carries the skill's hurt type and a hurt percent, the second a
 * damage-modify ratio, and the third a flat attribute reduction. Sound and effect play on the
 * owner before the damage.
 */
using MMLib;

namespace BELVOLOR
{
    /// <summary>
    /// 技能-撕裂之创
    /// </summary>
    public class SkillTearing : BaseSkill
    {
        public override void OnSpellStart()
        {
            base.OnSpellStart();
            HUSingleton<AudioManager>.Instance.Play(Config.SoundArray[0]);
            HUSingleton<EffectManager>.Instance.StartEffect(m_Owner, m_Owner, Config.EffectArray[0]);
            HUSingleton<DamageManager>.Instance.DoHurt(m_Owner, Target, Config.SkillHurtPercent, Config.HurtType, EHurtBy.Skill);
            // One lifetime shared by all three debuffs, so they expire together.
            int nDebuffLifeTime = Config.ValueIntArray[4];
            BuffStackData data = HUSingleton<BuffManager>.Instance.AddBuffBySkill(m_Owner, Target, this, Config.BuffArray[0]);
            if(data != null)
            {
                // Passes the skill's hurt type and ValueIntArray[0] to the buff as its damage
                // parameters.
                data.SetExtraParam(EStackIntParam.nHurtTypeValue, (int)Config.HurtType);
                data.SetExtraParam(EStackIntParam.nHurtPercent, Config.ValueIntArray[0]);
                data.SetExtraParam(EStackIntParam.nLifeTime, nDebuffLifeTime);
            }
            data = HUSingleton<BuffManager>.Instance.AddBuffBySkill(m_Owner, Target, this, Config.BuffArray[1]);
            if (data != null)
            {
                // ValueIntArray[1] is a percentage; for example, 15 becomes 0.15.
                data.SetExtraParam(EStackFloatParam.fDamageModifyRatio, Config.ValueIntArray[1] * 0.01f);
                data.SetExtraParam(EStackIntParam.nLifeTime, nDebuffLifeTime);
            }
            data = HUSingleton<BuffManager>.Instance.AddBuffBySkill(m_Owner, Target, this, Config.BuffArray[2]);
            if (data != null)
            {
                // Negated flat value, so a positive ValueIntArray[2] lowers the attribute
                // ValueIntArray[3].
                data.SetExtraParam(EStackIntParam.nAttrModifyValue, -Config.ValueIntArray[2]);
                data.SetExtraParam(EStackIntParam.nAttrTypeValue, Config.ValueIntArray[3]);
                data.SetExtraParam(EStackFloatParam.fAttrModifyRatio, 0f);
                data.SetExtraParam(EStackIntParam.nLifeTime, nDebuffLifeTime);
            }
        }
    }
}
