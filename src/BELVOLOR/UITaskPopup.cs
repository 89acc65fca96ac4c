/*
 * Runs a popup with an achievement tab and a daily-task tab. Open takes the window data and shows
 * the daily tab from the lists it already holds. Pressing the other tab only sends a server
 * request; the tab switches when the Logic2UI reply arrives and the new lists are read from the
 * blackboard. Claim replies show a reward popup, step the claimed task or box status forward in
 * place, and redraw the list and badges. Each switch rebuilds the shown list from scratch, and
 * OnUpdate keeps the reset countdown label current.
 */
using System.Collections.Generic;
using DG.Tweening;
using MMLib;
using MMLib.UI;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;




namespace BELVOLOR
{
    [UIWindow("TaskPopup/TaskPopup", UIWindowType.Popup,0, false)]
    public class UITaskPopup:UIBaseWindow
    {
        private GameObject _closeBtn;
        
        private GameObject _achievementTaskContent;
        private Image _achievementTaskBtn;
        private LoopVerticalScrollRect _acheievementScrollRect;
        private NewNumHelper _achievementNumPanel;

        private GameObject _dailyTaskContent;
        private LoopVerticalScrollRect _dailyTaskScrollRect;
        private Image _dailyTaskBtn;

        private UIRewardBoxItem [] _rewardBoxList;

        private Text _dailyTaskPoint;
        private Slider _dailyTaskPointSlider;
        private NewNumHelper _dailyTaskNumPanel;

        private GameObject _rewardBoxes;
        
        //Refresh Text
        private Text _refreshTimeLabel;
        
        //窗口参数
        private UITaskWindowData _taskWindowData;
        
        
        //选项卡 （成就，日常）
        private GameObject _selectedTab;
        protected override void LoadContent()
        {
            _closeBtn = UIUtil.FindComponent<Transform>(transform, "bg/closeButton").gameObject;

            _achievementTaskContent = UIUtil.FindComponent<Transform>(transform, "bg/achievementContent").gameObject;
            _acheievementScrollRect =
                UIUtil.FindComponent<LoopVerticalScrollRect>(_achievementTaskContent.transform, "achievementScrollRect");
            _achievementTaskBtn = UIUtil.FindComponent<Image>(transform,"bg/achievementButton");
            _achievementNumPanel = _achievementTaskBtn.transform.SetComponent<NewNumHelper>("numPanel");
            
            _dailyTaskContent = UIUtil.FindComponent<Transform>(transform, "bg/dailyTaskContent").gameObject;
            _dailyTaskScrollRect =
                UIUtil.FindComponent<LoopVerticalScrollRect>(_dailyTaskContent.transform, "dailyTaskScrollRect");
            _dailyTaskBtn = UIUtil.FindComponent<Image>(transform,"bg/dailyTaskButton");
            _dailyTaskPoint = UIUtil.FindComponent<Text>(_dailyTaskContent.transform,"activityProgressBar/activityProgressValue");
            _dailyTaskPointSlider = UIUtil.FindComponent<Slider>(_dailyTaskContent.transform,"activityProgressBar/activitySlider");
            _dailyTaskNumPanel = _dailyTaskBtn.transform.SetComponent<NewNumHelper>("numPanel");

            _rewardBoxes = UIUtil.FindComponent<Transform>(_dailyTaskContent.transform, "activityProgressBar/RewardBoxes").gameObject;

            _refreshTimeLabel = UIUtil.FindComponent<Text>(_dailyTaskContent.transform, "activityProgressBar/refreshTipText");

            _dailyTaskScrollRect.prefabSource = new LoopScrollPrefabSource
                {prefabName = "Assets/Contents/Prefab/UIWindowPrefab/TaskPopup/taskItem.prefab",poolSize = 10};
            // Both lists draw cells from the taskItem prefab with a pool size of 10. The source is
            // set once here for the daily list and reused for achievements.
            _acheievementScrollRect.prefabSource = _dailyTaskScrollRect.prefabSource;
            
        }

        protected override void Init()
        {
            base.Init();
            // The reward boxes are the UIRewardBoxItem components under RewardBoxes, so
            // _rewardBoxes from LoadContent must be set before this runs.
            _rewardBoxList = UIUtil.SetComponentsInChildren<UIRewardBoxItem>(_rewardBoxes.transform);
            
            UIEventListener.Get(_closeBtn).OnClick = delegate(GameObject o, PointerEventData data) 
            {
                DQWindowManager.Instance.CloseWindow<UITaskPopup>();
            };
            
            UIEventListener.Get(_achievementTaskBtn.gameObject).OnClick = delegate(GameObject o, PointerEventData data) 
            {
                // Clicking the tab already shown does nothing. Otherwise only a request goes out,
                // and the tab changes when the matching reply reaches HandleLogic2UIMessage.
                if (_selectedTab != _achievementTaskBtn.gameObject)
                {
                    CS2GSHandler.ReqAchievementTaskData();
                }
            };
            
             UIEventListener.Get(_dailyTaskBtn.gameObject).OnClick = delegate(GameObject o, PointerEventData data) 
             {
                 if (_selectedTab != _dailyTaskBtn.gameObject)
                 {
                     CS2GSHandler.ReqDailyTaskData();
                 }
             };
        }

        
        

