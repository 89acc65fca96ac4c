/*
 * A group buff skill. On spell start, each actor in m_Targets gets two buffs from the caster: a
 * flat attribute modifier and a damage-modifier buff. Both buffs share the lifetime in config slot
 * 3.
 */
using System.Collections.Generic;
using MMLib;
using TrueSync;

namespace BELVOLOR
{
    public class SkillOriginalBattleRoar : BaseSkill
    {
        public override List<Actor> FindPotentialTargetsForAI(List<Actor> tendencyTarget)
        {
            // For AI targeting, every tendency target is taken as a potential target with no
            // filtering. The returned list is a shared field that is refilled on each call.
            m_PotentialTargetList.ClearAndClone(tendencyTarget);
            return m_PotentialTargetList;
        }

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

            var count = m_Targets.Count;
            for (int i = 0; i < count; i++)
            {
                var target = m_Targets[i];
                var stackData = HUSingleton<BuffManager>.Instance.AddBuffBySkill(m_Owner, target, this, Config.BuffArray[0]);
                if (stackData != null)
                {
                    // The attribute ratio is 0, config slot 0 gives the flat amount, and slot 1
                    // gives the attribute type.
                    stackData.SetExtraParam(EStackFloatParam.fAttrModifyRatio, 0.0f);
                    stackData.SetExtraParam(EStackIntParam.nAttrModifyValue, Config.ValueIntArray[0]);
                    stackData.SetExtraParam(EStackIntParam.nAttrTypeValue, Config.ValueIntArray[1]);
                    stackData.SetExtraParam(EStackIntParam.nLifeTime, Config.ValueIntArray[3]);
                }

                // The second buff is still added when the first one comes back null. Its ratio
                // comes from slot 2 as a percent, so 15 becomes 0.15.
                stackData = HUSingleton<BuffManager>.Instance.AddBuffBySkill(m_Owner, target, this, Config.BuffArray[1]);
                if (stackData != null)
                {
                    stackData.SetExtraParam(EStackFloatParam.fDamageModifyRatio, Config.ValueIntArray[2] * 0.01f);
                    stackData.SetExtraParam(EStackIntParam.nLifeTime, Config.ValueIntArray[3]);
                }
            }
        }
    }
}
