/*
 * A self-buff skill. It plays an effect when spell fx start, then adds two buffs to the owner on
 * spell start. Both buffs use the same lifetime value.
 */
using MMLib;
using TrueSync;
using UnityEngine;

namespace BELVOLOR
{
    public class SkillUltimateRage : BaseSkill
    {
        public override void OnSpellFxStart()
        {
            base.OnSpellFxStart();

            EffectManager.Instance.StartEffect(m_Owner, m_Owner, Config.EffectArray[0]);
        }

        public override void OnSpellStart()
        {
            base.OnSpellStart();

            BuffStackData buffStackData = BuffManager.Instance.AddBuffBySkill(m_Owner, m_Owner, this, Config.BuffArray[0]);
            if (buffStackData != null)
            {
                // A zero ratio makes this a flat bonus of ValueIntArray[0] to the attribute type
                // in ValueIntArray[1].
                buffStackData.SetExtraParam(EStackFloatParam.fAttrModifyRatio, 0);
                buffStackData.SetExtraParam(EStackIntParam.nAttrModifyValue, Config.ValueIntArray[0]);
                buffStackData.SetExtraParam(EStackIntParam.nAttrTypeValue, Config.ValueIntArray[1]);
                buffStackData.SetExtraParam(EStackIntParam.nLifeTime, Config.ValueIntArray[2]);
            }

            buffStackData = BuffManager.Instance.AddBuffBySkill(m_Owner, m_Owner, this, Config.BuffArray[1]);
            if (buffStackData != null)
            {
                // The second buff reuses ValueIntArray[2], so both buffs share the same lifetime
                // value.
                buffStackData.SetExtraParam(EStackIntParam.nLifeTime, Config.ValueIntArray[2]);
            }
        }
    }
}
