/*
 * Builds the tower lineup: a host team from the tower data's heroes and pet on the room's current
 * battlefield, and the bosses as a red BossTeam on the opposite battlefield.
 */
using MMLib;

namespace BELVOLOR
{
    public class TownerFightStateEnterRoom : DungeonStateEnterRoom
    {
        protected override void CreatePlayers()
        {
            Room room = HUSingleton<RoomManager>.Instance.CurrentRoom;
            ITowerChallengeData data = HUSingleton<GameManager>.Instance.GameDataProvider.GetTowerChallengeData();
            HUSingleton<TeamManager>.Instance.CreateHostTeam(data.GetMyHeroes(), room, ECampType.Blue, true, room.CurrentBattlefield, EOriginPosType.Assembly, null, data.GetMyPet());
            EBattlefield bf = room.CurrentBattlefield == EBattlefield.Top ? EBattlefield.Bottom : EBattlefield.Top;
            HUSingleton<TeamManager>.Instance.CreateEnemyTeam(data.GetBosses(), ETeamType.BossTeam, HUSingleton<RoomManager>.Instance.CurrentRoom, ECampType.Red, true, bf, EOriginPosType.Assembly);
        }
    }
}
