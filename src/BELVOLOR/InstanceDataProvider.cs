/*
 * Supplies instance fights. The attack team and pet come from User.Me, and the bosses come from
 * the InstanceBossInfo blackboard entry. Both team getters compute the team's halo through
 * HaloManager and store it under MyTeamHalo or EnemyTeamHalo as a side effect.
 */
using System.Linq;
using Gamelogic;
using MMLib;

namespace BELVOLOR
{
    public class InstanceDataProvider : IInstanceData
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
            var boss = GS2CSHandler.BlackBoard.GetInfo<BossInfo[]>("InstanceBossInfo");
            var haloAction = HUSingleton<HaloManager>.Instance.UpdateActorHalo<BossInfo>(boss);
            GS2CSHandler.BlackBoard.WriteInfo("EnemyTeamHalo", haloAction);
            return boss;
        }

        public IPetInfo GetMyPet()
        {
            return User.Me.GetPetBattleInfo(TeamPosType.ATTACK);
        }
    }
}
