/*
 * A data record for one skill entry, where NextSkillNode chains entries into a singly linked list.
 */
using BELVOLOR;
using MMLib;
using UnityEngine;
using TrueSync;

public class SkillNode
{
    public int nSkillId;
    public SkillNode NextSkillNode;
    public string strScriptFile;
    /// <summary>
    /// 技能的开始时间
    /// </summary>
    public float fStartTime;
    //是否锁住
    public bool bIsLocked;

    public bool bIsCDChecked;
}
