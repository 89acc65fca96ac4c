/*
 * Self-buffing skill: a sound at phase start, an effect at spell effect start, and three buffs on
 * the owner at spell start. Two buffs are flat attribute changes and one is a damage ratio, and
 * all last ValueIntArray[4].
 */
using UnityEngine;
using MMLib;

namespace BELVOLOR
{
    public class SkillRedFury : BaseSkill
    {
        public override void OnPhaseStart()
        {
            base.OnPhaseStart();
            HUSingleton<AudioManager>.Instance.Play(Config.SoundArray[0]);
        }

        public override void OnSpellFxStart()
        {
            base.OnSpellFxStart();
            HUSingleton<EffectManager>.Instance.StartEffect(m_Owner, m_Owner, Config.EffectArray[0]);
        }

        public override void OnSpellStart()
        {
            base.OnSpellStart();

            // Each buff's parameters are set only if AddBuffBySkill returns it; a null return
            // skips just that buff.
            BuffStackData buffData = HUSingleton<BuffManager>.Instance.AddBuffBySkill(m_Owner, m_Owner, this, Config.BuffArray[0]);
            if (buffData != null)
            {
                // The first buff reads its flat value and type from ValueIntArray[0] and [1]; the
                // second uses [2] and [3].
                buffData.SetExtraParam(EStackIntParam.nAttrModifyValue, Config.ValueIntArray[0]);
                buffData.SetExtraParam(EStackIntParam.nAttrTypeValue, Config.ValueIntArray[1]);
                buffData.SetExtraParam(EStackFloatParam.fAttrModifyRatio, 0);
                // ValueIntArray[4] is the shared lifetime, between the attribute pairs and the
                // damage percent at [5].
                buffData.SetExtraParam(EStackIntParam.nLifeTime, Config.ValueIntArray[4]);
            }

            buffData = HUSingleton<BuffManager>.Instance.AddBuffBySkill(m_Owner, m_Owner, this, Config.BuffArray[1]);
            if (buffData != null)
            {
                buffData.SetExtraParam(EStackIntParam.nAttrModifyValue, Config.ValueIntArray[2]);
                buffData.SetExtraParam(EStackFloatParam.fAttrModifyRatio, 0);
                buffData.SetExtraParam(EStackIntParam.nAttrTypeValue, Config.ValueIntArray[3]);
                buffData.SetExtraParam(EStackIntParam.nLifeTime, Config.ValueIntArray[4]);
            }

            buffData = HUSingleton<BuffManager>.Instance.AddBuffBySkill(m_Owner, m_Owner, this, Config.BuffArray[2]);
            if (buffData != null)
            { 
                // Percent to ratio: a ValueIntArray[5] of 15 gives 0.15.
                buffData.SetExtraParam(EStackFloatParam.fDamageModifyRatio, Config.ValueIntArray[5] * 0.01f);
                buffData.SetExtraParam(EStackIntParam.nLifeTime, Config.ValueIntArray[4]);
            }
        }
    }

}
