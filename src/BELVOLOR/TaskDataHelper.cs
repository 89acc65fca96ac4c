/*
 * Converts server task records and activity-box records into the client's TaskInfo and
 * UIRewardBoxData view models. Each conversion shifts the one-based server status onto the status
 * enum, and each converts server reward data through CommonRewardHelper. It also reopens the
 * castle window while asking the server for fresh daily task data.
 */
using Gamelogic;
using MMLib;
using LocalizationHelper = MMLib.LocalizationHelper;

namespace BELVOLOR
{
    public class TaskDataHelper
    {
        // Passed as GsReward2CommonReward's multiplier: task rewards count once.
        enum RewardSrcPage { Task = 1 }

        public static TaskInfo LogicTaskData2TaskInfo(TaskData taskData)
        {
            TaskInfo info = new TaskInfo();

            info.taskId = taskData.TaskId;
            info.taskTitle = taskData.Topic;
            // The server status is one-based and the enum is cast from one less. For example,
            // server status 2 becomes the TaskStatus member whose underlying value is 1.
            info.taskStatus = (TaskStatus)(taskData.Status - 1);
            info.taskActivity = taskData.ActivityPoint;
            info.taskProgress = taskData.CompleteRate;
            var rewardData = taskData.RewardData;
            info.reward = CommonRewardHelper.GsReward2CommonReward(rewardData, (int)RewardSrcPage.Task);
            info.taskGotoType = (ModuleUnlockType)taskData.GoTo;
            // Describe is comma-separated: the first part is a localization key and up to two more
            // parts are format arguments. For example, "key,5,10" becomes FormatString("key", "5",
            // "10"). Any parts after the third are ignored.
            string[] stringSplit = taskData.Describe.Split(',');
            if (stringSplit.Length > 2)
            {
                info.taskDes = LocalizationHelper.FormatString(stringSplit[0], stringSplit[1], stringSplit[2]);
            }
            else if (stringSplit.Length > 1)
            {
                info.taskDes = LocalizationHelper.FormatString(stringSplit[0], stringSplit[1]);
            }
            else
            {
                info.taskDes = LocalizationHelper.FormatString(stringSplit[0]);
            }

            return info;
        }

        public static UIRewardBoxData logicBoxData2TaskBoxInfo(TaskPointData boxData)
        {
            UIRewardBoxData data = new UIRewardBoxData();
            data.boxId = boxData.BoxId;
            // Applies the same one-based to enum shift as the task status.
            data.statu = (RewardBoxStatus)(boxData.Status - 1);
            data.achievePoint = boxData.TargetPoint;
            // Without reward data, reward stays null, and UIRewardBoxItem still adds that null to
            // the list it shows.
            if (boxData.RewardData != null)
            {
                data.reward = CommonRewardHelper.GsReward2CommonReward(boxData.RewardData, (int)RewardSrcPage.Task);
            }

            return data;
        }

        public static void ReturnToTaskPopup()
        {
            DQWindowManager.Instance.OpenWindow<UICastleWindow>();
            CS2GSHandler.ReqDailyTaskData();
        }
        
    }
}
