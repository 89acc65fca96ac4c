/*
 * Shows one carnival activity: a description taken from its iconId and a recycled vertical list of
 * its tasks. RefreshUI caches the widgets on first use, then rebuilds the list from
 * UICarnivalListActivityData, binding rows through the shared UICarnivalTaskItem. RefreshTaskUI
 * can later mark a single task collected and redraw without rebuilding.
 */
using UnityEngine;
using UnityEngine.UI;
using MMLib;
using MMLib.UI;
using System.Collections.Generic;
using System;
using DG.Tweening;

namespace BELVOLOR
{
    public class UICarnivalListActivityData
    {
        public int activityId;
        public int iconId;
        public List<UICarnivalTaskData> taskList;
        /// <summary>
        /// Rebuilt from taskList on every CreateTasks call; RefreshTaskUI edits the task objects
        /// these wrappers hold.
        /// </summary>
        public List<UICarnivalTaskLoopData> taskLoopData = new List<UICarnivalTaskLoopData>();
    }

    public class UICarnivalListActivity : DecorateMono
    {
        Text _activityDes;
        LoopVerticalScrollRect _taskScrollRect;

        bool _isInit = false;
        UICarnivalListActivityData _activityData;

        void Init()
        {
            LoadContent();
            _isInit = true;
        }

        void LoadContent(){
            _activityDes = UIUtil.FindComponent<Text>(transform, "activityDes");
            _taskScrollRect = UIUtil.FindComponent<LoopVerticalScrollRect>(transform, "taskScrollRect");
            // Cells come from the carnivalTaskItem prefab with a pool of 10.
            _taskScrollRect.prefabSource = new LoopScrollPrefabSource()
            {
                prefabName = "Assets/Contents/Prefab/UIWindowPrefab/ActivityPopup/carnivalTaskItem.prefab",
                poolSize = 10
            };
        }

        public void RefreshUI(UICarnivalListActivityData data)
        {
            if (!_isInit)
            {
                Init();
            }
            _activityData = data as UICarnivalListActivityData;
            
            _activityDes.text = UIUtil.GetActivityBannerDes(_activityData.iconId);
            CreateTasks();
        }

        void CreateTasks()
        {
            // Old cells and wrappers are cleared first so repeated refreshes do not append
            // duplicates.
            _taskScrollRect.ClearCells();
            _activityData.taskLoopData.Clear();
            var type = HUSingleton<CommonConfig>.Instance.GetActiviyTypeById(_activityData.iconId);
            // Only VIP礼包 and 累计充值 activities are sorted, and the sort reorders the caller's
            // taskList in place.
            if(type == ActivityType.VIP礼包 || type == ActivityType.累计充值)
            {
                _activityData.taskList.Sort(new CarnivalTaskComparer());
            }
            for (int i=0;i< _activityData.taskList.Count;i++){
                _activityData.taskLoopData.Add(new UICarnivalTaskLoopData(_activityData.taskList[i]));
            }
            _taskScrollRect.PrepareData(_activityData.taskLoopData.ToArray());
            _taskScrollRect.SetDataHandler(DataHandler);
            _taskScrollRect.RefillCells();
            // Scrolling is enabled only with more than 5 tasks.
            _taskScrollRect.vertical = _activityData.taskLoopData.Count>5;
        }

        void DataHandler(Transform trans, LoopScrollBaseData[] data, int index)
        {
            // ReloadContent must come first because it caches this cell's widgets for the next two
            // calls.
            UICarnivalTaskItem.Instance.ReloadContent(trans);
            UICarnivalTaskItem.Instance.InitButtonEvents(data, index);
            UICarnivalTaskItem.Instance.Refresh(data[index]);
        }

        /// <summary>
        /// Requires RefreshUI to have run. Only the first task with a matching taskId is changed,
        /// and an unknown id changes nothing.
        /// </summary>
        public void RefreshTaskUI(int taskId)
        {
            for(int i = 0; i < _activityData.taskLoopData.Count; i++)
            {
                if(_activityData.taskLoopData[i].taskInfo.taskId == taskId)
                {
                    
                    MMLogger.Log("刷新ssss" + taskId);
                    _activityData.taskLoopData[i].taskInfo.taskStatus = TaskStatus.collected;
                    _taskScrollRect.RefreshCells();
                    return;
                }
            }
        }
    }

}
