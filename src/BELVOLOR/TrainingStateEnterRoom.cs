/*
 * Enters the room for a local training match. Both teams come from the training data: the host
 * team gets the player's heroes and pet on the room's battlefield, and the enemy arena team goes
 * on the opposite side. Frame data is reset, both randomers are seeded from the data's seed, and
 * then energy is initialised for both teams with growth disabled.
 */
using FrameSync;
using MMLib;
using RandomMaker;
using TrueSync;
using UnityEngine;
namespace BELVOLOR
{
    public class TrainingStateEnterRoom : PVPStateEnterRoom
    {
        protected override Room GetPVPRoom()
        {
            return HUSingleton<RoomManager>.Instance.MoveToPVPRoom(EBattlefield.Bottom);
        }

        protected override void CreatePlayers()
        {
            Room room = HUSingleton<RoomManager>.Instance.CurrentRoom;
            IPVPData battleData = HUSingleton<GameManager>.Instance.GameDataProvider.GetTrainingData();

            //我的队伍
            HUSingleton<TeamManager>.Instance.CreateHostTeam(battleData.GetMyHeroes(), room, ECampType.Blue, true, 
                                                            room.CurrentBattlefield, EOriginPosType.Assembly, null, battleData.GetMyPet(), true);

            //敌人队伍
            EBattlefield battlefield = room.CurrentBattlefield == EBattlefield.Top ? EBattlefield.Bottom : EBattlefield.Top;
            // Unlike the player's team, the opponent gets false as its last argument, the flag
            // that the sync version sets from IsMyTeamTeamA.
            HUSingleton<TeamManager>.Instance.CreateEnemyTeam(battleData.GetOpponentHeroes(), ETeamType.ArenaTeam, HUSingleton<RoomManager>.Instance.CurrentRoom, ECampType.Red, true, 
                                                                battlefield, EOriginPosType.Assembly, null, battleData.GetEnemyPet(), false);

            HUSingleton<FrameSyncManager>.Instance.ResetFrameData();
            int seedRandom = battleData.GetRandomSeed();

            FrameRandomer.InitState(seedRandom);
            RendererRandomer.InitState(seedRandom);

            HUSingleton<TeamManager>.Instance.HostTeam.InitEnergyValue(false);
            HUSingleton<TeamManager>.Instance.HostTeam.EnableIncressEnergy = false;
            
            HUSingleton<TeamManager>.Instance.EnemyTeam.InitEnergyValue(false);
            HUSingleton<TeamManager>.Instance.EnemyTeam.EnableIncressEnergy = false;
        }
    }
}
