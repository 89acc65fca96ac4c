/*
 * A passive skill that gives the owner Config.BuffArray[0] again on each key frame whenever
 * HasBuff reports it missing.
 */
using BELVOLOR;
using MMLib;
using TrueSync;
using UnityEngine;

public class SkillPassiveRefresher : BaseSkill
{
    public override void OnKeyFrame(int nFrameDelta)
    {
        base.OnKeyFrame(nFrameDelta);
        //增加被动减cd的buff
        if(!m_Owner.Buff.HasBuff(Config.BuffArray[0],false))
            HUSingleton<BuffManager>.Instance.AddBuffBySkill(m_Owner,m_Owner, this, Config.BuffArray[0]);
    }
}
