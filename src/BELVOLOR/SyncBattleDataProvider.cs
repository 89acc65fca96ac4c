/*
 * Supplies synchronized duel data labelled team A and team B instead of mine and enemy. Team A
 * halos always go to MyTeamHalo and team B halos to EnemyTeamHalo, whichever side the player is
 * on. IsMyTeamTeamA reports which side that is.
 */
using MMLib;

/// <summary>
/// 同步决斗 战斗数据提供者
/// </summary>
namespace BELVOLOR
{
    public class SyncBattleDataProvider : ISyncBattleData
    {
        public IActorInfo[] GetTeamAHeroes()
        {
            var heroList = GS2CSHandler.BlackBoard.GetInfo<ReplayActorInfo[]>("SyncBattleTeamAHeroes");

            // 更新光环信息
            var updateActorHalo = HaloManager.Instance.UpdateActorHalo(heroList);
            // Team A always fills MyTeamHalo, even when the player is on team B.
            GS2CSHandler.BlackBoard.WriteInfo("MyTeamHalo", updateActorHalo);

            return heroList;
        }

        public IActorInfo[] GetTeamBHeroes()
        {
            var heroList = GS2CSHandler.BlackBoard.GetInfo<ReplayActorInfo[]>("SyncBattleTeamBHeroes");

            // 更新光环信息
            var updateActorHalo = HaloManager.Instance.UpdateActorHalo(heroList);
            GS2CSHandler.BlackBoard.WriteInfo("EnemyTeamHalo", updateActorHalo);

            return heroList;
        }

        public int GetRandomSeed()
        {
            return GS2CSHandler.BlackBoard.GetInt("SyncBattleRandomSeed");
        }
        public IPetInfo GetTeamAPet()
        {
            var pet = GS2CSHandler.BlackBoard.GetInfo<PetInfo>("SyncBattleTeamAPet");
            return pet;
        }

        public IPetInfo GetTeamBPet()
        {
            var pet = GS2CSHandler.BlackBoard.GetInfo<PetInfo>("SyncBattleTeamBPet");
            return pet;
        }

        public bool IsMyTeamTeamA()
        {
            var isMyTeamTeamA = GS2CSHandler.BlackBoard.GetInt("IsMyTeamTeamA");
            // Only a stored 1 means team A; 0 or any other number means team B.
            return isMyTeamTeamA == 1;
        }
    }
}
