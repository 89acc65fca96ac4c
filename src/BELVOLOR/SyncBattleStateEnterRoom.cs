/*
 * Enters the room for a synchronized arena battle and builds both teams from the sync battle data.
 * Team A always becomes the host team on the room's battlefield and team B the enemy on the
 * opposite side; the flag marking which one belongs to the local player follows IsMyTeamTeamA.
 * Frame data is reset, both randomers are seeded from the battle's seed, and energy growth stays
 * off until the fight state turns it on.
 */
using FrameSync;
using MMLib;
using RandomMaker;
using TrueSync;
using UnityEngine;

namespace BELVOLOR
{
    public class SyncBattleStateEnterRoom : PVPStateEnterRoom
    {
        protected override Room GetPVPRoom()
        {
            return HUSingleton<RoomManager>.Instance.MoveToPVPRoom(EBattlefield.Bottom);
        }

        protected override void CreatePlayers()
        {
            Room room = HUSingleton<RoomManager>.Instance.CurrentRoom;
            ISyncBattleData battleData = HUSingleton<GameManager>.Instance.GameDataProvider.GetSyncBattleData();

            //我的队伍
            bool isHostTeamA = battleData.IsMyTeamTeamA();

            HUSingleton<TeamManager>.Instance.CreateHostTeam(battleData.GetTeamAHeroes(), room, ECampType.Blue, true, room.CurrentBattlefield, EOriginPosType.Assembly, null, battleData.GetTeamAPet(), isHostTeamA);

            //敌人队伍
            EBattlefield battlefield = room.CurrentBattlefield == EBattlefield.Top ? EBattlefield.Bottom : EBattlefield.Top;
            HUSingleton<TeamManager>.Instance.CreateEnemyTeam(battleData.GetTeamBHeroes(), ETeamType.ArenaTeam, HUSingleton<RoomManager>.Instance.CurrentRoom, ECampType.Red, true, battlefield, EOriginPosType.Assembly, null, battleData.GetTeamBPet(), !isHostTeamA);

            HUSingleton<FrameSyncManager>.Instance.ResetFrameData();

            HUSingleton<GameManager>.Instance.Mode = GameMode.SyncArena;

            int seedRandom = battleData.GetRandomSeed();

            // Both randomers get the same seed from the battle data, after ResetFrameData, so
            // random rolls for this battle start from a known state.
            FrameRandomer.InitState(seedRandom);
            RendererRandomer.InitState(seedRandom);
            HUSingleton<TeamManager>.Instance.HostTeam.InitEnergyValue(false);
            HUSingleton<TeamManager>.Instance.HostTeam.EnableIncressEnergy = false;

            HUSingleton<TeamManager>.Instance.EnemyTeam.InitEnergyValue(false);
            HUSingleton<TeamManager>.Instance.EnemyTeam.EnableIncressEnergy = false;
        }


        protected override EBattlefield GetCameraLookAtBattlefield()
        {
            ISyncBattleData battleData = HUSingleton<GameManager>.Instance.GameDataProvider.GetSyncBattleData();

            Room room = HUSingleton<RoomManager>.Instance.CurrentRoom;
            bool isTeamA = battleData.IsMyTeamTeamA();

            if (isTeamA)
            {
                return room.CurrentBattlefield;
            }
            else
            {
                // Example: with the room on Bottom and the local player on team B, the camera
                // looks at Top, where team B was placed.
                return room.CurrentBattlefield == EBattlefield.Top ? EBattlefield.Bottom : EBattlefield.Top;
            }

        }

        protected override bool IgnoreLocalHostOpetaion()
        {
            return false;
        }
    }
}
