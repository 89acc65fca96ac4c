/*
 * Derives from SkillTemplateTriggerLowHP and accepts HP changes of the owner only. Its
 * OnTriggerEvent adds a self buff that raises an attribute by config value 1 percent, with no flat
 * amount and a lifetime of 0.
 */
using MMLib;

namespace BELVOLOR
{
    /// <summary>
    /// 当血量低于x%时，对敌人攻击伤害加成提升x%，则死战，需更换判定条件为高于
    /// </summary>
    public class SpecialityDeathbedStruggle : SkillTemplateTriggerLowHP
    {
        protected override bool ShouldDelectionHPChange(Actor actor)
        {
            // HP changes of every other actor are ignored.
            return m_Owner == actor;
        }

        protected override void OnTriggerEvent(Actor actor)
        {
            BuffStackData buffData = HUSingleton<BuffManager>.Instance.AddBuffBySkill(m_Owner, m_Owner,
                                this, Config.BuffArray[0]);
            if (buffData != null)
            {
                buffData.SetExtraParam(EStackIntParam.nAttrModifyValue, 0);
                buffData.SetExtraParam(EStackFloatParam.fAttrModifyRatio, Config.ValueIntArray[1] * 0.01f);
                buffData.SetExtraParam(EStackIntParam.nLifeTime, 0);
            }
        }
    }
}
