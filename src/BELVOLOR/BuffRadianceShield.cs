/*
 * A damage-relief buff that also applies a hurt from the stack's source to the owner, once when
 * the stack starts and again on each interval key frame after the base handling. The hurt percent,
 * hurt type and optional hit effect ID are read from the stack's extra params, which
 * SkillGuardOfRadiance fills in when it adds its buff.
 */
using MMLib;

namespace BELVOLOR
{
    public class BuffRadianceShield : BuffReceiveDamageRelief
    {
        protected override void OnStartBuffInternal(BuffStackData buffStackData)
        {
            base.OnStartBuffInternal(buffStackData);
            ProcessHealHP(buffStackData);
        }

        protected override void OnIntervalKeyFrame(BuffStackData buffStackData)
        {
            base.OnIntervalKeyFrame(buffStackData);
            ProcessHealHP(buffStackData);
        }

        private void ProcessHealHP(BuffStackData buffStackData)
        {
            EHurtType HurtType = (EHurtType)buffStackData.GetExtraParam(EStackIntParam.nHurtTypeValue);
            int nHurtPercent = buffStackData.GetExtraParam(EStackIntParam.nHurtPercent);
            HUSingleton<DamageManager>.Instance.DoHurt(buffStackData.Source, m_Owner, nHurtPercent, HurtType, EHurtBy.Buff);
            // An effect ID of zero or less skips the hit effect, though the hurt has already been
            // applied.
            int nHitEffectID = buffStackData.GetExtraParam(EStackIntParam.nExtraValue1);
            if (nHitEffectID > 0)
            {
                HUSingleton<EffectManager>.Instance.StartEffect(buffStackData.Source, m_Owner, nHitEffectID, false);
            }
        }
    }
}
