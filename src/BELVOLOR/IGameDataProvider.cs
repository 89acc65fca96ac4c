namespace BELVOLOR
{
    /// <summary>
    /// One entry point per game mode; several modes share IPVPData.
    /// </summary>
    public interface IGameDataProvider
    {
        /// <summary>
        /// 竞技场数据
        /// </summary>
        IPVPData GetArenaData();

        /// <summary>
        /// 关卡战斗数据
        /// </summary>
        IStageFightData GetStageFightData();

        /// <summary>
        /// 战报中心
        /// </summary>
        IReplayCenter GetReplayCenter();

        /// <summary>
        /// 塔挑战数据
        /// </summary>
        ITowerChallengeData GetTowerChallengeData();

        /// <summary>
        /// 副本数据
        /// </summary>
        IInstanceData GetInstanceData();

        /// <summary>
        /// 冒险数据
        /// </summary>
        IAdvFightData GetAdvFightData();

        /// <summary>
        /// 公会战斗数据
        /// </summary>
        IPVPData GetGuildBattleData();

        /// <summary>
        /// 勇士赛
        /// </summary>
        /// <returns></returns>
        IPVPData GetWarriorArenaData();

        /// <summary>
        /// 公会BOSS数据
        /// </summary>
        IGuildBossFightData GetGuildBossFightData();

        /// <summary>
        /// 资源副本数据
        /// </summary>
        IPVPData GetTrainingData();

        /// <summary>
        /// 堡垒数据
        /// </summary>
        IFortressFightData GetFortressData();

        /// <summary>
        /// 切磋
        /// </summary>
        IPVPData GetFriendFightData();

        /// <summary>
        /// 同步战斗
        /// </summary>
        ISyncBattleData GetSyncBattleData();

        /// <summary>
        /// 巅峰竞技场
        /// </summary>
        ISeniorArenaData GetSeniorArenaData();

        /// <summary>
        /// 矿石战
        /// </summary>
        IPVPData GetMineBattleData();
    }
}
