/*
 * Behaviour-tree leaf that plays the idle animation and sets the owner's status to Idle on entry.
 * Its execute step returns 0 on every tick, and exit only calls the base node.
 */
using MMLib.BehaviorTree;
using UnityEngine;
using TrueSync;

namespace BELVOLOR
{
    public class ActionIdle : MMActionNode
    {
        protected override void OnEnter(MMWorkingData wData)
        {
            base.OnEnter(wData);
            AIFrameWorkingData data = wData as AIFrameWorkingData;
            data.Owner.PlayAnimation(EAnimType.Idle, 0);
            data.Owner.Attr.CurrentCharacterStatus = ECharacterStatus.Idle;
        }
        protected override int OnExecute(MMWorkingData wData)
        {
            return 0;
        }
        protected override void OnExit(MMWorkingData wData, int runningStatus)
        {
            base.OnExit(wData, runningStatus);
        }
    }
}
