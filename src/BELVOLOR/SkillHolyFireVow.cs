/*
 * Adds two buffs to every target at spell start: BuffArray[0] with a damage ratio from
 * ValueIntArray[0] and BuffArray[1] with one from ValueIntArray[1], both lasting ValueIntArray[2].
 * Percents become ratios, so 25 becomes 0.25.
 */
using MMLib;

namespace BELVOLOR
{
    public class SkillHolyFireVow : BaseSkill
    {
        public override void OnPhaseStart()
        {
            base.OnPhaseStart();
            HUSingleton<AudioManager>.Instance.Play(Config.SoundArray[0]);
        }

        public override void OnSpellStart()
        {
            base.OnSpellStart();
            foreach (Actor target in Targets)
            {
                BuffStackData buffStackData = HUSingleton<BuffManager>.Instance.AddBuffBySkill(m_Owner, target, this, Config.BuffArray[0]);
                if (buffStackData != null)
                {
                    buffStackData.SetExtraParam(EStackFloatParam.fDamageModifyRatio, Config.ValueIntArray[0] * 0.01f);
                    buffStackData.SetExtraParam(EStackIntParam.nLifeTime, Config.ValueIntArray[2]);
                }

                // Runs even when the first add returned null, so either buff can land without the
                // other.
                buffStackData = HUSingleton<BuffManager>.Instance.AddBuffBySkill(m_Owner, target, this, Config.BuffArray[1]);
                if (buffStackData != null)
                {
                    buffStackData.SetExtraParam(EStackFloatParam.fDamageModifyRatio, Config.ValueIntArray[1] * 0.01f);
                    buffStackData.SetExtraParam(EStackIntParam.nLifeTime, Config.ValueIntArray[2]);
                }
            }
        }
    }
}
