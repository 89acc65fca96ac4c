/*
 * Serves friend-fight inputs stored on the GS2CSHandler blackboard: both hero teams, both pets and
 * the random seed. Reading a team also computes its halo through HaloManager and writes it to
 * MyTeamHalo or EnemyTeamHalo, the same keys the other providers write, so the last team getter
 * called decides what those entries hold.
 */
using Gamelogic;
using MMLib;

namespace BELVOLOR
{
    public class FriendFightData : IPVPData
    {
        public IActorInfo[] GetMyHeroes()
        {
            ReplayActorInfo[] myTeam = GS2CSHandler.BlackBoard.GetInfo<ReplayActorInfo[]>("FriendFightMyHeroes");
            var halo = HUSingleton<HaloManager>.Instance.UpdateActorHalo<ReplayActorInfo>(myTeam);
            GS2CSHandler.BlackBoard.WriteInfo("MyTeamHalo", halo);
            return myTeam;
        }
        
        public IActorInfo[] GetOpponentHeroes()
        {
            ReplayActorInfo[] oppoHeroes = GS2CSHandler.BlackBoard.GetInfo<ReplayActorInfo[]>("FriendFightOppoHeroes");
            var halo = HUSingleton<HaloManager>.Instance.UpdateActorHalo<ReplayActorInfo>(oppoHeroes);
            GS2CSHandler.BlackBoard.WriteInfo("EnemyTeamHalo", halo);
            return oppoHeroes;
        }

        public int GetRandomSeed()
        {
            return GS2CSHandler.BlackBoard.GetInt("FriendFightRandomSeed");
        }

        public IPetInfo GetMyPet()
        {
            return GS2CSHandler.BlackBoard.GetInfo<PetInfo>("FriendFightMyPet");
        }

        public IPetInfo GetEnemyPet()
        {
            return GS2CSHandler.BlackBoard.GetInfo<PetInfo>("FriendFightOppoPets");
        }
    }
}
