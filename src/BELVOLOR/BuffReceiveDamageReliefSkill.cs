/*
 * Cuts the damage the owner takes from skill hits by a percentage for each stack. While a stack
 * lives, it can also grant immunity to a configured damage behaviour and a controlled-immunity
 * status. Start and stop read the same stack parameters, so each enable is undone by a matching
 * disable. The take-damage hook fills a reused output object with the negated reduction and the
 * buff config's mix type and priority.
 */
using UnityEngine;
using UE = UnityEngine;
using MMLib;

namespace BELVOLOR
{
    public class BuffReceiveDamageReliefSkill : BaseBuff
    {
        protected override void OnStartBuffInternal(BuffStackData buffStackData)
        {
            base.OnStartBuffInternal(buffStackData);
            int nImmuneDamageBehaviour = buffStackData.GetExtraParam(EStackIntParam.nImmuneDamageBehaviour);
            // A zero or negative nImmuneDamageBehaviour means no immunity. A positive value is
            // cast to EDamageBehaviour.
            if (nImmuneDamageBehaviour > 0)
            {
                m_Owner.Attr.EnableImmuneDamage((EDamageBehaviour)nImmuneDamageBehaviour);
            }

            int nExtraValue2 = buffStackData.GetExtraParam(EStackIntParam.nExtraValue2);
            // Unlike the immunity, this call runs for every stack and passes nExtraValue2
            // unchecked, even when it is 0.
            Owner.Attr.EnableDynamicBuffStatus(EBuffStatus.ControllImmune, nExtraValue2);
        }

        protected override void OnStopBuffInternal(BuffStackData buffStackData)
        {
            base.OnStopBuffInternal(buffStackData);
            int nImmuneDamageBehaviour = buffStackData.GetExtraParam(EStackIntParam.nImmuneDamageBehaviour);
            if (nImmuneDamageBehaviour > 0)
            {
                // Disables the behaviour using the value read from the same stack, which matches
                // what start enabled.
                m_Owner.Attr.DisableImmuneDamage((EDamageBehaviour)nImmuneDamageBehaviour);
            }

            int nExtraValue2 = buffStackData.GetExtraParam(EStackIntParam.nExtraValue2);
            Owner.Attr.DisableDynamicBuffStatus(EBuffStatus.ControllImmune, nExtraValue2);
        }

        public override TakeDamageOutput OnTakeDamagePost(Actor caster, Actor target, int nHurtValue, EHurtType hurtType, EHurtBy hurtBy)
        {
            int nReliefValue = 0;

            // Only Skill and SkillCrit hits are reduced. Other causes still return the output
            // object, with a modify value of 0.
            if (hurtBy == EHurtBy.Skill || hurtBy == EHurtBy.SkillCrit)
            {
                int nStackBuffCount = m_BuffStackDataList == null ? 0 : m_BuffStackDataList.Count;
                for (int i = 0; i < nStackBuffCount; i++)
                {
                    BuffStackData buffStackData = m_BuffStackDataList[i];
                    if (buffStackData.bStop)
                    {
                        continue;
                    }

                    float fDamageModifyRatio = buffStackData.GetExtraParam(EStackFloatParam.fDamageModifyRatio);
                    // Example: a 400 skill hit with two active stacks at 0.25 gives 100 + 100 =
                    // 200 relief.
                    int nModifyValue = MathUtility.RoundToInt(nHurtValue * fDamageModifyRatio);
                    nReliefValue += nModifyValue;
                }
            }

            // The same cached output instance is overwritten on every call, so its fields reflect
            // only the latest hit.
            m_CacheTakeDamageOutput.MixedType = Config.MixedType;
            m_CacheTakeDamageOutput.nMixedPriority = Config.MixedPriority;
            // The relief is negated so that it lowers the damage: 200 relief becomes -200.
            m_CacheTakeDamageOutput.nDamageModifyValue = -nReliefValue;
            return m_CacheTakeDamageOutput;
        }

        public override string ToDescription()
        {
            return "通用-技能减伤 效果";
        }

        public override string ToDescription(BuffStackData stackData)
        {
            return $"受到 [技能伤害] 减少 {stackData.GetExtraParam(EStackFloatParam.fDamageModifyRatio) * 100}%";
        }
    }
}
