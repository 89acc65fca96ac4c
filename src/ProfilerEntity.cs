/*
 * Records a tree of timed profiling samples and copies it into a serializable form. ProfilerEntity
 * is the live node, and AddChild links parent and child both ways. ProfilerEntityData mirrors each
 * field except the start time and parent link, and LoadData walks the tree recursively, building a
 * fresh data node for each child, so the copy holds no references back up the tree.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;


public class ProfilerEntity
{
	public string strEntityName;
	public string strEntityMsg;
	public int nFrameCount;
	public int nValue1;
	public int nValue2;
    public string strValue1;
    public string strValue2;
	public string Stack;
	public long nStartTime;
	public float fUseTime;
	public List<ProfilerEntity> EntityChild = new List<ProfilerEntity>();
	public ProfilerEntity EntityParent;
    /// <summary>
    /// Does not remove the entity from an earlier parent's list, so adding it under a second parent
    /// leaves it listed under both.
    /// </summary>
    public void AddChild(ProfilerEntity entity)
    {
        EntityChild.Add(entity);
        entity.EntityParent = this;
    }
}

[Serializable]
public class ProfilerEntityData
{
    public string strEntityName;
    public string strEntityMsg;
    public int nFrameCount;
    public int nValue1;
    public int nValue2;
    public string strValue1;
    public string strValue2;
    public string Stack;
    public float fUseTime;
    public List<ProfilerEntityData> EntityChild = new List<ProfilerEntityData>();

    /// <summary>
    /// Appends to EntityChild without clearing it, so calling LoadData twice on the same object
    /// lists the children twice.
    /// </summary>
    public void LoadData(ProfilerEntity entity)
    {
        strEntityName = entity.strEntityName;
        strEntityMsg = entity.strEntityMsg;
        nFrameCount = entity.nFrameCount;
        nValue1 = entity.nValue1;
        nValue2 = entity.nValue2;
        strValue1 = entity.strValue1;
        strValue2 = entity.strValue2;
        Stack = entity.Stack;
        fUseTime = entity.fUseTime;
        foreach(ProfilerEntity pe in entity.EntityChild)
        {
            ProfilerEntityData ped = new ProfilerEntityData();
            ped.LoadData(pe);
            EntityChild.Add(ped);
        }
    }
}
