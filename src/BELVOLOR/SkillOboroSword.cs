/*
 * An active strike. It damages the target, plays a hit effect, puts a timed buff with a negative
 * ratio on the target and gives the caster a configured number of sword buffs. AddSwordBuff is
 * public, and SkillEndlessSwordDomain calls it to add single sword buffs outside the cast.
 */
namespace BELVOLOR
{
    public class SkillOboroSword : BaseSkill
    {
        public override void OnSpellFxStart()
        {
            base.OnSpellFxStart();
            MMLib.HUSingleton<EffectManager>.Instance.StartEffect(m_Owner, m_Owner, Config.EffectArray[0], false);
        }

        public override void OnSpellStart()
        {
            base.OnSpellStart();
            MMLib.HUSingleton<DamageManager>.Instance.DoHurt(m_Owner, Target, Config.SkillHurtPercent, Config.HurtType, EHurtBy.Skill, "None", EDamageBehaviour.None);
            MMLib.HUSingleton<EffectManager>.Instance.StartEffect(m_Owner, Target, Config.HitEffectID, false);
            BuffStackData stackData = MMLib.HUSingleton<BuffManager>.Instance.AddBuffBySkill(m_Owner, Target, this, Config.BuffArray[0]);
            if (stackData != null)
            {
                // The ratio is negated, so ValueIntArray[0] of 20 gives -0.2 on the target.
                stackData.SetExtraParam(EStackFloatParam.fAttrModifyRatio, -Config.ValueIntArray[0] * 0.01f);
                stackData.SetExtraParam(EStackIntParam.nAttrModifyValue, 0);
                stackData.SetExtraParam(EStackIntParam.nLifeTime, Config.ValueIntArray[1]);
            }

            // Adds ValueIntArray[2] sword buffs per cast; a value of 0 or less adds none.
            for (int i = 0; i < Config.ValueIntArray[2]; ++i)
            {
                AddSwordBuff();
            }
        }

        public void AddSwordBuff()
        {
            // Each sword buff on the caster uses a ratio of ValueIntArray[3] percent on attribute
            // type ValueIntArray[4], with lifetime ValueIntArray[5].
            BuffStackData stackData = MMLib.HUSingleton<BuffManager>.Instance.AddBuffBySkill(m_Owner, m_Owner, this, Config.BuffArray[1]);
            if (stackData != null)
            {
                stackData.SetExtraParam(EStackFloatParam.fAttrModifyRatio, Config.ValueIntArray[3] * 0.01f);
                stackData.SetExtraParam(EStackIntParam.nAttrModifyValue, 0);
                stackData.SetExtraParam(EStackIntParam.nAttrTypeValue, Config.ValueIntArray[4]);
                stackData.SetExtraParam(EStackIntParam.nLifeTime, Config.ValueIntArray[5]);
            }
        }
    }
}
