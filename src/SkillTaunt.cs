/*
 * An area taunt that plays Cast_1 when the phase starts. At spell start the caster effect plays,
 * and every actor FindActorsByArea returns for Config.AreaData gets Config.BuffArray[0]. The
 * targets take no damage and get no effect.
 */
using BELVOLOR;
using MMLib;
using UnityEngine;

public class SkillTaunt : BaseSkill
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
            //单体buff
           HUSingleton<BuffManager>.Instance.AddBuffBySkill(m_Owner, targetList[i], this, Config.BuffArray[0]);
        }
    }
}
