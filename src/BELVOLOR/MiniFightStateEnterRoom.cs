/*
 * Builds a mine battle from the data provider's mine battle data. It enters the PVP room from the
 * bottom and places the two teams on opposite battlefields, with the opponent as an ArenaTeam. It
 * resets frame data and seeds both randomers with the fight's seed. Energy is initialised for both
 * teams, with passive gain turned off.
 */
using MMLib;

namespace BELVOLOR
{
    public class MiniFightStateEnterRoom : PVPStateEnterRoom
    {
        protected override Room GetPVPRoom()
        {
            // The map is not overridden here, so the base class decides which map loads.
            return HUSingleton<RoomManager>.Instance.MoveToPVPRoom(EBattlefield.Bottom);
        }

        protected override void CreatePlayers()
        {
            var room = HUSingleton<RoomManager>.Instance.CurrentRoom;
            var fightData = HUSingleton<GameManager>.Instance.GameDataProvider.GetMineBattleData();
            HUSingleton<TeamManager>.Instance.CreateHostTeam(fightData.GetMyHeroes(), room, ECampType.Blue, true, room.CurrentBattlefield, EOriginPosType.Assembly, null, fightData.GetMyPet(), true);
            // If the host is on Bottom, the opponent is placed on Top; if the host is on Top, the
            // opponent is placed on Bottom.
            var battlefield = room.CurrentBattlefield != EBattlefield.Top ? EBattlefield.Top : EBattlefield.Bottom;
            HUSingleton<TeamManager>.Instance.CreateEnemyTeam(fightData.GetOpponentHeroes(), ETeamType.ArenaTeam, HUSingleton<RoomManager>.Instance.CurrentRoom, ECampType.Red, true, battlefield, EOriginPosType.Assembly, null, fightData.GetEnemyPet(), false);

            // Reset and seeding happen after both teams exist, in the same order as the
            // battle-server setup.
            HUSingleton<FrameSync.FrameSyncManager>.Instance.ResetFrameData();
            int nRandomSeed = fightData.GetRandomSeed();
            // One seed feeds both the frame and renderer randomers, so the same fight data gives
            // the same random sequences.
            RandomMaker.FrameRandomer.InitState(nRandomSeed);
            RandomMaker.RendererRandomer.InitState(nRandomSeed);

            HUSingleton<TeamManager>.Instance.HostTeam.InitEnergyValue(false, true);
            HUSingleton<TeamManager>.Instance.HostTeam.EnableIncressEnergy = false;

            HUSingleton<TeamManager>.Instance.EnemyTeam.InitEnergyValue(false, true);
            HUSingleton<TeamManager>.Instance.EnemyTeam.EnableIncressEnergy = false;
        }
    }
}
