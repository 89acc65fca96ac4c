/*
 * Reads the adventure teams and pet stored on the GS2CSHandler blackboard. Each team getter also
 * computes that team's halo through HaloManager and writes it back under MyTeamHalo or
 * EnemyTeamHalo, so calling a getter has that side effect.
 */
using Gamelogic;
using MMLib;

namespace BELVOLOR
{
    public class AdvMonsterFight : ICommonFightData
    {
        public IActorInfo[] GetMyHeroes()
        {
            ReplayActorInfo[] myTeam = GS2CSHandler.BlackBoard.GetInfo<ReplayActorInfo[]>("AdvMyTeam");
            var halo = HUSingleton<HaloManager>.Instance.UpdateActorHalo<ReplayActorInfo>(myTeam);
            GS2CSHandler.BlackBoard.WriteInfo("MyTeamHalo", halo);
            return myTeam;
        }
        
        public IActorInfo[] GetOpponents()
        {
            var boss = GS2CSHandler.BlackBoard.GetInfo<BossInfo[]>("AdvMonsterInfo");
            var halo = HUSingleton<HaloManager>.Instance.UpdateActorHalo<BossInfo>(boss);
            GS2CSHandler.BlackBoard.WriteInfo("EnemyTeamHalo", halo);
            return boss;
        }

        public IPetInfo GetMyPet()
        {
            return GS2CSHandler.BlackBoard.GetInfo<PetInfo>("AdvMyPetInfo");
        }
    }
}
