/*
 * A delayed-damage buff that does nothing while it runs. When a stack stops, it deals damage from
 * the stack's source to the owner, then plays an effect and a sound whose IDs SkillSporesBomb
 * stored in the stack.
 */
using MMLib;

namespace BELVOLOR
{
    public class BuffSporesBomb : BaseBuff
    {
        protected int m_nBombEffectID;
        protected int m_nSoundID;

        protected override void OnStopBuffInternal(BuffStackData buffStackData)
        {
            base.OnStopBuffInternal(buffStackData);

            int hurtPercent = buffStackData.GetExtraParam(EStackIntParam.nHurtPercent);
            EHurtType hurtType = (EHurtType)buffStackData.GetExtraParam(EStackIntParam.nHurtTypeValue);
            HUSingleton<DamageManager>.Instance.DoHurt(buffStackData.Source, m_Owner, hurtPercent, hurtType, EHurtBy.Buff);

            /// 播放特效
            m_nBombEffectID = buffStackData.GetExtraParam(EStackIntParam.nExtraValue1);
            // An ID of zero or less means no effect is started, and the same rule applies to the
            // sound below.
            if (m_nBombEffectID > 0)
            {
                HUSingleton<EffectManager>.Instance.StartEffect(m_Owner, m_Owner, m_nBombEffectID);
            }

            /// 播放音效
            m_nSoundID = buffStackData.GetExtraParam(EStackIntParam.nExtraValue2);
            if (m_nSoundID > 0)
            {
                HUSingleton<AudioManager>.Instance.Play(m_nSoundID);
            }
        }
    }
}
