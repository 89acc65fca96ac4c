/*
 * Supplies mine battle data from fixed blackboard keys. The hero getters also compute halos
 * through HaloManager and write them under MyTeamHalo or EnemyTeamHalo, so each halo entry follows
 * the most recent hero read for that side. The pet and seed getters only read.
 */
using MMLib;

namespace BELVOLOR
{
    /// <summary>
    /// 矿战的战斗数据
    /// </summary>
    public class MineFightData : IPVPData
    {
        public IActorInfo[] GetMyHeroes()
        {
            var heroList = GS2CSHandler.BlackBoard.GetInfo<ReplayActorInfo[]>("MineMyHeroes");

            // 更新光环信息
            var updateActorHalo = HaloManager.Instance.UpdateActorHalo(heroList);
            // The team halo is overwritten on every call.
            GS2CSHandler.BlackBoard.WriteInfo("MyTeamHalo", updateActorHalo);

            return heroList;
        }

        public IActorInfo[] GetOpponentHeroes()
        {
            var heroList = GS2CSHandler.BlackBoard.GetInfo<ReplayActorInfo[]>("MineOppoHeroes");

            // 更新光环信息
            var updateActorHalo = HaloManager.Instance.UpdateActorHalo(heroList);
            GS2CSHandler.BlackBoard.WriteInfo("EnemyTeamHalo", updateActorHalo);

            return heroList;
        }

        public int GetRandomSeed()
        {
            // Read on every call, not cached.
            return GS2CSHandler.BlackBoard.GetInt("MineRandomSeed");
        }
        public IPetInfo GetMyPet()
        {
            var myPet = GS2CSHandler.BlackBoard.GetInfo<PetInfo>("MineMyPet");
            return myPet;
        }

        public IPetInfo GetEnemyPet()
        {
            var enemyPet = GS2CSHandler.BlackBoard.GetInfo<PetInfo>("MineOppoPets");
            return enemyPet;
        }
    }
}
