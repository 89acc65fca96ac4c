/*
 * Holds one carnival task row's display data and wraps it for the loop scroll list, which
 * UICarnivalListActivity fills from its task list.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine.EventSystems;

namespace BELVOLOR
{
    public class UICarnivalTaskData
    {
        public List<CommonReward> rewardList;
        public ActivityType activityType;
        public int taskId;
        public int index;
        public string taskTitle;
        public string taskProgress;
        public TaskStatus taskStatus;
        public CardType cardLevel;
        public string limit;
        public int costType;
        public int costId;
        public bool isActive;
        public int fundLevel;
        public bool isMail;
    }

    public class UICarnivalTaskLoopData : LoopScrollBaseData
    {
        public UICarnivalTaskData taskInfo;
        public UICarnivalTaskLoopData(UICarnivalTaskData myTaskInfo)
        {
            taskInfo = myTaskInfo;
        }

        public override float GetSize()
        {
            // Every carnival row reports the same fixed size of 190.
            return 190f;
        }
    }
}
