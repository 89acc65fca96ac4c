/*
 * Reflects part of incoming damage back to the attacker by chance. When the owner takes a hit,
 * each active stack rolls separately against its own percent chance in nExtraValue1. On success
 * the stack adds RoundToInt(hit * fDamageModifyRatio). The total is dealt from the owner to the
 * caster as Buff damage of the same hurt type. The owner's own damage is unchanged, because the
 * returned modify value is 0.
 */
using MMLib;

namespace BELVOLOR
{
    /// <summary>
    /// 反弹伤害 Buff
    /// </summary>
    public class BuffReboundDamageProbability : BaseBuff
    {
        public override TakeDamageOutput OnTakeDamagePost(Actor caster, Actor target, int nHurtValue, EHurtType hurtType, EHurtBy hurtBy)
        {
            int cnt = m_BuffStackDataList == null ? 0 : m_BuffStackDataList.Count;
            int extraDamage0 = 0;
            int probability = 0;
            for (int n = 0; n < cnt; n++)
            {
                BuffStackData stackData = m_BuffStackDataList[n];
                if (stackData.bStop)
                    continue;
                probability = stackData.GetExtraParam(EStackIntParam.nExtraValue1);
                // A stack passes only when the roll is below its chance, so a larger nExtraValue1
                // means more frequent reflection.
                if (RandomMaker.FrameRandomer.FastRand(0, 100) >= probability)
                    continue;
                float fRatio = stackData.GetExtraParam(EStackFloatParam.fDamageModifyRatio);
                int damage0 = MathUtility.RoundToInt(nHurtValue * fRatio);
                extraDamage0 += damage0;
            }
            // 反弹伤害
            if (extraDamage0 > 0)
            {
                // The reflected hit uses NonReboundLimitAttackDamage as its behaviour rather than
                // the incoming hit's flags.
                HUSingleton<DamageManager>.Instance.DoHurt(m_Owner, caster, extraDamage0, hurtType, EHurtBy.Buff, EDamageBehaviour.NonReboundLimitAttackDamage);
            }
            // m_CacheTakeDamageOutput is one field reused on every call, so each hit overwrites
            // the values written by the previous one.
            m_CacheTakeDamageOutput.MixedType = Config.MixedType;
            m_CacheTakeDamageOutput.nMixedPriority = Config.MixedPriority;
            m_CacheTakeDamageOutput.nDamageModifyValue = 0;
            return m_CacheTakeDamageOutput;
        }
        public override string ToDescription()
        {
            return "通用-概率反弹 效果";
        }
        public override string ToDescription(BuffStackData stackData)
        {
            return string.Format("每层都有{0}%的概率反弹{1}%的伤害", stackData.GetExtraParam(EStackIntParam.nExtraValue1), stackData.GetExtraParam(EStackFloatParam.fDamageModifyRatio) * 100);
        }
    }
}
