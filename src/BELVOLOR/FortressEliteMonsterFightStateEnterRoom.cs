/*
 * Creates the teams for a fortress elite monster fight from GameManager's fortress data. The host
 * gets the player's heroes, team skills and pet, and the monsters are created as a BossTeam that
 * starts at Assembly rather than the Fight origin.
 */
using Gamelogic;

namespace BELVOLOR
{
    public class FortressEliteMonsterFightStateEnterRoom : DungeonStateEnterRoom
    {
        protected override void CreatePlayers()
        {
            Room currentRoom = MMLib.HUSingleton<RoomManager>.Instance.CurrentRoom;

            IFortressFightData data = MMLib.HUSingleton<GameManager>.Instance.GameDataProvider.GetFortressData();
            MMLib.HUSingleton<TeamManager>.Instance.CreateHostTeam(data.GetMyHeroes(), currentRoom, ECampType.Blue, true, currentRoom.CurrentBattlefield, EOriginPosType.Assembly, data.GetMyTeamSkills(), data.GetMyPet(), true);

            // The monsters are placed on the battlefield opposite the host's.
            EBattlefield battlefield = currentRoom.CurrentBattlefield == EBattlefield.ALPHA ? EBattlefield.BETA : EBattlefield.ALPHA;
            MMLib.HUSingleton<TeamManager>.Instance.CreateEnemyTeam(data.GetMonsters(), ETeamType.BossTeam, MMLib.HUSingleton<RoomManager>.Instance.CurrentRoom, ECampType.Red, true, battlefield, EOriginPosType.Assembly, null, null, false);
        }
    }
}
