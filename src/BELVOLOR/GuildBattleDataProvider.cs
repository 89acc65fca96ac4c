/*
 * Serves guild battle inputs from GS2CSHandler blackboard keys: both hero teams, both pets and the
 * random seed. Each team getter recomputes that team's halo with HaloManager and overwrites the
 * shared MyTeamHalo or EnemyTeamHalo entry as a side effect, so the entries match whichever
 * fight's getters ran last.
 */
using Gamelogic;
using MMLib;

namespace BELVOLOR
{
    public class GuildBattleDataProvider : IPVPData
    {
        public IActorInfo[] GetMyHeroes()
        {
            var myTeam = GS2CSHandler.BlackBoard.GetInfo<ReplayActorInfo[]>("GuildBattleMyHeroes");
            var halo = HUSingleton<HaloManager>.Instance.UpdateActorHalo<ReplayActorInfo>(myTeam);
            GS2CSHandler.BlackBoard.WriteInfo("MyTeamHalo", halo);
            return myTeam;
        }

        public IActorInfo[] GetOpponentHeroes()
        {
            var oppoHeroes =
                GS2CSHandler.BlackBoard.GetInfo<ReplayActorInfo[]>("GuildBattleOppoHeroes");
            var halo = HUSingleton<HaloManager>.Instance.UpdateActorHalo<ReplayActorInfo>(oppoHeroes);
            GS2CSHandler.BlackBoard.WriteInfo("EnemyTeamHalo", halo);
            return oppoHeroes;
        }

        public int GetRandomSeed()
        {
            return GS2CSHandler.BlackBoard.GetInt("GuildBattleRandomSeed");
        }

        public IPetInfo GetMyPet()
        {
            return GS2CSHandler.BlackBoard.GetInfo<PetInfo>("GuildMyPet");
        }

        public IPetInfo GetEnemyPet()
        {
            return GS2CSHandler.BlackBoard.GetInfo<PetInfo>("GuildOpponentPet");
        }
    }
}