        protected override void InitEventListener()
        {
            // Replies arrive on the Logic2UI channel. RemoveEventListener detaches the same
            // method, so the two must stay paired.
            HUSingleton<MMMessageSystem>.Instance.AddListener(HandleLogic2UIMessage, "Logic2UI");
        }

        protected override void RemoveEventListener()
        {
            HUSingleton<MMMessageSystem>.Instance.RemoveListener(HandleLogic2UIMessage, "Logic2UI");
        }

        private void HandleLogic2UIMessage(object sender,MMMessageEventArgs eventArgs)
        {
            var msgId = eventArgs.MsgId;
            switch (msgId)
            {
                //日常任务
                case (int) Logic2UIMsg.L_RECV_DAILY_TASK_DATA:
                    // The defaults are null, so these blackboard keys must be filled before this
                    // message arrives, or the sort and loops in CreateDailyTasks and RefreshUI
                    // fail.
                    _taskWindowData.dailyTaskList = GS2CSHandler.BlackBoard.GetInfo<List<TaskInfo>>("dailyTaskDataList", null);
                    _taskWindowData.dailyTaskPoint = GS2CSHandler.BlackBoard.GetInfo("dailyTaskPoint", 0);
                    _taskWindowData.rewardDataList = GS2CSHandler.BlackBoard.GetInfo<List<UIRewardBoxData>>("rewardBoxkDataList", null);
                    
                    // Rebuilds the whole daily list from the fresh data, even when the daily tab
                    // is already shown.
                    SwitchTab(_dailyTaskBtn.gameObject,null);
                    break;
                //成就
                case (int) Logic2UIMsg.L_RECV_ACHIEVEMENT_TASK_DATA:
                    _taskWindowData.achievementTaskList = GS2CSHandler.BlackBoard.GetInfo<List<TaskInfo>>("achievementTaskDataList", null);
                    SwitchTab(_achievementTaskBtn.gameObject,null);
                    break;
                //领取了日常宝箱
                case (int) Logic2UIMsg.L_RECV_DAILY_REWARD:
                    _taskWindowData.dailyTaskPoint = GS2CSHandler.BlackBoard.GetInfo("dailyPoint", 0);
                    var rewardList = GS2CSHandler.BlackBoard.GetInfo<List<CommonReward>>("dailyTaskRewardList", null);
                    var taskId = GS2CSHandler.BlackBoard.GetInfo("dailyTaskId", 0);
                    UIUtil.ShowRewardPopup(rewardList);
                    // Advances the claimed task inside the existing wrapper list rather than
                    // refetching it. RefreshUI then redraws points, boxes and badges with the new
                    // point total.
                    RefreshTaskScrollRect(_dailyTaskScrollRect,_taskWindowData.dailyTaskLoopData, taskId);
                    RefreshUI();
                    break;
                //领取了成就宝箱
                case (int) Logic2UIMsg.L_RECV_ACHIEVEMENT_REWARD:
                    var achievementRewardList = GS2CSHandler.BlackBoard.GetInfo<List<CommonReward>>("achievementTaskRewardList", null);
                    //刷了新成就 没有则发空
                    var newTask = GS2CSHandler.BlackBoard.GetInfo<TaskInfo>("achievementNewTask", null);
                    var achievementTaskId = GS2CSHandler.BlackBoard.GetInfo("achievementTaskId", 0);
                    UIUtil.ShowRewardPopup(achievementRewardList);
                    // A new task, if one is sent, replaces the claimed entry; otherwise the
                    // entry's status steps forward. The list is not re-sorted.
                    RefreshTaskScrollRect(_acheievementScrollRect,_taskWindowData.achievementLoopData, achievementTaskId, newTask);
                    RefreshTaskNewNumUI();
                    break;
                case  (int) Logic2UIMsg.L_RECV_REWARD_BOX_REWARD:
                    var boxId = GS2CSHandler.BlackBoard.GetInfo("boxId", 0);
                    var boxReward = GS2CSHandler.BlackBoard.GetInfo<CommonReward>("boxRewardShow", null);
                    // The popup takes a list, so the single box reward is wrapped in one.
                    var boxRewardList = new List<CommonReward>();
                    boxRewardList.Add(boxReward);
                    UIUtil.ShowRewardPopup(boxRewardList);
                    RefreshRewardBox(boxId);
                    RefreshTaskNewNumUI();
                    break;
                
            }
        }

