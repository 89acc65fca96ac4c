/*
 * PVP activation state whose entry only runs the inherited GameplayStateActivate logic.
 */
using UnityEngine;

namespace BELVOLOR
{
    class PVPStateActivate : GameplayStateActivate
    {
        public override void OnEnter()
        {
            base.OnEnter();
        }
    }
}
