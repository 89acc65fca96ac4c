/*
 * Fight-prep state for the main flow that runs the base entry and then reports itself finished
 * immediately.
 */
using UnityEngine;
using TrueSync;
using MMLib;

namespace BELVOLOR
{
    public class MainStateFightPre : GameplayStateFightPre
    {
        public override void OnEnter()
        {
            base.OnEnter();
            IsFinish = true;
        }
    }
}
