/*
 * Builds the guild boss fight from the data provider's guild-boss data. The player's heroes and
 * pet form the blue host team. The boss becomes a red GuildBossTeam on the opposite battlefield,
 * placed with EOriginPosType.Fight rather than Assembly.
 */
using MMLib;

namespace BELVOLOR
{
    public class GuildBossStateEnterRoom : DungeonStateEnterRoom
    {
        protected override void CreatePlayers()
        {
            var room = HUSingleton<RoomManager>.Instance.CurrentRoom;
            var fightData = HUSingleton<GameManager>.Instance.GameDataProvider.GetGuildBossFightData();

            HUSingleton<TeamManager>.Instance.CreateHostTeam(fightData.GetMyHeroes(), room, ECampType.Blue, true, room.CurrentBattlefield, EOriginPosType.Assembly, null, fightData.GetMyPet(), true);
            // The opposite side: Top unless the host is on Top, in which case Bottom.
            var battlefield = room.CurrentBattlefield != EBattlefield.Top ? EBattlefield.Top : EBattlefield.Bottom;
            HUSingleton<TeamManager>.Instance.CreateEnemyTeam(fightData.GetGuildBoss(), ETeamType.GuildBossTeam, HUSingleton<RoomManager>.Instance.CurrentRoom, ECampType.Red, true, battlefield, EOriginPosType.Fight, null, null, false);
        }
    }

}
