/*
 * Serves arena fight inputs from the GS2CSHandler blackboard: both hero teams, both pets and the
 * random seed, each under its own Arena key. Reading a team also computes its halo with
 * HaloManager and writes it to MyTeamHalo or EnemyTeamHalo, so the team getters must run first for
 * those entries to hold this fight's halos.
 */
using Gamelogic;
using MMLib;

namespace BELVOLOR
{
    public class ArenaDataProvider : IPVPData
    {
        public IActorInfo[] GetMyHeroes()
        {
            var myTeam = GS2CSHandler.BlackBoard.GetInfo<ReplayActorInfo[]>("ArenaMyHeroes");
            var halo = HUSingleton<HaloManager>.Instance.UpdateActorHalo<ReplayActorInfo>(myTeam);
            GS2CSHandler.BlackBoard.WriteInfo("MyTeamHalo", halo);
            return myTeam;
        }

        public IActorInfo[] GetOpponentHeroes()
        {
            var oppoHeroes = GS2CSHandler.BlackBoard.GetInfo<ReplayActorInfo[]>("ArenaOppoHeroes");
            var halo = HUSingleton<HaloManager>.Instance.UpdateActorHalo<ReplayActorInfo>(oppoHeroes);
            GS2CSHandler.BlackBoard.WriteInfo("EnemyTeamHalo", halo);
            return oppoHeroes;
        }

        public IPetInfo GetMyPet()
        {
            return GS2CSHandler.BlackBoard.GetInfo<PetInfo>("ArenaMyPet");
        }

        public IPetInfo GetEnemyPet()
        {
            return GS2CSHandler.BlackBoard.GetInfo<PetInfo>("ArenaEnemyPet");
        }

        /// <summary>
        /// Read with GetInfo&lt;int&gt;, where the other providers read their seeds with GetInt.
        /// </summary>
        public int GetRandomSeed()
        {
            return GS2CSHandler.BlackBoard.GetInfo<int>("ArenaRandomSeed");
        }
    }
}
