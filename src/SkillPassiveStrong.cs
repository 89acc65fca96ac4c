/*
 * Sets m_bUpdateHP on the first key frame, after the base handler runs, and it stays set
 * afterwards.
 */
using BELVOLOR;
using MMLib;
using UnityEngine;

public class SkillPassiveStrong : BaseSkill
{
    protected bool m_bUpdateHP;

    public override void OnKeyFrame(int nFrameDelta)
    {
        base.OnKeyFrame(nFrameDelta);
        if (!m_bUpdateHP)
            m_bUpdateHP = true;
    }
}
