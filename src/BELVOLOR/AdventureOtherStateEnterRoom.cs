/*
 * Spawns both teams when a fight room is entered in this mode. The host team is built from the
 * adventure boss fight data's heroes and pet on the room's current battlefield, and the opponents
 * form a boss team on the other side of the room.
 */
using FrameSync;
using MMLib;
namespace BELVOLOR
{
  public class AdventureOtherStateEnterRoom : DungeonStateEnterRoom
  {
    protected override void CreatePlayers()
    {
      Room currentRoom = HUSingleton<RoomManager>.Instance.CurrentRoom;
      ICommonFightData myData = HUSingleton<GameManager>.Instance.GameDataProvider.GetAdvFightData().AdvBossFightData;
      HUSingleton<TeamManager>.Instance.CreateHostTeam(myData.GetMyHeroes(), currentRoom, ECampType.Blue, true, currentRoom.CurrentBattlefield, EOriginPosType.Assembly, (ISkillInfo[]) null, myData.GetMyPet(), true);
      // Any battlefield other than Left puts the enemy on Left, and Left puts it on Right, so the
      // two teams never share a side.
      EBattlefield enemyBattlefield = currentRoom.CurrentBattlefield != EBattlefield.Left ? EBattlefield.Left : EBattlefield.Right;
      HUSingleton<TeamManager>.Instance.CreateEnemyTeam(myData.GetOpponents(), global::ETeamType.BossTeam, HUSingleton<RoomManager>.Instance.CurrentRoom, ECampType.Red, true, enemyBattlefield, EOriginPosType.Assembly, (ISkillInfo[]) null, (IPetInfo) null, false);
    }
  }
}
