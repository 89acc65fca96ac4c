/*
 * A single-target strike that plays Cast_2 when the phase starts. At spell start the first
 * configured effect plays on Target and the second on the caster. Then physical damage scaled by
 * SkillHurtPercent is dealt, the hit effect plays and the camera shakes.
 */
using BELVOLOR;
using MMLib;
using UnityEngine;

public class SkillLagunaBlade : BaseSkill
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
        //自己的技能施法特效
        HUSingleton<EffectManager>.Instance.StartEffect(m_Owner, m_Owner, Config.EffectArray[1]);

        //造成伤害（飘字）
        HUSingleton<DamageManager>.Instance.DoHurt(m_Owner, Target, Config.SkillHurtPercent,
            BELVOLOR.EHurtType.PhysicalDamage, EHurtBy.Skill, "None", EDamageBehaviour.None);
        //敌人特效
        HUSingleton<EffectManager>.Instance.StartEffect(m_Owner, Target, Config.HitEffectID);

        //震屏
        HUSingleton<CameraManager>.Instance.DoShake();
    }
}
