/*
 * An area knockback skill that plays Cast_1 when the phase starts. At spell start the caster
 * effect plays and Config.BuffArray[0] goes on the caster. Then each actor found in
 * Config.AreaData takes physical damage, shows the hit effect and is dragged back.
 */
using BELVOLOR;
using MMLib;
using UnityEngine;
using TrueSync;

public class KnightSkillA : BaseSkill
{
    public override void OnPhaseStart()
    {
        base.OnPhaseStart();
        m_Owner.PlayAnimation( EAnimType.Cast_1);
    }

    public override void OnSpellStart()
    {
        base.OnSpellStart();

        MMLogger.LogInfo("KnightSkillA-OnSpellStart");
        HUSingleton<EffectManager>.Instance.StartEffect(m_Owner, m_Owner, Config.EffectArray[0]);

        //新增buff
        HUSingleton<BuffManager>.Instance.AddBuffBySkill(m_Owner, m_Owner, this, Config.BuffArray[0]);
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
            // The vector from the midpoint to the target points the same way as caster to target.
            // With the caster at (0,0,0) and the target at (4,0,0), the direction is (1,0,0) and
            // the destination is (7,0,0), 3 units past the target.
            TSVector3 tmpDirection = (tmpTarget.Position - tmpPos).normalized;
            TSVector3 tmpTargetPos = tmpTarget.Position + tmpDirection * 3f;
            tmpTarget.Drag.StartDrag(tmpTargetPos, 3, 2, 0, EDragType.Knockback);
        }
    }

    public override void OnChanneling(int nFrameDelta)
    {
        base.OnChanneling(nFrameDelta);
    }
}
