/*
 * Teleport state that returns the main flow to the normal stage map. It destroys the enemy team
 * once the cloud has closed, re-initialises host energy just before the cloud opens, and clears
 * the stage-boss UI flag once the cloud has opened. Cloud messages are sent as leave-close and
 * leave-open with no next module, and fight-speed changes are refused during the teleport.
 */
using MMLib;
using UnityEngine;
using BELVOLOR;

namespace BELVOLOR
{
    public class MainStateTeleport : GameplayStateTeleport
    {
        protected override Map CurrentLoadMap
        {
            // Loads the normal map for the player's current stage.
            get { return HUSingleton<MapManager>.Instance.GetMapByType(EMapType.Normal, User.Me.CurStageId); }
        }

        protected override void OnCloudCloseComplete()
        {
            base.OnCloudCloseComplete();
            // Enemies are destroyed while the screen is covered by the closed cloud.
            HUSingleton<TeamManager>.Instance.DestroyImmediateTeam(HUSingleton<TeamManager>.Instance.EnemyTeam, ETeamMemberCategory.All);
        }

        protected override void OnCloudOpenComplete()
        {
            base.OnCloudOpenComplete();
            var bb = m_StateMachine.BlackBoard.GetInfo<GPMainBlackboard>("GPMainBlackboard");

            // One-shot flag: cleared after the cloud opens so the stage-boss UI is not handled
            // again.
            if (bb.bFlagUIStageBoss)
            {
                bb.bFlagUIStageBoss = false;
            }
        }

        protected override void OnCloudOpenPre()
        {
            base.OnCloudOpenPre();
            // Host energy is set up before the cloud opens, while the screen is still hidden.
            HUSingleton<TeamManager>.Instance.HostTeam.InitEnergyValue(false, true);
        }

        public override bool PreconditionChangeFightSpeed()
        {
            return false;
        }

        /// <summary>
        /// Unlike the enter-style states, FromModule is not assigned here; only NextModule and
        /// Status are set on the shared args before Cast.
        /// </summary>
        protected override void CastCloudCloseMessage()
        {
            CloudStatusArgs.SharedInstance.NextModule = FightModule.NONE;
            CloudStatusArgs.SharedInstance.Status = CloudStatus.LEAVE_CLOSE;
            CloudStatusArgs.SharedInstance.Cast();
        }

        protected override void CastCloudOpenMessage()
        {
            CloudStatusArgs.SharedInstance.NextModule = FightModule.NONE;
            CloudStatusArgs.SharedInstance.Status = CloudStatus.LEAVE_OPEN;
            CloudStatusArgs.SharedInstance.Cast();
        }
    }
}
