/*
 * An area skill that plays Cast_1 when the phase starts. At spell start the caster effect plays,
 * and every actor FindActorsByArea returns for Config.AreaData gets the hit effect and
 * Config.BuffArray[0]. It deals no damage and moves no one.
 */
using BELVOLOR;
using MMLib;
using UnityEngine;
using TrueSync;

public class SkillGlobalSilence : BaseSkill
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

        //选取范围内的目标
        var targetList = HUSingleton<ActorManager>.Instance.FindActorsByArea(m_Owner, Config.AreaData);
        int nTotal = targetList.Count;
        for (int i = 0; i < nTotal; i++)
        {
            Actor tmpTarget = targetList[i];
            //敌人特效
            HUSingleton<EffectManager>.Instance.StartEffect(m_Owner, tmpTarget, Config.HitEffectID);

            //增加BUF效果
            HUSingleton<BuffManager>.Instance.AddBuffBySkill(m_Owner, tmpTarget, this, Config.BuffArray[0]);
        }
    }
}
