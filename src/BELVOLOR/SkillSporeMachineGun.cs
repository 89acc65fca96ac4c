/*
 * Applies the spore machine gun buff to the caster. It stores in the stack the attack-speed bonus,
 * a damage ratio and a lifetime, which BuffSporeMachineGun reads back.
 */
using MMLib;

namespace BELVOLOR
{
    public class SkillSporeMachineGun : BaseSkill
    {
        public override void OnSpellFxStart()
        {
            base.OnSpellFxStart();
            HUSingleton<EffectManager>.Instance.StartEffect(m_Owner, m_Owner, Config.EffectArray[0]);
        }

        public override void OnSpellStart()
        {
            base.OnSpellStart();
            var stackData = HUSingleton<BuffManager>.Instance.AddBuffBySkill(m_Owner, m_Owner, this, Config.BuffArray[0]);
            if (stackData != null)
            {
                stackData.SetExtraParam(EStackIntParam.nExtraAttackSpeed, Config.ValueIntArray[0]);
                // Slot 1 is a percent, so 30 becomes a ratio of 0.3.
                stackData.SetExtraParam(EStackFloatParam.fDamageModifyRatio, Config.ValueIntArray[1] * 0.01f);
                stackData.SetExtraParam(EStackIntParam.nLifeTime, Config.ValueIntArray[2]);
            }
        }
    }
}
