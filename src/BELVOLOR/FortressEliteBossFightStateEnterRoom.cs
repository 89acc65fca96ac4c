/*
 * Creates the teams for a fortress elite boss fight from GameManager's fortress data. The host
 * team uses the player's heroes, team skills and pet on the room's current battlefield, and the
 * boss is created as a BossTeam at the Fight origin.
 */
using Gamelogic;

namespace BELVOLOR
{
    public class FortressEliteBossFightStateEnterRoom : DungeonStateEnterRoom
    {
        protected override void CreatePlayers()
        {
            Room currentRoom = MMLib.HUSingleton<RoomManager>.Instance.CurrentRoom;

            IFortressFightData data = MMLib.HUSingleton<GameManager>.Instance.GameDataProvider.GetFortressData();
            MMLib.HUSingleton<TeamManager>.Instance.CreateHostTeam(data.GetMyHeroes(), currentRoom, ECampType.Blue, true, currentRoom.CurrentBattlefield, EOriginPosType.Assembly, data.GetMyTeamSkills(), data.GetMyPet(), true);

            // The boss side takes whichever battlefield the host is not on: BETA when the host is
            // on ALPHA, otherwise ALPHA.
            EBattlefield battlefield = currentRoom.CurrentBattlefield == EBattlefield.ALPHA ? EBattlefield.BETA : EBattlefield.ALPHA;
            MMLib.HUSingleton<TeamManager>.Instance.CreateEnemyTeam(data.GetBoss(), ETeamType.BossTeam, MMLib.HUSingleton<RoomManager>.Instance.CurrentRoom, ECampType.Red, true, battlefield, EOriginPosType.Fight, null, null, false);
        }
    }
}
