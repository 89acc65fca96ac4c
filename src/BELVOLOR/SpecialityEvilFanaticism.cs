/*
 * Each time the owner enters a skill phase, adds two self buffs. One is an attribute-ratio buff on
 * type config value 1 by config value 0 percent; the other is a damage-modify buff of config value
 * 2 percent. Both use config value 3 as their lifetime.
 */
using MMLib;

namespace BELVOLOR
{
    /// <summary>
    /// 任意技能释放时将增加自身x%的某项属性(物防/速度)，附带增加x%伤害，持续y秒
    /// </summary>
    public class SpecialityEvilFanaticism : BaseSkill
    {
        public override void OnActivate()
        {
            base.OnActivate();
            m_Owner.Skill.OnEnterSkillPhaseEvent += OnEnterSkillPhaseEvent;
        }

        public override void OnDeactivate()
        {
            base.OnDeactivate();
            m_Owner.Skill.OnEnterSkillPhaseEvent -= OnEnterSkillPhaseEvent;
        }

        protected void OnEnterSkillPhaseEvent(BaseSkill skill)
        {
            // The skill argument is not inspected, so every phase entry reported by the owner's
            // skill component adds both buffs.
            BuffStackData buffData = HUSingleton<BuffManager>.Instance.AddBuffBySkill(m_Owner, m_Owner,
                this, Config.BuffArray[0]);
            if (buffData != null)
            {
                // Config value 0 is a percentage, applied through the ratio; the flat amount is
                // zero.
                buffData.SetExtraParam(EStackIntParam.nAttrModifyValue, 0);
                buffData.SetExtraParam(EStackFloatParam.fAttrModifyRatio, Config.ValueIntArray[0] * 0.01f);
                buffData.SetExtraParam(EStackIntParam.nAttrTypeValue, Config.ValueIntArray[1]);
                buffData.SetExtraParam(EStackIntParam.nLifeTime, Config.ValueIntArray[3]);
            }

            buffData = HUSingleton<BuffManager>.Instance.AddBuffBySkill(m_Owner, m_Owner,
                this, Config.BuffArray[1]);
            if (buffData != null)
            {
                // Example: a config value 2 of 12 gives a damage ratio of 0.12.
                buffData.SetExtraParam(EStackFloatParam.fDamageModifyRatio, Config.ValueIntArray[2] * 0.01f);
                buffData.SetExtraParam(EStackIntParam.nLifeTime, Config.ValueIntArray[3]);
            }
        }
    }
}
