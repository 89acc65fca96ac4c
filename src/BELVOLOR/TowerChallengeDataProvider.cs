/*
 * Supplies tower challenge fights. The attack team and pet come from User.Me, and the bosses come
 * from the TowerBossInfo blackboard entry, read as a different type depending on the boss-floor
 * flag.
 */
using System.Linq;
using Gamelogic;
using MMLib;

namespace BELVOLOR
{
    public class TowerChallengeDataProvider : ITowerChallengeData
    {
        public IActorInfo[] GetMyHeroes()
        {
            var myTeam = User.Me.GetHeroes().FindAllInternal(h => h.CheckIsInTeam(TeamPosType.ATTACK));
            var halo = HUSingleton<HaloManager>.Instance.UpdateActorHalo<HeroInfo>(myTeam);
            GS2CSHandler.BlackBoard.WriteInfo("MyTeamHalo", halo);
            return myTeam.ToArray();
        }

        public IActorInfo[] GetBosses()
        {
            // On a boss floor, the same TowerBossInfo key holds SpeBossInfo entries; those get no
            // halo, and EnemyTeamHalo is cleared. Any other flag value reads BossInfo entries and
            // computes their halo.
            if (GS2CSHandler.BlackBoard.GetInt("IsTowerBossFloor") == 1)
            {
                 var intenseBoss = GS2CSHandler.BlackBoard.GetInfo<SpeBossInfo[]>("TowerBossInfo");
                 GS2CSHandler.BlackBoard.WriteInfo("EnemyTeamHalo", null);
                 return intenseBoss;
            }
            var boss = GS2CSHandler.BlackBoard.GetInfo<BossInfo[]>("TowerBossInfo");
            var halo = HUSingleton<HaloManager>.Instance.UpdateActorHalo<BossInfo>(boss);
            GS2CSHandler.BlackBoard.WriteInfo("EnemyTeamHalo", halo);
            return boss;
        }

        public IPetInfo GetMyPet()
        {
            return User.Me.GetPetBattleInfo(TeamPosType.ATTACK);
        }
    }
}