        //选择标签页
        private void SwitchTab(GameObject sender,PointerEventData data)
        {
            // Starts from the daily panel, so a sender matching neither button still ends with the
            // daily panel shown and _selectedTab unchanged.
            GameObject currentTabContent = _dailyTaskContent;

            // Both buttons get one sprite here and the sender gets another at the end, so only the
            // pressed tab looks different.
            _achievementTaskBtn.sprite =
                MMSingleton<UISpriteManager>.Instance.GetSprite(SpriteAtlasType.Common.ToString(),"1_8_5_1");

            _dailyTaskBtn.sprite =
                MMSingleton<UISpriteManager>.Instance.GetSprite(SpriteAtlasType.Common.ToString(),"1_8_5_1");
            
            _achievementTaskContent.SetActive(false);
            _dailyTaskContent.SetActive(false);
            
            if (sender == this._achievementTaskBtn.gameObject)
            {
                currentTabContent = _achievementTaskContent;
                _selectedTab = _achievementTaskBtn.gameObject;
                CreateAchievementTasks();
            }
            else if (sender == this._dailyTaskBtn.gameObject)
            {
                // RefreshUI runs before the list rebuild so the points bar, boxes and badges match
                // the data just read.
                RefreshUI();
                currentTabContent = _dailyTaskContent;
                _selectedTab = _dailyTaskBtn.gameObject;
                CreateDailyTasks();
            }
                
            // The sender must carry an Image component.
            sender.GetComponent<Image>().sprite = MMSingleton<UISpriteManager>.Instance.GetSprite(SpriteAtlasType.Common.ToString(),"1_8_5_2");
            currentTabContent.SetActive(true);
        }

        //创建活动列表
        private void CreateDailyTasks()
        {
            // Rebuilds from scratch. It clears cells and wrappers, sorts dailyTaskList in place
            // with TaskComparer, wraps each task, and hands the scroll rect an array copy of the
            // wrappers.
            _dailyTaskScrollRect.ClearCells();
            _taskWindowData.dailyTaskLoopData.Clear();
            _taskWindowData.dailyTaskList.Sort(new TaskComparer());

            for (int i = 0; i < _taskWindowData.dailyTaskList.Count; i++)
            {
                _taskWindowData.dailyTaskLoopData.Add(new UITaskItemLoopData(_taskWindowData.dailyTaskList[i]));
            }
            
            _dailyTaskScrollRect.PrepareData(_taskWindowData.dailyTaskLoopData.ToArray());
            _dailyTaskScrollRect.SetDataHandler(DataHandler);
            _dailyTaskScrollRect.RefillCells();
            // Scrolling is turned on only past 5 rows, so exactly 5 daily tasks leave the list
            // fixed. The achievement list uses 6.
            _dailyTaskScrollRect.vertical = _taskWindowData.dailyTaskLoopData.Count > 5;
        }

        //回调数据
        private void DataHandler(Transform trans, LoopScrollBaseData[] data, int index)
        {
            // The single UITaskItem.Instance is pointed at each cell's transform in turn. It then
            // gets the full array and index for its buttons and the one entry to display.
            var taskItem = UITaskItem.Instance;
            taskItem.ReloadContent(trans);
            taskItem.InitButtonEvents(data, index);
            taskItem.Refresh(data[index]);
        }

        //创建成就列表
        private void CreateAchievementTasks()
        {
            // Same rebuild as the daily list, sorting achievementTaskList in place.
            _acheievementScrollRect.ClearCells();
            _taskWindowData.achievementLoopData.Clear();
            _taskWindowData.achievementTaskList.Sort(new TaskComparer());
            
            for (int i = 0; i < _taskWindowData.achievementTaskList.Count; i++)
            {
                _taskWindowData.achievementLoopData.Add(new UITaskItemLoopData(_taskWindowData.achievementTaskList[i]));
            }
            
            _acheievementScrollRect.PrepareData(_taskWindowData.achievementLoopData.ToArray());
            _acheievementScrollRect.SetDataHandler(DataHandler);
            _acheievementScrollRect.RefillCells();
            _acheievementScrollRect.vertical = _taskWindowData.achievementLoopData.Count > 6;
        }
        
