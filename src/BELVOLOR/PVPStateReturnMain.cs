/*
 * Return state that leaves a PVP match for the main gameplay. It destroys the enemy team behind
 * the closed cloud, restores host energy and skill operation before the cloud opens, and on finish
 * asks the world manager to switch to the main gameplay asynchronously.
 */
using UnityEngine;
using MMLib;

namespace BELVOLOR
{
    public class PVPStateReturnMain : GameplayStateReturnMain
    {
        protected override void OnCloudCloseComplete()
        {
            base.OnCloudCloseComplete();
            // Enemies are removed while the screen is covered by the closed cloud.
            HUSingleton<TeamManager>.Instance.DestroyImmediateTeam(HUSingleton<TeamManager>.Instance.EnemyTeam, ETeamMemberCategory.All);
        }

        protected override void OnFinishInternal()
        {
            base.OnFinishInternal();
            // The base finish runs first, then the switch to main gameplay is requested.
            HUSingleton<WorldManager>.Instance.ChangeGameplayAsync(EGameplayType.Main, null);
        }

        protected override void OnCloudOpenPre()
        {
            base.OnCloudOpenPre();
            HUSingleton<TeamManager>.Instance.HostTeam.InitEnergyValue(false, true);
            HUSingleton<TeamManager>.Instance.HostTeam.EnableIncressEnergy = true;

            // Turns skill operation back on, which PVPStateEnterRoom turns off by default.
            EnableSkillOpeation(true);
        }

        /// <summary>
        /// Fight-speed changes are refused during the return.
        /// </summary>
        public override bool PreconditionChangeFightSpeed()
        {
            return false;
        }
    }
}
