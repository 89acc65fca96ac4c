/*
 * Fills the dungeon entry hook that creates players, using adventure monster fight data. The
 * player's heroes and pet form the Blue host team, and the opponents form a Red boss team with no
 * pet.
 */
using MMLib;
namespace BELVOLOR
{
    public class AdventureSelfStateEnterRoom : DungeonStateEnterRoom
    {
        protected override void CreatePlayers()
        {
            Room room = HUSingleton<RoomManager>.Instance.CurrentRoom;
            var data = (HUSingleton<GameManager>.Instance.GameDataProvider).GetAdvFightData().AdvMonsterFightData;
            HUSingleton<TeamManager>.Instance.CreateHostTeam(data.GetMyHeroes(), room, ECampType.Blue, true, room.CurrentBattlefield, EOriginPosType.Assembly, null, data.GetMyPet());
            // Enemies go on the other battlefield: Upper gives Bottom, and any other value gives
            // Upper.
            EBattlefield battlefield = room.CurrentBattlefield == EBattlefield.Upper ? EBattlefield.Bottom : EBattlefield.Upper;
            HUSingleton<TeamManager>.Instance.CreateEnemyTeam(data.GetOpponents(), ETeamType.BossTeam, HUSingleton<RoomManager>.Instance.CurrentRoom, ECampType.Red, true, battlefield, EOriginPosType.Assembly);
        }

    }
}
