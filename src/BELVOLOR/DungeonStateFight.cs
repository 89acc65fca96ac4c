/*
 * When the fight begins, switches the camera to its fighting state and turns energy gain on for
 * both teams before resetting their energy.
 */
using MMLib;

namespace BELVOLOR
{
    public class DungeonStateFight : GameplayStateFight
    {
        public override void OnEnter()
        {
            base.OnEnter();
            HUSingleton<CameraManager>.Instance.ChangeState(ECameraState.Fighting);
            HUSingleton<TeamManager>.Instance.HostTeam.EnableIncressEnergy = true;
            // Energy is reset here with the second flag false, while the entry states pass true.
            HUSingleton<TeamManager>.Instance.HostTeam.InitEnergyValue(false, false);
            HUSingleton<TeamManager>.Instance.EnemyTeam.EnableIncressEnergy = true;
            HUSingleton<TeamManager>.Instance.EnemyTeam.InitEnergyValue(false, false);
        }
    }
}
