/*
 * Builds a friend fight from the data provider's friend-fight data. The player's heroes and pet
 * form the blue host team on the current battlefield. The opponent's heroes and pet form a red
 * HeroTeam on the opposite battlefield.
 */
using MMLib;

namespace BELVOLOR
{
    public class FriendFightStateEnterRoom : DungeonStateEnterRoom
    {
        protected override void CreatePlayers()
        {
            var room = HUSingleton<RoomManager>.Instance.CurrentRoom;
            var fightData = HUSingleton<GameManager>.Instance.GameDataProvider.GetFriendFightData();
            HUSingleton<TeamManager>.Instance.CreateHostTeam(fightData.GetMyHeroes(), room, ECampType.Blue, true, room.CurrentBattlefield, EOriginPosType.Assembly, null, fightData.GetMyPet(), true);
            // The enemy side is the reverse of the host's: Top unless the host is already on Top.
            var battlefield = room.CurrentBattlefield != EBattlefield.Top ? EBattlefield.Top : EBattlefield.Bottom;
            HUSingleton<TeamManager>.Instance.CreateEnemyTeam(fightData.GetOpponentHeroes(), ETeamType.HeroTeam, HUSingleton<RoomManager>.Instance.CurrentRoom, ECampType.Red, true, battlefield, EOriginPosType.Assembly, null, fightData.GetEnemyPet(), false);
        }
    }
}
