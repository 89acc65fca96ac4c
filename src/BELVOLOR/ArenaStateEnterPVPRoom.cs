/*
 * Enters the arena's PVP room on the bottom battlefield and builds both teams from the arena data,
 * each with its heroes and pet. Once the teams exist, it resets frame-sync data and seeds both
 * random generators with one seed from the arena data. It then sets each side's starting energy
 * with energy gain turned off.
 */
using MMLib;
namespace BELVOLOR
{
    public class ArenaStateEnterPVPRoom : PVPStateEnterRoom
    {
        protected override Room GetPVPRoom()
        {
            return HUSingleton<RoomManager>.Instance.MoveToPVPRoom(EBattlefield.Bottom);
        }
        protected override void CreatePlayers()
        {
            Room room = HUSingleton<RoomManager>.Instance.CurrentRoom;
            var data = (HUSingleton<GameManager>.Instance.GameDataProvider).GetArenaData();
            HUSingleton<TeamManager>.Instance.CreateHostTeam(data.GetMyHeroes(), room, ECampType.Blue, true, room.CurrentBattlefield, EOriginPosType.Assembly, null, data.GetMyPet());
            EBattlefield battlefield = room.CurrentBattlefield == EBattlefield.Upper ? EBattlefield.Bottom : EBattlefield.Upper;
            HUSingleton<TeamManager>.Instance.CreateEnemyTeam(data.GetOpponentHeroes(), ETeamType.ArenaTeam, HUSingleton<RoomManager>.Instance.CurrentRoom, ECampType.Red, true, battlefield, EOriginPosType.Assembly, null, data.GetEnemyPet());

            //重置同步帧数据
            HUSingleton<FrameSync.FrameSyncManager>.Instance.ResetFrameData();
            // The frame and renderer randomers get the same value, so both start this fight from
            // one shared state.
            int nSeed = data.GetRandomSeed();
            RandomMaker.FrameRandomer.InitState(nSeed);
            RandomMaker.RendererRandomer.InitState(nSeed);

            HUSingleton<TeamManager>.Instance.HostTeam.InitEnergyValue(false, true);
            HUSingleton<TeamManager>.Instance.HostTeam.EnableIncressEnergy = false;
            HUSingleton<TeamManager>.Instance.EnemyTeam.InitEnergyValue(false, true);
            HUSingleton<TeamManager>.Instance.EnemyTeam.EnableIncressEnergy = false;
        }
    }
}
