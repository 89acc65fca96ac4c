/*
 * Builds the fortress monster fight from the data provider's fortress data. Host heroes, their
 * team skills and their pet go on the room's current side. The monsters become a red BossTeam on
 * the opposite side, with no pet or skills.
 */
using MMLib;

namespace BELVOLOR
{
    public class FortressMonsterFightStateEnterRoom : DungeonStateEnterRoom
    {
        protected override void CreatePlayers()
        {
            var room = HUSingleton<RoomManager>.Instance.CurrentRoom;
            var fightData = HUSingleton<GameManager>.Instance.GameDataProvider.GetFortressData();
            HUSingleton<TeamManager>.Instance.CreateHostTeam(fightData.GetMyHeroes(), room, ECampType.Blue, true, room.CurrentBattlefield, EOriginPosType.Assembly, fightData.GetMyTeamSkills(), fightData.GetMyPet(), true);
            // If the current side is Bottom, the enemy is placed on Top; if it is Top, the enemy
            // is placed on Bottom.
            var battlefield = room.CurrentBattlefield != EBattlefield.Top ? EBattlefield.Top : EBattlefield.Bottom;
            HUSingleton<TeamManager>.Instance.CreateEnemyTeam(fightData.GetMonsters(), ETeamType.BossTeam, HUSingleton<RoomManager>.Instance.CurrentRoom, ECampType.Red, true, battlefield, EOriginPosType.Assembly, null, null, false);
        }
    }
}
