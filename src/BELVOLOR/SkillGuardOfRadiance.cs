/*
 * Plays a sound at phase start, and at spell start adds BuffArray[0] to Target with the params a
 * BuffRadianceShield stack reads. ValueIntArray[0] is a percent turned into a ratio (for example
 * 30 becomes 0.3), and ValueIntArray[1] is the lifetime.
 */
using MMLib;

namespace BELVOLOR
{
    public class SkillGuardOfRadiance : BaseSkill
    {
        public override void OnPhaseStart()
        {
            base.OnPhaseStart();
            HUSingleton<AudioManager>.Instance.Play(Config.SoundArray[0]);
        }

        public override void OnSpellStart()
        {
            base.OnSpellStart();
            BuffStackData buffStackData = HUSingleton<BuffManager>.Instance.AddBuffBySkill(m_Owner, Target, this, Config.BuffArray[0]);
            if (buffStackData != null)
            {
                buffStackData.SetExtraParam(EStackFloatParam.fDamageModifyRatio, Config.ValueIntArray[0] * 0.01f);
                buffStackData.SetExtraParam(EStackIntParam.nHurtPercent, Config.SkillHurtPercent);
                // The hurt type is stored as its int value and cast back to EHurtType when the
                // stack is read.
                buffStackData.SetExtraParam(EStackIntParam.nHurtTypeValue, (int)Config.HurtType);
                buffStackData.SetExtraParam(EStackIntParam.nExtraValue1, Config.EffectArray[0]);
                buffStackData.SetExtraParam(EStackIntParam.nLifeTime, Config.ValueIntArray[1]);
            }
        }
    }
}