        //刷新指定列表
        private void RefreshTaskScrollRect(LoopVerticalScrollRect scrollRect,List<UITaskItemLoopData> taskInfoList,int taskId,TaskInfo newTask=null)
        {
            
            // Only the first entry with taskId changes. With taskActivity 0, newTask replaces it
            // when given, else its status steps forward; any other taskActivity always steps the
            // status and ignores newTask. No match leaves both list and view untouched.
            for (int i = 0; i < taskInfoList.Count; i++)
            {
                var task = taskInfoList[i].taskInfo;
                if (task.taskId == taskId)
                {
                    if (task.taskActivity == 0)
                    {
                        if (newTask==null)
                        {
                            // Adds 1 to the status's underlying number and casts back, so value 1
                            // becomes 2.
                            taskInfoList[i].taskInfo.taskStatus = (TaskStatus) ((int) task.taskStatus + 1);
                        }
                        else
                        {
                            taskInfoList[i].taskInfo = newTask;
                        }
                    }
                    else
                    {
                        taskInfoList[i].taskInfo.taskStatus = (TaskStatus) ((int) task.taskStatus + 1);
                    }

                    // The whole view is rebuilt from the wrappers, unsorted, rather than
                    // refreshing one cell.
                    scrollRect.ClearCells();
                    scrollRect.PrepareData(taskInfoList.ToArray());
                    scrollRect.SetDataHandler(DataHandler);
                    scrollRect.RefillCells();

                    break;
                }
            }
        }

        /// <summary>
        /// Moves the first box with a matching id to the next RewardBoxStatus value by the same
        /// add-one cast. An unknown id changes nothing.
        /// </summary>
        private void RefreshRewardBox(int boxId)
        {
            for (int i = 0; i < _rewardBoxList.Length; i++)
            {
                if (_rewardBoxList[i].GetBoxId() == boxId)
                {
                    _rewardBoxList[i].SetBoxSatu((RewardBoxStatus)((int)_rewardBoxList[i].GetBoxStatus()+1));
                    break;
                }
            }
        }

        private void RefreshTaskNewNumUI()
        {
            // Badge counts come from the blackboard, with 0 as the default.
            _achievementNumPanel.SetNum( GS2CSHandler.BlackBoard.GetInfo("unReceivedAchievement",0));
            _dailyTaskNumPanel.SetNum( GS2CSHandler.BlackBoard.GetInfo("unReceivedTask",0));
        }
        
        
        
        private void RefreshUI()
        {
            RefreshTaskNewNumUI();
            RefreshTimeLabel();
            // The text caps at 100 but the slider gets the raw ratio: 130 points shows 100/100 and
            // sets the value to 1.3.
            var point = _taskWindowData.dailyTaskPoint;

            if (point >= 100)
                point = 100;
            _dailyTaskPoint.text = string.Format("{0}/100",point);
            
            _dailyTaskPointSlider.value = 1f * _taskWindowData.dailyTaskPoint / 100;

            for (int i = 0; i < _rewardBoxList.Length; i++)
            {
                var id = 0;
                // A box id of 0 means none is assigned yet, so the box takes its position plus
                // one: the third box becomes 3. Later calls keep the stored id.
                if (_rewardBoxList[i].GetBoxId() == 0)
                {
                    id = i+1;
                    _rewardBoxList[i].SetBoxId(id);
                }
                else
                {
                    id = _rewardBoxList[i].GetBoxId();
                }

                // Every reward entry whose boxId matches refreshes that box, in list order. A box
                // with no matching entry keeps its old look. rewardDataList must not be null.
                for (int j = 0; j < _taskWindowData.rewardDataList.Count; j++)
                {
                    if (id == _taskWindowData.rewardDataList[j].boxId)
                    {
                        _rewardBoxList[i].RefreshRewardBoxUI(_taskWindowData.rewardDataList[j],_taskWindowData.dailyTaskPoint);
                    }
                }
            }
        }

        
        
        private float timeCounter = 0;

        public override void OnUpdate()
        {
            base.OnUpdate();
            // Uses a strict greater-than and resets to 0, so the label updates a little less often
            // than once a second.
            timeCounter += Time.deltaTime;
            if (timeCounter > 1f)
            {
                timeCounter = 0;
                this.RefreshTimeLabel();
            }
        }

        void RefreshTimeLabel()
        {
            // The int cast truncates Secs2NextReset to whole seconds before formatting.
            this._refreshTimeLabel.text =
                LocalizationHelper.FormatString("Local_CS_JG_209",UIUtil.FormatSecDisplay((int)ScheduleManager.Instance.Secs2NextReset));
        }

        public override void Open(UIBaseData baseData)
        {
            base.Open(baseData);
            // This is an as-cast, so passing another data type leaves _taskWindowData null and the
            // daily rebuild below fails. The tab opens from lists already in the data; no request
            // is sent here.
            _taskWindowData = baseData as UITaskWindowData;
            _selectedTab = _dailyTaskBtn.gameObject;
            SwitchTab(_dailyTaskBtn.gameObject,null);
            // Requires a UITweenAnimationController on the same object.
            GetComponent<UITweenAnimationController>().PlayTweenAnimation(TweenAnimationState.OpenPop);
        }
    }
}
