/*
 * Sandbox version of the dungeon room-entry state. It loads the map with id 2 and builds both
 * teams from SandboxGame.SandboxPVPData. The host team takes the blue camp on the room's current
 * battlefield, and the enemy takes the red camp on the other side, each with its fortress and pet
 * from the provider.
 */
using BELVOLOR;
using MMLib;

namespace FensaVel.Sandbox
{
    class SandboxStateEnterRoom: DungeonStateEnterRoom
    {
        protected override Map CurrentLoadMap => HUSingleton<MapManager>.Instance.GetMapByID(2);

        public override void OnEnter()
        {
            base.OnEnter();
            UnityEngine.Debug.Log("SandboxStateEnterRoom OnEnter");
        }

        protected override void CreatePlayers()
        {
            var room = HUSingleton<RoomManager>.Instance.CurrentRoom;
            var DataProvider = SandboxGame.SandboxPVPData;

            HUSingleton<TeamManager>.Instance.CreateHostTeam(DataProvider.GetMyHeroes(), room, ECampType.Blue, true, room.CurrentBattlefield, EOriginPosType.Assembly, DataProvider.GetFortressA(), DataProvider.GetPetA(), true);

            // Left becomes Right and every other value becomes Left, which puts the enemy opposite
            // the host.
            EBattlefield Enemy_battlefield = room.CurrentBattlefield == EBattlefield.Left ? EBattlefield.Right : EBattlefield.Left;
            HUSingleton<TeamManager>.Instance.CreateEnemyTeam(DataProvider.GetOpponentHeroes(), ETeamType.ArenaTeam, HUSingleton<RoomManager>.Instance.CurrentRoom, ECampType.Red, true, Enemy_battlefield, EOriginPosType.Assembly, DataProvider.GetFortressB(), DataProvider.GetPetB()
                , false);
            // After the teams exist, the frame data is reset and both random generators get the
            // same seed from the provider, so frame logic and rendering start from one known seed.
            HUSingleton<FrameSync.FrameSyncManager>.Instance.ResetFrameData();
            int randomSeed = DataProvider.GetRandomSeed();
            RandomMaker.FrameRandomer.InitState(randomSeed);
            RandomMaker.RendererRandomer.InitState(randomSeed);

            HUSingleton<CameraManager>.Instance.ChangeState(ECameraState.Follow);

            UnityEngine.Debug.Log("CreatePlayers, 随机种子: "+ randomSeed);
        }
    }
}
