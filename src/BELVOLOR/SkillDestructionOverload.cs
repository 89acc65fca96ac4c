/*
 * On cast, the owner pays a rounded percentage of current HP as self-damage that ignores shields,
 * then gets a buff that gives a flat attribute bonus for a set lifetime.
 */
using MMLib;

namespace BELVOLOR
{
    /// <summary>
    /// 毁灭过载：扣除自身当前生命值一定比例的生命，并在一段时间内获得属性加成。
    /// </summary>
    public class SkillDestructionOverload : BaseSkill
    {
        public override void OnSpellStart()
        {
            base.OnSpellStart();

            // HP 1000 with ValueIntArray[0]=15 gives a cost of 150. A zero result skips the
            // damage.
            int nRealDamage = MathUtility.RoundToInt(m_Owner.Attr.HP * Config.ValueIntArray[0] * 0.01f);
            if (nRealDamage > 0)
            {
                HUSingleton<DamageManager>.Instance.DoHurt(m_Owner, m_Owner, nRealDamage, Config.HurtType, 
                    EHurtBy.Skill, EDamageBehaviour.BuffInner | EDamageBehaviour.IgnoreShield);
            }

            var buffData = HUSingleton<BuffManager>.Instance.AddBuffBySkill(m_Owner, m_Owner, this, Config.BuffArray[0]);
            if(buffData != null)
            {
                buffData.SetExtraParam(EStackIntParam.nAttrModifyValue, Config.ValueIntArray[1]);
                // Only the flat bonus applies, because the ratio is set to 0.
                buffData.SetExtraParam(EStackFloatParam.fAttrModifyRatio, 0);
                buffData.SetExtraParam(EStackIntParam.nAttrTypeValue, Config.ValueIntArray[2]);
                buffData.SetExtraParam(EStackIntParam.nLifeTime, Config.ValueIntArray[3]);
            }
        }
    }
}
