/*
 * Holds the task window's data: the daily point total, the daily and achievement task lists with
 * their loop-scroll row wrappers, and the reward box data. Both wrapper lists start out empty.
 */
using System.Collections.Generic;
using MMLib.UI;

namespace BELVOLOR
{
    public class UITaskWindowData : UIBaseData
    {
        public int dailyTaskPoint;
        public List<TaskInfo> dailyTaskList;
        public List<TaskInfo> achievementTaskList;
        public List<UIRewardBoxData> rewardDataList;
        public List<UITaskItemLoopData> dailyTaskLoopData = new List<UITaskItemLoopData>();
        public List<UITaskItemLoopData> achievementLoopData = new List<UITaskItemLoopData>();
    }
}
