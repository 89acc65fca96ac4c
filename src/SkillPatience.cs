/*
 * A self-buff skill that plays Cast_1 when the phase starts and adds Config.BuffArray[0] to the
 * caster when the spell starts.
 */
using BELVOLOR;
using MMLib;
using UnityEngine;
using TrueSync;

public class SkillPatience : BaseSkill
{
    public override void OnPhaseStart()
    {
        base.OnPhaseStart();
        m_Owner.PlayAnimation(EAnimType.Cast_1);
    }

    public override void OnSpellStart()
    {
        base.OnSpellStart();

        //增加脱身BUF
        HUSingleton<BuffManager>.Instance.AddBuffBySkill(m_Owner, m_Owner, this, Config.BuffArray[0]);
    }
}
