/*
 * Builds one senior arena fight on the arena map, entered from the bottom battlefield. The fight
 * is picked by index from the senior arena data. The index comes from the StartSeniorArenaFight
 * user data on the owner, or is 0 if there is none. Teams go on opposite sides, both randomers get
 * the fight's seed, and passive energy gain is off for both teams.
 */
using MMLib;
using System;

namespace BELVOLOR
{
    public class SeniorArenaStateEnterPVPRoom : PVPStateEnterRoom
    {
        protected override Map CurrentLoadMap
        {
            get
            {
                // The map is looked up by the Arena type, with -1 passed through as it stands.
                return HUSingleton<MapManager>.Instance.GetMapByType(EMapType.Arena, -1);
            }
        }

        protected override Room GetPVPRoom()
        {
            return HUSingleton<RoomManager>.Instance.MoveToPVPRoom(EBattlefield.Bottom);
        }

        protected override void CreatePlayers()
        {
            var room = HUSingleton<RoomManager>.Instance.CurrentRoom;
            // Reads the start request attached to the owning gameplay.
            var data = Owner.GetUserData<StartSeniorArenaFight>();
            // A missing request falls back to index 0, the first fight; an out-of-range index is
            // not checked here.
            int nIndex = data != null ? data.Index : 0;
            var fightData = HUSingleton<GameManager>.Instance.GameDataProvider.GetSeniorArenaData().GetFightData(nIndex);
            HUSingleton<TeamManager>.Instance.CreateHostTeam(fightData.GetMyHeroes(), room, ECampType.Blue, true, room.CurrentBattlefield, EOriginPosType.Assembly, null, fightData.GetMyPet(), true);
            // The opposite side: Top unless the host is on Top, in which case Bottom.
            var battlefield = room.CurrentBattlefield != EBattlefield.Top ? EBattlefield.Top : EBattlefield.Bottom;
            HUSingleton<TeamManager>.Instance.CreateEnemyTeam(fightData.GetOpponentHeroes(), ETeamType.ArenaTeam, HUSingleton<RoomManager>.Instance.CurrentRoom, ECampType.Red, true, battlefield, EOriginPosType.Assembly, null, fightData.GetEnemyPet(), false);

            HUSingleton<FrameSync.FrameSyncManager>.Instance.ResetFrameData();
            // The seed comes from the selected fight, so each index has its own random sequence.
            int nRandomSeed = fightData.GetRandomSeed();
            RandomMaker.FrameRandomer.InitState(nRandomSeed);
            RandomMaker.RendererRandomer.InitState(nRandomSeed);

            HUSingleton<TeamManager>.Instance.HostTeam.InitEnergyValue(false, true);
            HUSingleton<TeamManager>.Instance.HostTeam.EnableIncressEnergy = false;

            HUSingleton<TeamManager>.Instance.EnemyTeam.InitEnergyValue(false, true);
            // Gain is disabled only after energy is initialised, for both teams.
            HUSingleton<TeamManager>.Instance.EnemyTeam.EnableIncressEnergy = false;
        }
    }
}
