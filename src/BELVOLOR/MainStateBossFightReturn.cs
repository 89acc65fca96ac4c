/*
 * Return teleport after a stage boss fight. The cloud close and open messages say they come from
 * the STAGE module. Before teleporting, the host team is destroyed, the room manager jumps to a
 * random room, and the team is rebuilt from stage fight data at the forecast passage exit, on the
 * terrain and facing the exit angle.
 */
using MMLib;
using FensaVel.AISystem;
using FensaVel.AISystem.FSM;
using UnityEngine;
using TrueSync;

namespace BELVOLOR
{
    public class MainStateBossFightReturn : MainStateTeleport
    {
        protected override void CastCloudCloseMessage()
        {
            // The shared message instance is set field by field before each cast, so all fields
            // must be set every time.
            var closeMessage = CloudStatusArgs.SharedInstance;
            closeMessage.FromModule = FightModule.STAGE;
            closeMessage.NextModule = FightModule.NONE;
            closeMessage.Status = CloudStatus.LEAVE_CLOSE;
            closeMessage.Cast(null);
        }

        protected override void CastCloudOpenMessage()
        {
            var openMessage = CloudStatusArgs.SharedInstance;
            openMessage.FromModule = FightModule.STAGE;
            openMessage.NextModule = FightModule.NONE;
            openMessage.Status = CloudStatus.LEAVE_OPEN;
            openMessage.Cast(null);
        }

        protected override void HandlerTeleportPre()
        {
            // The old team is removed before the room changes, so it is never moved along with the
            // room.
            HUSingleton<TeamManager>.Instance.DestroyImmediateTeam(HUSingleton<TeamManager>.Instance.HostTeam, ETeamMemberCategory.All);
            HUSingleton<RoomManager>.Instance.BlinkToRandomRoom();
            // Read after the blink, so this is the new random room that the team is created in.
            Room currentRoom = HUSingleton<RoomManager>.Instance.CurrentRoom;
            var nextPassageData = HUSingleton<RoomManager>.Instance.ForecastNextRoom();
            TSVector3 position = nextPassageData.GetExitPosition();
            // Only the height is taken from the terrain; x and z stay at the passage exit.
            position.y = HUSingleton<GridNavManager>.Instance.GetTerrainHeight(position);
            // Only the yaw is set, from the passage's exit angle; pitch and roll are zero.
            TSQuaternion rotation = TSQuaternion.Euler(FP.Zero, nextPassageData.ExitAngleY, FP.Zero);

            var fightData = HUSingleton<GameManager>.Instance.GameDataProvider.GetStageFightData();
            var teammates = fightData.GetMyHeroes();
            var myPet = fightData.GetMyPet();

            // Created with an explicit position and rotation rather than a battlefield side.
            HUSingleton<TeamManager>.Instance.CreateHostTeam(teammates, currentRoom, ECampType.Blue, position, rotation, true, null, myPet, true);
        }
    }
}
