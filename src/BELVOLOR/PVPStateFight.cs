/*
 * PVP fight state that, after the base entry, switches the camera to fighting mode and sets both
 * teams to auto skill AI with energy gain enabled and energy initialised.
 */
using UnityEngine;
using MMLib;

namespace BELVOLOR
{
    public class PVPStateFight : GameplayStateFight
    {
        /// <summary>
        /// The base entry runs before the camera and team setup.
        /// </summary>
        public override void OnEnter()
        {
            base.OnEnter();

            OperateCamera();
            OperateTeams();
        }

        protected virtual void OperateCamera()
        {
            HUSingleton<CameraManager>.Instance.ChangeState(ECameraState.Fighting);
        }

        protected virtual void OperateTeams()
        {
            // Only the host team's skill mode is changed here.
            HUSingleton<TeamManager>.Instance.HostTeam.ChangeMemberSkillAIMode(ESkillAIMode.Auto);

            HUSingleton<TeamManager>.Instance.HostTeam.EnableIncressEnergy = true;
            HUSingleton<TeamManager>.Instance.HostTeam.InitEnergyValue(false, false);

            HUSingleton<TeamManager>.Instance.EnemyTeam.EnableIncressEnergy = true;
            HUSingleton<TeamManager>.Instance.EnemyTeam.InitEnergyValue(false, false);
        }

        protected string FormatTime()
        {
            // Integer division truncates, so 12999 gives "12".
            return (m_nRemainTimer / 1000).ToString();
        }

        public override void OnExit()
        {
            base.OnExit();
        }
    }
}
