/*
 * Handles daily-task and achievement replies. The data replies turn each server TaskData into a
 * TaskInfo through TaskDataHelper and store the lists on GS2CSHandler.BlackBoard. The reward
 * replies store the converted reward, apply it to User.Me and pass the reply's receive sign to
 * GS2CSHandler.SetUnReceivedSign. Every handler does its blackboard writes before casting its
 * CS_Logic2UI event, so the listener reads fresh values under the keys written here. Daily task
 * data is the only reply here that can open a window itself; a rejected status writes nothing and
 * casts nothing.
 */
using BELVOLOR;
using Google.Protobuf.Collections;
using Gamelogic;
using UnityEngine;
using MMLib;
using System.Collections.Generic;

namespace BELVOLOR
{
    internal class GS2CSHandler_Task
    {
        /// <summary>
        /// Reply ids routed here, from Gamelogic.MsgId.
        /// </summary>
        enum MsgID
        {
            ResGetTaskData = (int)Gamelogic.MsgId.EMsgToCsfromGsGetTaskData,
            ResGetTaskReward = (int)Gamelogic.MsgId.EMsgToCsfromGsGetTaskReward,
            ResGetTaskPointReward = (int)Gamelogic.MsgId.EMsgToCsfromGsGetTaskPointReward,
            ResGetAchieveData = (int)Gamelogic.MsgId.EMsgToCsfromGsGetAchieveData,
            ResGetAchieveReward = (int)Gamelogic.MsgId.EMsgToCsfromGsGetAchieveReward,
        }

        /// <summary>
        /// UI event ids cast from here, from the CS_* message tables.
        /// </summary>
        enum Logic2UIType
        {
            获取任务数据 = (int)CS_Logic2UI.MsgId.GET_DAILY_TASK_DATA,
            领取奖励 = (int)CS_Logic2UI.MsgId.GET_DAILY_TASK_REWARD,
            领取点数奖励 = (int)CS_Logic2UI.MsgId.GET_TASK_POINT_REWARD_DATA,
            获取成就任务数据 = (int)CS_Logic2UI.MsgId.GET_ACHIEVEMENT_TASK_DATA,
            成就任务奖励 = (int)CS_Logic2UI.MsgId.GET_ACHIEVEMENT_TASK_REWARD,
        }

        internal static void HandleMessage(int msgId, byte[] msgData)
        {
            switch (msgId)
            {
                case (int)MsgID.ResGetTaskData:
                    EMsgToCsfromGsDailyTaskData(ResGetTaskData.Parser.ParseFrom(msgData));
                    break;
                case (int)MsgID.ResGetTaskReward:
                    EMsgToCsfromGsDailyTaskRewardData(ResGetTaskReward.Parser.ParseFrom(msgData));
                    break;
                case (int)MsgID.ResGetTaskPointReward:
                    EMsgToCsfromGsDailyTaskPointRewardData(ResGetTaskPointReward.Parser.ParseFrom(msgData));
                    break;
                case (int)MsgID.ResGetAchieveData:
                    EMsgToCsfromGsAchievementTaskData(ResGetAchieveData.Parser.ParseFrom(msgData));
                    break;
                case (int)MsgID.ResGetAchieveReward:
                    EMsgToCsfromGsAchievementTaskRewardData(ResGetAchieveReward.Parser.ParseFrom(msgData));
                    break;
                default:
                    break;
            }
        }

        #region Handle GS to CS Msg
        private static void EMsgToCsfromGsDailyTaskData(ResGetTaskData resDailyTaskData)
        {
            // Both lists are created before the status check, and on a rejected status they are
            // simply dropped.
            List<TaskInfo> dailyTaskDataList = new List<TaskInfo>();
            List<UIRewardBoxData> rewardDataList = new List<UIRewardBoxData>();

            if (GS2CSHandler.CheckSuccess(resDailyTaskData.ReqStatus))
            {
                int point = resDailyTaskData.Point;

                RepeatedField<TaskData> dailyTask = resDailyTaskData.TaskDataList;
                for (int i = 0; i < dailyTask.Count; i++)
                {
                    TaskInfo taskInfo = TaskDataHelper.LogicTaskData2TaskInfo(dailyTask[i]);
                    dailyTaskDataList.Add(taskInfo);
                }

                var pointReward = resDailyTaskData.TaskPointDataList;
                for (int i = 0; i < pointReward.Count; i++)
                {
                    UIRewardBoxData rewardData = new UIRewardBoxData();
                    rewardData.boxId = pointReward[i].BoxId;
                    // Server status numbers are one higher than RewardBoxStatus values, so a
                    // status of 1 becomes (RewardBoxStatus)0 and a status of 2 becomes
                    // (RewardBoxStatus)1. The cast does no range check.
                    rewardData.statu = (RewardBoxStatus)(pointReward[i].Status - 1);
                    rewardData.achievePoint = pointReward[i].TargetPoint;
                    // A box with no RewardData is still listed, with its reward left unset.
                    if (pointReward[i].RewardData != null)
                    {
                        rewardData.reward = CommonRewardHelper.GsReward2CommonReward(pointReward[i].RewardData, 1);
                    }
                    rewardDataList.Add(rewardData);
                }

                // Readers must use this exact key spelling, "rewardBoxkDataList", to find the
                // list.
                GS2CSHandler.BlackBoard.WriteInfo("rewardBoxkDataList", rewardDataList);
                GS2CSHandler.BlackBoard.WriteInfo("dailyTaskDataList", dailyTaskDataList);
                GS2CSHandler.BlackBoard.WriteInfo("dailyTaskPoint", point);

                var window = DQWindowManager.Instance.GetWindow<UITaskPopup>();

                // If the task popup is already open, it only gets the event and must read the
                // blackboard values written above. Otherwise a new popup is opened with the same
                // lists and point passed in directly.
                if (window != null && window.IsOpened)
                {
                    MMMessageSystem.Instance.CastEvent(Logic2UIType.获取任务数据.GetEnumValue(), "Logic2UI");
                }
                else
                {
                    UITaskWindowData window_Data = new UITaskWindowData();
                    window_Data.dailyTaskList = dailyTaskDataList;
                    window_Data.dailyTaskPoint = point;
                    window_Data.rewardDataList = rewardDataList;
                    DQWindowManager.Instance.OpenWindow<UITaskPopup>(window_Data);
                }

            }
        }

