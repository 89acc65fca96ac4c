/*
 * Blinks the caster behind Target and strikes it, playing Cast_2 when the phase starts. At spell
 * start it runs an effect, a Blink drag, a second effect and physical damage, in that order.
 */
using BELVOLOR;
using MMLib;
using UnityEngine;
using TrueSync;

public class SkillPhantomStrike : BaseSkill
{
    public override void OnPhaseStart()
    {
        base.OnPhaseStart();
        m_Owner.PlayAnimation(EAnimType.Cast_2);
    }

    public override void OnSpellStart()
    {
        base.OnSpellStart();

        HUSingleton<EffectManager>.Instance.StartEffect(m_Owner, m_Owner, Config.EffectArray[0]);

        //瞬移
        TSVector3 tmpBackPos = Target.Position + Target.Rotation * (TSVector3.back * (m_Owner.Attr.Radius + Target.Attr.Radius));
        m_Owner.Drag.StartDrag(tmpBackPos, Target.Rotation.eulerAngles, EDragType.Blink);

        HUSingleton<EffectManager>.Instance.StartEffect(m_Owner, m_Owner, Config.EffectArray[1]);

        //造成伤害（飘字）
        HUSingleton<DamageManager>.Instance.DoHurt(m_Owner, Target, Config.SkillHurtPercent,
            BELVOLOR.EHurtType.PhysicalDamage, EHurtBy.Skill, "None", EDamageBehaviour.None);
    }
}
