/*
 * An area knockback that also lifts the caster, playing Cast_1 when the phase starts. At spell
 * start the caster effect plays and buff 1 goes on the caster. Each actor in Config.AreaData then
 * takes physical damage, the hit effect and a knockback drag. Last, the caster is dragged 10 units
 * straight up.
 */
using BELVOLOR;
using MMLib;
using UnityEngine;
using TrueSync;

public class KnightSkillB : BaseSkill
{
    public override void OnPhaseStart()
    {
        base.OnPhaseStart();
        m_Owner.PlayAnimation(EAnimType.Cast_1);
    }

    public override void OnSpellStart()
    {
        base.OnSpellStart();

        HUSingleton<EffectManager>.Instance.StartEffect(m_Owner, m_Owner, Config.EffectArray[0]);
        //新增buff
        HUSingleton<BuffManager>.Instance.AddBuffBySkill(m_Owner, m_Owner, this, 1);

        //选取范围内的目标
        var targetList = HUSingleton<ActorManager>.Instance.FindActorsByArea(m_Owner, Config.AreaData);
        int nTotal = targetList.Count;
        for (int i = 0; i < nTotal; i++)
        {
            Actor tmpTarget = targetList[i];
            //创建伤害（飘字）
            HUSingleton<DamageManager>.Instance.DoHurt(m_Owner, tmpTarget, Config.SkillHurtPercent,
                BELVOLOR.EHurtType.PhysicalDamage, EHurtBy.Skill, "None", EDamageBehaviour.None);
            //敌人特效
            HUSingleton<EffectManager>.Instance.StartEffect(m_Owner, tmpTarget, Config.HitEffectID);

            //计算击飞方向
            TSVector3 tmpPos = (m_Owner.Position + tmpTarget.Position) * FP.Half;
            TSVector3 tmpDirection = (tmpTarget.Position - tmpPos).normalized;
            // The destination is 3 units past the target along the caster-to-target line, because
            // the midpoint-to-target vector points that way.
            TSVector3 tmpTargetPos = tmpTarget.Position + tmpDirection * 3f;
            tmpTarget.Drag.StartDrag(tmpTargetPos, 10f, 0f, -20f, EDragType.Knockback);
        }

        //提高自己的高度
        TSVector3 tmpSelfPos = m_Owner.Position + TSVector3.up * 10;
        // A caster at y 2 is dragged toward y 12, and the drag kind here is Drag rather than
        // Knockback.
        m_Owner.Drag.StartDrag(tmpSelfPos, 5f, 0f, -5f, EDragType.Drag);
    }
}
