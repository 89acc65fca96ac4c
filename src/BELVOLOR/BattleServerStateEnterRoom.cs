/*
 * Sets up the battle-server arena fight from the server's stored battle data. It loads the arena
 * map, moves into the PVP room on the bottom battlefield, and builds both hero teams on opposite
 * sides. It then resets frame data and seeds both randomers with the battle's seed. Energy is
 * initialised for both teams, and passive energy gain is turned off.
 */
using MMLib;
using BELVOLOR.BattleServer;

namespace BELVOLOR
{
    public class BattleServerStateEnterRoom : PVPStateEnterRoom
    {
        protected override Map CurrentLoadMap
        {
            get
            {
                // The -1 is passed through to MapManager as it stands; the map is selected by the
                // Arena type.
                return HUSingleton<MapManager>.Instance.GetMapByType(EMapType.Arena, -1);
            }
        }

        protected override Room GetPVPRoom()
        {
            // The room is always entered from the bottom battlefield, so team A normally spawns at
            // the bottom and team B at the top.
            return HUSingleton<RoomManager>.Instance.MoveToPVPRoom(EBattlefield.Bottom);
        }

        protected override void CreatePlayers()
        {
            var room = HUSingleton<RoomManager>.Instance.CurrentRoom;
            // All team, pet and seed inputs come from this one object; none are read from the
            // player's own data provider.
            BattleFightDataArgs battleData = HUSingleton<ServerModeManager>.Instance.CurrentBattleFightData;
            var actorsA = battleData.TeamA;
            var actorsB = battleData.TeamB;
            int nRandomSeed = battleData.RandomSeed;
            // Team A is the blue camp on the room's current battlefield. It takes PetA, and its
            // last flag is true, while team B's is false.
            HUSingleton<TeamManager>.Instance.CreateHeroTeam(actorsA, room, ECampType.Blue, true, room.CurrentBattlefield, true, EOriginPosType.Assembly, null, battleData.PetA, true);
            // Team B goes on the other side. If the current side is Bottom (or anything but Top),
            // it gets Top; if the current side is Top, it gets Bottom.
            var battlefield = room.CurrentBattlefield != EBattlefield.Top ? EBattlefield.Top : EBattlefield.Bottom;
            HUSingleton<TeamManager>.Instance.CreateHeroTeam(actorsB, room, ECampType.Red, true, battlefield, false, EOriginPosType.Assembly, null, battleData.PetB, false);

            // Frame data is reset before seeding, after both teams exist.
            HUSingleton<FrameSync.FrameSyncManager>.Instance.ResetFrameData();
            // Both the frame and renderer randomers get the same battle seed, so the same battle
            // data gives the same random sequences.
            RandomMaker.FrameRandomer.InitState(nRandomSeed);
            RandomMaker.RendererRandomer.InitState(nRandomSeed);

            HUSingleton<TeamManager>.Instance.HostTeam.InitEnergyValue(false, true);
            // With gain disabled, energy changes only through what the fight itself does, not
            // through passive increase.
            HUSingleton<TeamManager>.Instance.HostTeam.EnableIncressEnergy = false;

            HUSingleton<TeamManager>.Instance.EnemyTeam.InitEnergyValue(false, true);
            HUSingleton<TeamManager>.Instance.EnemyTeam.EnableIncressEnergy = false;
        }
    }
}
