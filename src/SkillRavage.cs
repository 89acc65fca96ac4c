/*
 * An area skill that plays Cast_1 when the phase starts. At spell start the caster effect plays
 * and the camera shakes. Then each actor in Config.AreaData gets Config.BuffArray[0] and a Launch
 * drag built from values in the config.
 */
using BELVOLOR;
using MMLib;
using UnityEngine;
using TrueSync;

public class SkillRavage : BaseSkill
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

        HUSingleton<CameraManager>.Instance.DoShake();

        //选取范围内的目标
        var targetList = HUSingleton<ActorManager>.Instance.FindActorsByArea(m_Owner, Config.AreaData);
        int nTotal = targetList.Count;
        for (int i = 0; i < nTotal; i++)
        {
            Actor tmpTarget = targetList[i];
            //增加减速BUF效果
            HUSingleton<BuffManager>.Instance.AddBuffBySkill(m_Owner, tmpTarget, this, Config.BuffArray[0]);

            //减缓（失速）小兵
            tmpTarget.Drag.StartDrag(Config.ValueIntArray[0], Config.ValueIntArray[1],
                Config.ValueIntArray[2], (FP)Config.ValueFloatArray[0], Config.ValueIntArray[3], EDragType.Launch);
        }
    }
}
