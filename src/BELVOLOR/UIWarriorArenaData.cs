using System.Collections.Generic;

namespace BELVOLOR
{
    /// <summary>
    /// Holds the state of the arena page: entry cost, hero choices for each side, and the win and
    /// loss record.
    /// </summary>
    public class UIWarriorArenaData : MMLib.UI.UIBaseData
    {
        public WarriorStatus WarriorStatus;

        /// <summary>
        /// 报名费
        /// </summary>
        public int JoinCost;
        /// <summary>
        /// 选中的梦之助手
        /// </summary>
        public ArenaActorInfo TempSelectedHero;
        /// <summary>
        /// 可选择的梦之助手
        /// </summary>
        public List<ArenaActorInfo> OptionHeroList;
        /// <summary>
        /// 所有後续
        /// </summary>
        public List<int> SuitIdList;
        /// <summary>
        /// 自己选中的梦之助手
        /// </summary>
        public List<ArenaActorInfo> UserSelectedHeroList;
        /// <summary>
        /// 敌方玩家名
        /// </summary>
        public string EnemyUserName;
        /// <summary>
        /// 敌方玩家选择的梦之助手
        /// </summary>
        public List<ArenaActorInfo> EnemyHeroList;
        /// <summary>
        /// 战绩：用户赢了几次
        /// </summary>
        public int WinTimes;
        /// <summary>
        /// 战绩：用户输了几次
        /// </summary>
        public int LoseTimes;
    }
}
