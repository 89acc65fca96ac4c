/*
 * Arena room entry. The room is taken on the Bottom battlefield, the host team is created there
 * and the enemy team on the other battlefield. Frame data is reset and both random generators are
 * seeded with the same seed from the arena data. Energy gain is then turned off for both teams.
 */
namespace BELVOLOR
{
    /// <summary>
    /// 竞技场进入房间.
    /// </summary>
    public class WarriorArenaStateEnterRoom : PVPStateEnterRoom
    {
        protected override Room GetPVPRoom()
        {
            return MMLib.HUSingleton<RoomManager>.Instance.MoveToPVPRoom((EBattlefield)EBattlefield.Bottom);
        }

        protected override void CreatePlayers()
        {
            Room room = MMLib.HUSingleton<RoomManager>.Instance.CurrentRoom;
            IPVPData pvpData = MMLib.HUSingleton<GameManager>.Instance.GameDataProvider.GetWarriorArenaData();

            MMLib.HUSingleton<TeamManager>.Instance.CreateHostTeam(pvpData.GetMyHeroes(), room, ECampType.Blue, true, room.CurrentBattlefield, EOriginPosType.Assembly, null, pvpData.GetMyPet(), true);

            // Casts 0 when the host is on Upper and 1 otherwise, so the two teams never share a
            // battlefield.
            EBattlefield randomBattlefield = (EBattlefield)(room.CurrentBattlefield == EBattlefield.Upper ? 0 : 1);
            MMLib.HUSingleton<TeamManager>.Instance.CreateEnemyTeam(pvpData.GetOpponentHeroes(), ETeamType.ArenaTeam, MMLib.HUSingleton<RoomManager>.Instance.CurrentRoom, ECampType.Red, true, randomBattlefield, EOriginPosType.Assembly, null, pvpData.GetEnemyPet(), false);

            MMLib.HUSingleton<FrameSync.FrameSyncManager>.Instance.ResetFrameData();

            // Both generators start from the same seed, so they produce matching sequences.
            int randomSeed = pvpData.GetRandomSeed();
            RandomMaker.FrameRandomer.InitState(randomSeed);
            RandomMaker.RendererRandomer.InitState(randomSeed);

            // Energy is set up for both teams and then automatic increase is turned off.
            MMLib.HUSingleton<TeamManager>.Instance.HostTeam.InitEnergyValue(false, true);
            MMLib.HUSingleton<TeamManager>.Instance.HostTeam.EnableIncressEnergy = false;
            MMLib.HUSingleton<TeamManager>.Instance.EnemyTeam.InitEnergyValue(false, true);
            MMLib.HUSingleton<TeamManager>.Instance.EnemyTeam.EnableIncressEnergy = false;
        }
    }
}
