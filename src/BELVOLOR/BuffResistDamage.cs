/*
 * Blocks whole hits, with each active stack absorbing one incoming hit completely. When a stack
 * absorbs a hit, it can start a configured effect on the target and is marked to stop. Starting
 * and stopping a stack toggle the same damage-behaviour immunity and controlled-immunity status as
 * the skill-relief buff. At most one stack is used up per hit.
 */
using System;
using UnityEngine;
using UE = UnityEngine;
using MMLib;

namespace BELVOLOR
{
    public class BuffResistDamage : BaseBuff
    {
        protected override void OnStartBuffInternal(BuffStackData buffStackData)
        {
            base.OnStartBuffInternal(buffStackData);
            int nImmuneDamageBehaviour = buffStackData.GetExtraParam(EStackIntParam.nImmuneDamageBehaviour);
            if (nImmuneDamageBehaviour > 0)
            {
                m_Owner.Attr.EnableImmuneDamage((EDamageBehaviour)nImmuneDamageBehaviour);
            }

            int nExtraValue2 = buffStackData.GetExtraParam(EStackIntParam.nExtraValue2);
            Owner.Attr.EnableDynamicBuffStatus(EBuffStatus.ControllImmune, nExtraValue2);
        }

        protected override void OnStopBuffInternal(BuffStackData buffStackData)
        {
            base.OnStopBuffInternal(buffStackData);
            int nImmuneDamageBehaviour = buffStackData.GetExtraParam(EStackIntParam.nImmuneDamageBehaviour);
            if (nImmuneDamageBehaviour > 0)
            {
                m_Owner.Attr.DisableImmuneDamage((EDamageBehaviour)nImmuneDamageBehaviour);
            }

            int nExtraValue2 = buffStackData.GetExtraParam(EStackIntParam.nExtraValue2);
            Owner.Attr.DisableDynamicBuffStatus(EBuffStatus.ControllImmune, nExtraValue2);
        }

        public override int OnTakeDamageFinnal(Actor caster, Actor target, int nFinalHurtValue, EHurtType hurtType, EHurtBy hurtBy)
        {
            // Zero or negative damage, or an inactive buff, passes through unchanged, and neither
            // case uses up a stack.
            if (nFinalHurtValue <= 0 || !m_bActive)
            {
                return nFinalHurtValue;
            }

            if (m_BuffStackDataList == null || m_BuffStackDataList.Count <= 0)
            {
                return nFinalHurtValue;
            }

            int nStackBuffCount = m_BuffStackDataList.Count;
            for (int i = 0; i < nStackBuffCount; i++)
            {
                BuffStackData buffStackData = m_BuffStackDataList[i];
                if (buffStackData.bStop)
                {
                    continue;
                }

                // A stack with bNextStop set was already spent on an earlier hit but has not
                // stopped yet. Skipping it keeps one stack from blocking twice.
                if (buffStackData.bNextStop)
                {
                    continue;
                }

                int nExtraValue1 = buffStackData.GetExtraParam(EStackIntParam.nExtraValue1);
                // nExtraValue1 is an effect ID, and a value of 0 or less starts nothing. The
                // damaged target is used as both caster and target of the effect.
                if (nExtraValue1 > 0)
                {
                    HUSingleton<EffectManager>.Instance.StartEffect(target, target, nExtraValue1);
                }

                buffStackData.bNextStop = true; //直接抵消掉这层
                // The method returns at the first usable stack, so each hit spends exactly one
                // stack. For example, three fresh stacks block the next three hits.
                return 0;
            }

            // This is reached only when every stack is stopped or already marked, so the hit goes
            // through.
            return nFinalHurtValue;
        }

        public override string ToDescription()
        {
            return "通用-抵挡伤害 效果";
        }

        public override string ToDescription(BuffStackData stackData)
        {
            int nImmuneDamageBehaviour = stackData.GetExtraParam(EStackIntParam.nImmuneDamageBehaviour);
            // Describes immunity only when the behaviour value is positive, the same check that
            // start and stop use.
            return $"{(nImmuneDamageBehaviour > 0 ? $"免疫 [{(EDamageBehaviour)nImmuneDamageBehaviour}]类型的伤害" : "不免疫伤害")};每层抵挡一次伤害";
        }
    }
}
