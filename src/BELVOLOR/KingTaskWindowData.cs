/*
 * Plain data holders for bounty tasks. KingTaskDemand pairs a demand type with a detail id, and
 * KingTaskData carries one task's status, timers, reward, demands and assigned heroes. Both lists
 * start empty, so they are non-null unless reassigned.
 */
using System.Collections.Generic;

namespace BELVOLOR {
    /// <summary>
    /// 鬼所悬赏的任务需求
    /// </summary>
    public class KingTaskDemand {
        public KingTaskDemandType DemandType;
        public int DetailID;

        /// <summary>
        /// The second argument is stored as DetailID. Note the order: type first, then id.
        /// </summary>
        public KingTaskDemand(KingTaskDemandType type, int i) {
            DetailID = i;
            DemandType = type;
        }
    }

    public class KingTaskData {
        public int TaskID; //任务ID
        public string TaskName; //任务的名字
        public int Star; // 任务星级
        public CommonReward Reward; //奖励信息
        public KingTaskStatus TaskStatus; //任务状态
        public int RemainSec; //剩余时间
        public int NeedHeroNum; //需要的英雄数量
        public List<int> HeroUserIDList = new List<int>(); //英雄UserId列表
        public int NeedTime; // 任务需要的总时间(单位秒)
        public List<KingTaskDemand> DemandList = new List<KingTaskDemand>(); // 任务需求列表
        public int QuickFinishCostDiamond; //快速完成任务所需的钻石
    }
}
