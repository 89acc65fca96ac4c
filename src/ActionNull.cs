/*
 * A behaviour-tree action node that does nothing. Enter and exit only pass through to the base
 * class, and each execution returns 0.
 */
using UnityEngine;
using MMLib;
using MMLib.BehaviorTree;

public class ActionNull : MMActionNode
{
    protected override void OnEnter (MMWorkingData wData)
    {
        base.OnEnter (wData);
    }

    protected override int OnExecute (MMWorkingData wData)
    {
        return 0;
    }

    protected override void OnExit (MMWorkingData wData, int runningStatus)
    {
        base.OnExit (wData, runningStatus);
    }
}
