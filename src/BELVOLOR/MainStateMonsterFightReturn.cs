/*
 * Return teleport after a monster fight. It sends the same leave-close and leave-open cloud
 * messages as the boss return, but with FromModule set to NONE. Everything else is inherited from
 * MainStateTeleport.
 */
using MMLib;
using FensaVel.AISystem;
using FensaVel.AISystem.FSM;
using UnityEngine;
using TrueSync;

namespace BELVOLOR
{
    class MainStateMonsterFightReturn : MainStateTeleport
    {
        protected override void CastCloudCloseMessage()
        {
            var closeMessage = CloudStatusArgs.SharedInstance;
            closeMessage.FromModule = FightModule.NONE;
            closeMessage.NextModule = FightModule.NONE;
            closeMessage.Status = CloudStatus.LEAVE_CLOSE;
            closeMessage.Cast(null);
        }
        protected override void CastCloudOpenMessage()
        {
            var openMessage = CloudStatusArgs.SharedInstance;
            openMessage.FromModule = FightModule.NONE;
            openMessage.NextModule = FightModule.NONE;
            openMessage.Status = CloudStatus.LEAVE_OPEN;
            openMessage.Cast(null);
        }   
    }
}
