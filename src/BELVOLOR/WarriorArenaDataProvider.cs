/*
 * Serves warrior arena fights from the blackboard. Both teams are ArenaActorInfo arrays under
 * WarriorArena keys, each with its halo written to MyTeamHalo or EnemyTeamHalo. The seed comes
 * from GetInt, and neither side has a pet.
 */
using Gamelogic;
using MMLib;

namespace BELVOLOR
{
    public class WarriorArenaDataProvider : IPVPData
    {
        public IActorInfo[] GetMyHeroes()
        {
            var myTeam = GS2CSHandler.BlackBoard.GetInfo<ArenaActorInfo[]>("WarriorArenaMyHeroes");
            var halo = HUSingleton<HaloManager>.Instance.UpdateActorHalo<ArenaActorInfo>(myTeam);
            GS2CSHandler.BlackBoard.WriteInfo("MyTeamHalo", halo);
            return myTeam;
        }

        public IActorInfo[] GetOpponentHeroes()
        {
            var oppoHeroes =
                GS2CSHandler.BlackBoard.GetInfo<ArenaActorInfo[]>("WarriorArenaOppoHeroes");
            var halo = HUSingleton<HaloManager>.Instance.UpdateActorHalo<ArenaActorInfo>(oppoHeroes);
            GS2CSHandler.BlackBoard.WriteInfo("EnemyTeamHalo", halo);
            return oppoHeroes;
        }

        public int GetRandomSeed()
        {
            return GS2CSHandler.BlackBoard.GetInt("WarriorArenaRandomSeed");
        }

        public IPetInfo GetMyPet()
        {
            return null;
        }

        public IPetInfo GetEnemyPet()
        {
            return null;
        }
    }
}