        private static void EMsgToCsfromGsDailyTaskRewardData(ResGetTaskReward resDailyTaskRewardData)
        {
            if (GS2CSHandler.CheckSuccess(resDailyTaskRewardData.ReqStatus))
            {
                List<CommonReward> rewardList = new List<CommonReward>();
                CommonReward reward = new CommonReward();
                // The shown reward is GetReward.RewardData converted with 1 as the second
                // argument. If GetReward is unset, reading RewardData throws before anything is
                // stored.
                reward = CommonRewardHelper.GsReward2CommonReward(resDailyTaskRewardData.GetReward.RewardData, 1);
                rewardList.Add(reward);

                int point = resDailyTaskRewardData.Point;
                int taskId = resDailyTaskRewardData.TaskId;

                GS2CSHandler.BlackBoard.WriteInfo("dailyTaskRewardList", rewardList);
                GS2CSHandler.BlackBoard.WriteInfo("dailyPoint", point);
                // Together with the reward list and point, this task id is what the listener reads
                // to update the claimed task.
                GS2CSHandler.BlackBoard.WriteInfo("dailyTaskId", taskId);
                User.Me.UpdateGetReward(resDailyTaskRewardData.GetReward);
                GS2CSHandler.SetUnReceivedSign(resDailyTaskRewardData.TaskReceiveSign);
                MMMessageSystem.Instance.CastEvent(Logic2UIType.领取奖励.GetEnumValue(), "Logic2UI");
            }

        }

        private static void EMsgToCsfromGsDailyTaskPointRewardData(ResGetTaskPointReward resTaskPointData)
        {
            if (GS2CSHandler.CheckSuccess(resTaskPointData.ReqStatus))
            {

                // The reply's TaskId field is what gets stored as the box id.
                int boxId = resTaskPointData.TaskId;
                CommonReward reward = CommonRewardHelper.GsReward2CommonReward(resTaskPointData.GetReward.RewardData, 1);
                // The reward is applied to the user before the blackboard is written, but both
                // happen before the event, so listeners see both.
                User.Me.UpdateGetReward(resTaskPointData.GetReward);

                GS2CSHandler.BlackBoard.WriteInfo("boxId", boxId);
                GS2CSHandler.BlackBoard.WriteInfo("boxRewardShow", reward);
                MMMessageSystem.Instance.CastEvent(Logic2UIType.领取点数奖励.GetEnumValue(), "Logic2UI");
            }
        }

        private static void EMsgToCsfromGsAchievementTaskData(ResGetAchieveData resAchievementTaskData)
        {
            List<TaskInfo> achievementTaskDataList = new List<TaskInfo>();

            // The achievement list is rebuilt from scratch on each reply and stored whole; it does
            // not patch the previous list.
            if (GS2CSHandler.CheckSuccess(resAchievementTaskData.ReqStatus))
            {
                RepeatedField<TaskData> achievementTask = resAchievementTaskData.AchieveDataList;
                for (int i = 0; i < achievementTask.Count; i++)
                {
                    TaskInfo taskInfo = TaskDataHelper.LogicTaskData2TaskInfo(achievementTask[i]);
                    achievementTaskDataList.Add(taskInfo);
                }

                GS2CSHandler.BlackBoard.WriteInfo("achievementTaskDataList", achievementTaskDataList);
                MMMessageSystem.Instance.CastEvent(Logic2UIType.获取成就任务数据.GetEnumValue(), "Logic2UI");
            }
        }

        private static void EMsgToCsfromGsAchievementTaskRewardData(ResGetAchieveReward resAchievementTaskRewardData)
        {
            if (GS2CSHandler.CheckSuccess(resAchievementTaskRewardData.ReqStatus))
            {

                TaskData task = resAchievementTaskRewardData.TaskData;
                TaskInfo achievementTask = new TaskInfo();
                // If the reply has no follow-up task, null is stored under "achievementNewTask",
                // so readers of that key must handle null.
                if (task != null)
                {
                    achievementTask = TaskDataHelper.LogicTaskData2TaskInfo(task);
                }
                else
                {
                    achievementTask = null;
                }

                List<CommonReward> rewardList = new List<CommonReward>();
                CommonReward reward = new CommonReward();
                reward = CommonRewardHelper.GsReward2CommonReward(resAchievementTaskRewardData.GetReward.RewardData, 1);
                rewardList.Add(reward);

                GS2CSHandler.BlackBoard.WriteInfo("achievementTaskId", resAchievementTaskRewardData.TaskId);
                GS2CSHandler.BlackBoard.WriteInfo("achievementTaskRewardList", rewardList);
                GS2CSHandler.BlackBoard.WriteInfo("achievementNewTask", achievementTask);
                User.Me.UpdateGetReward(resAchievementTaskRewardData.GetReward);
                GS2CSHandler.SetUnReceivedSign(resAchievementTaskRewardData.TaskReceiveSign);
                MMMessageSystem.Instance.CastEvent(Logic2UIType.成就任务奖励.GetEnumValue(), "Logic2UI");
            }
        }
        #endregion

    }
}
