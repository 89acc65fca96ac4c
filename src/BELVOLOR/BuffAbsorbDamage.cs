/*
 * Makes each stack a shield that absorbs damage up to a cap. Damage goes through the unstopped
 * stacks in list order, and a stack that overflows is marked broken and flagged to stop on the
 * next key frame, passing the overflow on. Each stack also turns on dynamic control immunity,
 * tagged by nExtraValue2, while it runs. When a stack ends for any other reason and the owner is
 * alive, the burst effect and the ShieldBroken event fire there instead.
 */
using MMLib;

namespace BELVOLOR
{
    public class BuffAbsorbDamage : BaseBuff
    {
        /// <summary>
        /// Shared by all stacks and overwritten by each stack start, so every stack uses the cap of
        /// the most recently started one.
        /// </summary>
        protected int m_nMaxAbsorbDamage = 0;
        protected int m_nBrustEffectID = 0;
        protected override void OnStartBuffInternal(BuffStackData buffStackData)
        {
            base.OnStartBuffInternal(buffStackData);
            m_nMaxAbsorbDamage = buffStackData.GetExtraParam(EStackIntParam.nDamageValue);
            m_nBrustEffectID = buffStackData.GetExtraParam(EStackIntParam.nExtraValue1);

            // nValue1 holds the damage absorbed so far and nValue2 becomes 1 once damage has
            // broken the stack.
            buffStackData.SetTemporaryData(ETemporaryIntDataTag.nValue1, 0);
            buffStackData.SetTemporaryData(ETemporaryIntDataTag.nValue2, 0);

            int nImmuneTagValue = buffStackData.GetExtraParam(EStackIntParam.nExtraValue2);
            Owner.Attr.EnableDynamicBuffStatus(EBuffStatus.ControllImmune, nImmuneTagValue);
        }

        protected override void OnStopBuffInternal(BuffStackData buffStackData)
        {
            base.OnStopBuffInternal(buffStackData);

            int nImmuneTagValue = buffStackData.GetExtraParam(EStackIntParam.nExtraValue2);
            Owner.Attr.DisableDynamicBuffStatus(EBuffStatus.ControllImmune, nImmuneTagValue);

            // A stack broken by damage already played the burst and notified in
            // OnTakeDamageFinnal, so this path only covers other stops, such as expiry, while the
            // owner lives.
            if (buffStackData.GetTemporaryData(ETemporaryIntDataTag.nValue2) != 1 && !Owner.IsLogicDeath())
            {
                // 强制停止或死亡，不会触发特效，此处做死亡判定
                if (m_nBrustEffectID > 0)
                {
                    HUSingleton<EffectManager>.Instance.StartEffect(Owner, Owner, m_nBrustEffectID, false);
                }

                NotifySkillBuffEvent(EBuffEvent.ShieldBroken, null);
            }

        }

        public override int OnTakeDamageFinnal(Actor caster, Actor target, int nFinalHurtValue, EHurtType hurtType, EHurtBy hurtBy)
        {
            if (nFinalHurtValue <= 0 || !m_bActive)
            {
                return nFinalHurtValue;
            }

            int count = m_BuffStackDataList == null ? 0 : m_BuffStackDataList.Count;
            int hurtValue = nFinalHurtValue;
            for (int i = 0; i < count; i++)
            {
                if (hurtValue <= 0)
                {
                    break;
                }
                BuffStackData stackData = m_BuffStackDataList[i];

                if (!stackData.bStop && !stackData.bNextStop)
                {
                    // With a cap of 100, 80 absorbed and a hit of 50, 130 is over the cap, so the
                    // stack breaks and 30 goes on to the next stack, or is returned. Reaching
                    // exactly 100 absorbs fully and keeps the stack, and the next hit of 1 then
                    // breaks it with 1 left over.
                    int absorbDmg = stackData.GetTemporaryData(ETemporaryIntDataTag.nValue1) + hurtValue;
                    if (absorbDmg > m_nMaxAbsorbDamage)
                    {
                        stackData.SetTemporaryData(ETemporaryIntDataTag.nValue2, 1);

                        if (m_nBrustEffectID > 0)
                        {
                            HUSingleton<EffectManager>.Instance.StartEffect(target, target, m_nBrustEffectID, false);
                        }

                        NotifySkillBuffEvent(EBuffEvent.ShieldBroken, caster);

                        // The stop itself happens in the next ProcessBuffStackData pass; until
                        // then the check above skips this stack.
                        stackData.bNextStop = true;
                        hurtValue = absorbDmg - m_nMaxAbsorbDamage;
                    }
                    else
                    {
                        stackData.SetTemporaryData(ETemporaryIntDataTag.nValue1, absorbDmg);
                        hurtValue = 0;
                    }
                }
            }

            return hurtValue;
        }

        public override string ToDescription()
        {
            return "通用-吸收伤害 效果";
        }

        public override string ToDescription(BuffStackData stackData)
        {
            // Shows the per-stack nDamageValue parameter, not the shared cap used for absorbing.
            return string.Format("吸收 {0} / {1} 的伤害", stackData.GetTemporaryData(ETemporaryIntDataTag.nValue1), stackData.GetExtraParam(EStackIntParam.nDamageValue));
        }
    }
}
