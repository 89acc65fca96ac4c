/*
 * Plays Cast_2 when the phase starts. At spell start an effect plays on Target, then DoHurt runs
 * on Target with the AddHPMagic hurt type instead of physical damage.
 */
using BELVOLOR;
using MMLib;
using UnityEngine;

public class SkillTestOfFaith : BaseSkill
{
    public override void OnPhaseStart()
    {
        base.OnPhaseStart();
        m_Owner.PlayAnimation(EAnimType.Cast_2);
    }

    public override void OnSpellStart()
    {
        base.OnSpellStart();

        HUSingleton<EffectManager>.Instance.StartEffect(m_Owner, Target, Config.EffectArray[0]);

        HUSingleton<DamageManager>.Instance.DoHurt(m_Owner, Target, Config.SkillHurtPercent,
            BELVOLOR.EHurtType.AddHPMagic, EHurtBy.Skill, "None", EDamageBehaviour.None);
    }
}
