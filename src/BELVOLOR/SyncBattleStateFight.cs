/*
 * When the sync fight begins, puts both teams' skill AI into Manul mode and switches on the energy
 * growth that room entry disabled, reinitialising energy for each team.
 */
using MMLib;
namespace BELVOLOR
{
    public class SyncBattleStateFight : PVPStateFight
    {
        protected override void OperateTeams()
        {
            HUSingleton<TeamManager>.Instance.HostTeam.ChangeMemberSkillAIMode(ESkillAIMode.Manul);
            HUSingleton<TeamManager>.Instance.EnemyTeam.ChangeMemberSkillAIMode(ESkillAIMode.Manul);

            HUSingleton<TeamManager>.Instance.HostTeam.EnableIncressEnergy = true;
            HUSingleton<TeamManager>.Instance.HostTeam.InitEnergyValue(false,false);
            HUSingleton<TeamManager>.Instance.EnemyTeam.EnableIncressEnergy = true;
            HUSingleton<TeamManager>.Instance.EnemyTeam.InitEnergyValue(false, false);

        }
    }
}
