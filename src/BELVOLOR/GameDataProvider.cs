/*
 * Central registry that battle code queries for per-mode data: one public field per mode, each
 * created once with the provider, and one getter per field that returns that same instance.
 * Several modes share IPVPData, so the getter name, not the return type, selects the mode. Because
 * the fields are public, outside code can replace an instance, and its getter then returns the
 * replacement.
 */
namespace BELVOLOR
{
    /// <summary>
    /// 正式战斗数据提供者，从黑板上面取出数据，并且保存到数据类中供战斗使用
    /// </summary>
    public class GameDataProvider : IGameDataProvider
    {
        public ArenaDataProvider ArenaData = new ArenaDataProvider();
        public StageDataProvider StageData = new StageDataProvider();
        public ReplayCenter ReplayCenter = new ReplayCenter();
        public TowerChallengeDataProvider TowerChallengeData = new TowerChallengeDataProvider();
        public InstanceDataProvider InstanceData = new InstanceDataProvider();
        public AdvFightDataProvider AdvFightData = new AdvFightDataProvider();
        public GuildBattleDataProvider GuildBattleData = new GuildBattleDataProvider();
        public WarriorArenaDataProvider WarriorArenaData = new WarriorArenaDataProvider();
        public GuildBossFightDataProvider GuildBossData = new GuildBossFightDataProvider();
        public TrainingDataProvider TrainingData = new TrainingDataProvider();
        /// <summary>
        /// Holds no state; every call reads the blackboard afresh.
        /// </summary>
        public FortressFightData FortressFightData = new FortressFightData();
        public FriendFightData FriendFightData = new FriendFightData();
        public SyncBattleDataProvider SyncBattleData = new SyncBattleDataProvider();
        /// <summary>
        /// Builds its three per-round key sets in its constructor, so they are fixed when this
        /// provider is created.
        /// </summary>
        public SeniorArenaData SeniorArenaData = new SeniorArenaData();
        public MineFightData MineBattleData = new MineFightData();
        
        public IStageFightData GetStageFightData()
        {
            return StageData;
        }

        public IPVPData GetArenaData()
        {
            return ArenaData;
        }

        public IReplayCenter GetReplayCenter()
        {
            return ReplayCenter;
        }

        public ITowerChallengeData GetTowerChallengeData()
        {
            return TowerChallengeData;
        }

        public IInstanceData GetInstanceData()
        {
            return InstanceData;
        }

        public IAdvFightData GetAdvFightData()
        {
            return AdvFightData;
        }

        /// <summary>
        /// Guild battle, warrior arena, training, friend and mine data all come back as IPVPData.
        /// </summary>
        public IPVPData GetGuildBattleData()
        {
            return GuildBattleData;
        }

        public IPVPData GetWarriorArenaData()
        {
            return WarriorArenaData;
        }

        public IGuildBossFightData GetGuildBossFightData()
        {
            return GuildBossData;
        }

        public IPVPData GetTrainingData()
        {
            return TrainingData;
        }

        public IPVPData GetFriendFightData()
        {
            return FriendFightData;
        }

        public IFortressFightData GetFortressData()
        {
            return FortressFightData;
        }

        public ISyncBattleData GetSyncBattleData()
        {
            return SyncBattleData;
        }

        public ISeniorArenaData GetSeniorArenaData()
        {
            return SeniorArenaData;
        }

        /// <summary>
        /// The field is named MineBattleData, but it holds a MineFightData.
        /// </summary>
        public IPVPData GetMineBattleData()
        {
            return MineBattleData;
        }
    }
}
