/*
 * Serves three-round arena data. SeniorArenaData holds three SeniorArenaSingleFightData, each
 * bound in its constructor to that round's blackboard keys, and GetFightData picks one by index 0
 * to 2. Each round provider reads heroes and pets under its own keys but writes halos to the
 * shared MyTeamHalo and EnemyTeamHalo entries. All rounds read one shared random seed key.
 */
using MMLib;

/// <summary>
/// 极限竞技三场的战斗数据提供接口
/// </summary>
namespace BELVOLOR
{
    public class SeniorArenaData : ISeniorArenaData
    {
        /// <summary>
        /// Fixed at three rounds; the bounds check in GetFightData must change along with this
        /// size.
        /// </summary>
        private SeniorArenaSingleFightData[] _seniorArenaFightData = new SeniorArenaSingleFightData[3];
        public SeniorArenaData()
        {
            _seniorArenaFightData[0] = new SeniorArenaSingleFightData(
                "SAMyHeroes0", "SAEnemyHeroes0", "SAMyPet0", "SAEnemyPet0");
            _seniorArenaFightData[1] = new SeniorArenaSingleFightData(
                "SAMyHeroes1", "SAEnemyHeroes1", "SAMyPet1", "SAEnemyPet1");
            _seniorArenaFightData[2] = new SeniorArenaSingleFightData(
                "SAMyHeroes2", "SAEnemyHeroes2", "SAMyPet2", "SAEnemyPet2");
        }

        public IPVPData GetFightData(int index)
        {
            // An out-of-range index logs an error and returns null instead of throwing, so callers
            // must check: index 3 returns null.
            if (index < 0 || index > 2)
            {
                MMLogger.LogError("不正确的场次ID");
                return null;
            }
            return _seniorArenaFightData[index];
        }
    }

    public class SeniorArenaSingleFightData : IPVPData
    {
        private string _myHeroesKey;
        private string _enemyHeroesKey;
        private string _myPetKey;
        private string _enemyPetKey;

        public SeniorArenaSingleFightData(string myHeroesKey, string enemyHeroesKey, string myPetKey, string enemyPetKey)
        {
            _myHeroesKey = myHeroesKey;
            _enemyHeroesKey = enemyHeroesKey;
            _myPetKey = myPetKey;
            _enemyPetKey = enemyPetKey;
        }
        
        public IActorInfo[] GetMyHeroes()
        {
            var heroList = GS2CSHandler.BlackBoard.GetInfo<ReplayActorInfo[]>(_myHeroesKey);

            // 更新光环信息
            var updateActorHalo = HaloManager.Instance.UpdateActorHalo(heroList);
            // Every round writes the same halo key, so the halo belongs to the round whose heroes
            // were read last.
            GS2CSHandler.BlackBoard.WriteInfo("MyTeamHalo", updateActorHalo);

            return heroList;
        }

        public IActorInfo[] GetOpponentHeroes()
        {
            var heroList = GS2CSHandler.BlackBoard.GetInfo<ReplayActorInfo[]>(_enemyHeroesKey);

            // 更新光环信息
            var updateActorHalo = HaloManager.Instance.UpdateActorHalo(heroList);
            GS2CSHandler.BlackBoard.WriteInfo("EnemyTeamHalo", updateActorHalo);

            return heroList;
        }

        public int GetRandomSeed()
        {
            // One seed key serves all three rounds.
            return GS2CSHandler.BlackBoard.GetInt("SeniorArenaRandomSeed");
        }

        public IPetInfo GetMyPet()
        {
            var pet = GS2CSHandler.BlackBoard.GetInfo<PetInfo>(_myPetKey);
            return pet;
        }

        public IPetInfo GetEnemyPet()
        {
            var pet = GS2CSHandler.BlackBoard.GetInfo<PetInfo>(_enemyPetKey);
            return pet;
        }
    }
}
