/*
 * Redirects part of each hit the owner takes to the actor that applied each stack. Every active
 * stack deals its share as pure damage to its own Source, attributed to the same caster. The total
 * shared is returned as a negative damage modifier, along with the config's mix type and priority.
 */
using UnityEngine;
using UE = UnityEngine;
using MMLib;

namespace BELVOLOR
{
    public class BuffShareDamage : BaseBuff
    {
        public override TakeDamageOutput OnTakeDamagePost(Actor caster, Actor target, int nHurtValue, EHurtType hurtType, EHurtBy hurtBy)
        {
            int nStackBuffCount = m_BuffStackDataList == null ? 0 : m_BuffStackDataList.Count;
            int nShareDamageValue = 0;

            for (int i = 0; i < nStackBuffCount; i++)
            {
                BuffStackData buffStackData = m_BuffStackDataList[i];
                if (buffStackData.bStop)
                {
                    continue;
                }

                float fDamageModifyRatio = buffStackData.GetExtraParam(EStackFloatParam.fDamageModifyRatio);
                // Example: a 300 hit with one stack at 0.3 sends 90 to that stack's Source and
                // lowers the owner's damage by 90.
                int nModifyValue = MathUtility.RoundToInt(nHurtValue * fDamageModifyRatio);
                // The share keeps the original hurt type and cause but uses PureDamage. It is
                // dealt to the stack's Source, not to the owner.
                HUSingleton<DamageManager>.Instance.DoHurt(caster, buffStackData.Source, nModifyValue, hurtType, hurtBy, EDamageBehaviour.PureDamage);
                nShareDamageValue += nModifyValue;
            }

            m_CacheTakeDamageOutput.MixedType = Config.MixedType;
            m_CacheTakeDamageOutput.nMixedPriority = Config.MixedPriority;
            // Negated so the owner's damage drops by exactly the total sent to the Sources.
            m_CacheTakeDamageOutput.nDamageModifyValue = -nShareDamageValue;
            return m_CacheTakeDamageOutput;
        }

        public override string ToDescription()
        {
            return "通用-分摊伤害 效果";
        }

        public override string ToDescription(BuffStackData stackData)
        {
            return $"分摊 {stackData.GetExtraParam(EStackFloatParam.fDamageModifyRatio) * 100}% 的伤害";
        }
    }
}
