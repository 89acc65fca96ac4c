/*
 * Shows the bounty task window, which has two tabs: Waiting/Locked tasks and all other tasks. Open
 * takes a KingTaskWindowData, and every later refresh reads that object. RefreshWindowUI updates
 * the labels and fully refills the scroll list, while the message handlers replace or edit
 * _pageData from GS2CSHandler.BlackBoard and then redraw. OnUpdate ticks Doing tasks down once per
 * second and asks the server for fresh data when one runs out. Most handlers dereference
 * _pageData, so they expect Open to have run first.
 */
using System.Collections.Generic;
using DG.Tweening;
using MMLib;
using MMLib.UI;
using UnityEngine;
using UnityEngine.UI;

namespace BELVOLOR {
    [UIWindow("KingTaskWindow/KingTaskWindow", UIWindowType.Normal, 0, false)]
    public class UIKingTaskWindow : UIBaseWindow {
        // 界面的元素
        private Button _waitingTaskTag; // 正在等待的标签
        private Button _doingTaskTag; // 正在执行的标签
        private Button _useTicketButton; // 使用赏金榜令牌按钮
        private Text _costTicketNumLabel; // 花费的令牌数量文本
        private Button _helpButton; // 帮助按钮
        private Text _topDescribeLabel; // 上方描述文本
        private Button _backButton; // 返回按钮
        private Image _ticketNumButton; // 赏金榜令牌按钮
        private Text _ticketNumLabel; // 赏金榜令牌数量文本
        private Button _refreshButton; // 刷新按钮
        private Text _refreshTimeLabel; // 刷新剩余时间文本
        private LoopScrollRect _scrollView; // 滚动视图
        /// <summary>
        /// Red dot on the doing tab. It is lit when any task is Finished, or when message 9 reports
        /// NewLogicManager.NewKingTask.
        /// </summary>
        private NewDotHelper _kingtaskNewDot;


        // 页面数据
        private KingTaskWindowData _pageData;

        //时间计数
        private float timeCount;


        // 加载界面元素
        protected override void LoadContent() {
            _waitingTaskTag = UIUtil.FindComponent<Button>(transform, "content/bg/content/waitingTaskTag");
            _doingTaskTag = UIUtil.FindComponent<Button>(transform, "content/bg/content/doingTaskTag");
            _useTicketButton = UIUtil.FindComponent<Button>(transform, "content/bg/content/useTicketButton");
            _costTicketNumLabel =
                UIUtil.FindComponent<Text>(transform, "content/bg/content/useTicketButton/ticketNumBg/ticketNumLabel");
            _helpButton = UIUtil.FindComponent<Button>(transform, "content/bg/helpButton");
            _topDescribeLabel = UIUtil.FindComponent<Text>(transform, "content/bg/topDescribeLabel");
            _backButton = UIUtil.FindComponent<Button>(transform, "content/buttonBar/backButton");
            _ticketNumButton = UIUtil.FindComponent<Image>(transform, "content/buttonBar/ticketNumButton");
            _ticketNumLabel =
                UIUtil.FindComponent<Text>(transform, "content/buttonBar/ticketNumButton/ticketNumBg/ticketNumLabel");
            _refreshButton = UIUtil.FindComponent<Button>(transform, "content/buttonBar/refreshButton");
            _refreshTimeLabel =
                UIUtil.FindComponent<Text>(transform,
                    "content/buttonBar/refreshButton/refreshBg/refreshTimeLabel");
            _scrollView = UIUtil.FindComponent<LoopScrollRect>(transform, "content/bg/content/scrollBg/Scroll View");

            // The dot helper is attached to the same node as _doingTaskTag, so the red dot appears
            // on that tab.
            _kingtaskNewDot = UIUtil.SetComponent<NewDotHelper>(transform, "content/bg/content/doingTaskTag");
        }

        // 初始化界面
        protected override void Init() {
            base.Init();
            // Button lambdas read _pageData only when clicked, so they always use the data set by
            // the latest Open or message.
            RegisterButtonEvents();
        }


        /// <summary>
        /// 初始化事件
        /// </summary>
        protected override void InitEventListener() {
            // RemoveEventListener must use the same handler and channel pairs for removal to
            // match.
            HUSingleton<MMMessageSystem>.Instance.AddListener(HandleLogic2UIMessage, "Logic2UI");
            HUSingleton<MMMessageSystem>.Instance.AddListener(HandleNewLogic2UIMessage, "NewLogic2UI");
        }

        /// <summary>
        /// 移除事件
        /// </summary>
        protected override void RemoveEventListener() {
            HUSingleton<MMMessageSystem>.Instance.RemoveListener(HandleLogic2UIMessage, "Logic2UI");
            HUSingleton<MMMessageSystem>.Instance.RemoveListener(HandleNewLogic2UIMessage,
                "NewLogic2UI");
        }


        /// <summary>
        /// 按钮点击事件的绑定
        /// </summary>
        private void RegisterButtonEvents() {
            // 返回按钮
            UIEventListener.Get(_backButton.gameObject).OnClick = (a, b) => {
                DQWindowManager.Instance.CloseWindow<UIKingTaskWindow>();
                // The window closes first, then the page it came from reopens. Any source other
                // than the task page, including the default, returns to the castle.
                switch (_pageData.source) {
                    case SourcePageEnum.城堡:
                        DQWindowManager.Instance.OpenWindow<UICastleWindow>();
                        break;
                    case SourcePageEnum.任务:
                        TaskDataHelper.ReturnToTaskPopup();
                        break;
                    default:
                        DQWindowManager.Instance.OpenWindow<UICastleWindow>();
                        break;
                }
            };
            // 帮助按钮
            UIEventListener.Get(_helpButton.gameObject).OnClick = (a, b) => {
                var param = new MessageBoxPopupData();
                param.MessageType = MessageBoxType.白框提示板适配高度;
                param.Content = LocalizationHelper.FormatString("Local_CS_JG_48");
                DQWindowManager.Instance.OpenWindow<UIMessageBoxPopup>(param);
            };


            UIEventListener.Get(_waitingTaskTag.gameObject).OnClick = (a, b) => {
                // Clicking the tab that is already active returns early, which avoids a full
                // RefillCells.
                if (_pageData.isInWaitingPanel == true) {
                    return;
                }

                _pageData.isInWaitingPanel = true;
                RefreshWindowUI();
            };
            UIEventListener.Get(_doingTaskTag.gameObject).OnClick = (a, b) => {
                if (_pageData.isInWaitingPanel == false) {
                    return;
                }

                _pageData.isInWaitingPanel = false;
                RefreshWindowUI();
            };

            // 使用令牌按钮
            UIEventListener.Get(_useTicketButton.gameObject).OnClick = (a, b) => { CS2GSHandler.ReqGetANewKingTask(); };

            // 刷新按钮
            UIEventListener.Get(_refreshButton.gameObject).OnClick = (a, b) => {
                // The only check made here is User.Me.IsDiamondEnough against the current
                // RefreshCostDiamond. If it fails, the click does nothing in this method.
                if (User.Me.IsDiamondEnough(_pageData.RefreshCostDiamond) == false) {
                    return;
                }
                CS2GSHandler.ReqRefreshKingTask();
            };
        }


        /// <summary>
        /// 打开界面的方法
        /// </summary>
        /// <param name="baseData"></param>
        public override void Open(UIBaseData baseData) {
            base.Open(baseData);

            // A base data of any other type yields null here, and the refresh that follows
            // dereferences _pageData.
            _pageData = baseData as KingTaskWindowData;

            //刷新界面
            RefreshWindowUI();
            
             _kingtaskNewDot.SetNewDot(_pageData.AllKingTaskList.Find(t => t.TaskStatus == KingTaskStatus.Finished) != null);
            // Plays tween animation 1 on the window's UITweenAnimationController.
            gameObject.GetComponent<UITweenAnimationController>().PlayTweenAnimation(1, false);

            HUSingleton<CommonConfig>.Instance.PlayCommonSoundEffect(ECommonSound.国王悬赏页面开启);
        }


        /// <summary>
        /// 刷新界面UI
        /// </summary>
        private void RefreshWindowUI() {
            // Always uses a full refill. It is used on open, on tab switches, and for messages 58
            // and 59.
            RefreshUI();
            RefreshScroll(true);
        }

        private void RefreshUI() {
            // Shows the time left until the schedule reset, formatted from
            // ScheduleManager.Secs2NextReset, together with DailyFreeAddTo.
            _topDescribeLabel.text = LocalizationHelper.FormatString("Local_CS_JG_210",
                UIUtil.FormatSecDisplay((int)HUSingleton<ScheduleManager>.Instance.Secs2NextReset),
                _pageData.DailyFreeAddTo);
            // The ticket cost label is fixed at 1 per use.
            _costTicketNumLabel.text = "1";
            _refreshTimeLabel.text = _pageData.RefreshCostDiamond.ToString();
            // A cost of 0 replaces the number with the localized free-refresh text.
            if (_pageData.RefreshCostDiamond == 0) {
                _refreshTimeLabel.text = LocalizationHelper.FormatString("Local_CS_JG_6");
            }
            _ticketNumLabel.text = User.Me.KingTaskTicket.ToString();
            // The dot depends on all tasks, not just the current tab. One Finished task anywhere
            // lights it.
            _kingtaskNewDot.SetNewDot(_pageData.AllKingTaskList.Find(t => t.TaskStatus == KingTaskStatus.Finished)!=null);
        }

        private void RefreshScroll(bool totalRefresh) {
            List<KingTaskData> renderList = _pageData.AllKingTaskList;
            if (_pageData.isInWaitingPanel) {
                // The waiting tab shows Waiting and Locked tasks. The other tab shows every other
                // status, so the two tabs never share a task.
                renderList = _pageData.AllKingTaskList.FindAll(h => h.TaskStatus == KingTaskStatus.Waiting || h.TaskStatus == KingTaskStatus.Locked);
                // Sprite "1_8_5_2" marks the active tab and "1_8_5_1" the inactive one. The else
                // branch swaps them.
                _waitingTaskTag.GetComponent<Image>().sprite =
                    MMSingleton<UISpriteManager>.Instance.GetSprite("Common", "1_8_5_2");
                _doingTaskTag.GetComponent<Image>().sprite =
                    MMSingleton<UISpriteManager>.Instance.GetSprite("Common", "1_8_5_1");
                _useTicketButton.gameObject.SetActive(true);
            }
            else {
                // FindAll returns a new list, so the Sort below reorders only this copy and never
                // AllKingTaskList.
                renderList = _pageData.AllKingTaskList.FindAll(h => h.TaskStatus != KingTaskStatus.Waiting && h.TaskStatus != KingTaskStatus.Locked);
                _waitingTaskTag.GetComponent<Image>().sprite =
                    MMSingleton<UISpriteManager>.Instance.GetSprite("Common", "1_8_5_1");
                _doingTaskTag.GetComponent<Image>().sprite =
                    MMSingleton<UISpriteManager>.Instance.GetSprite("Common", "1_8_5_2");
                _useTicketButton.gameObject.SetActive(false);
            }

            // 把列表按照完成情况，锁定情况和星级排序
            renderList.Sort(new KingTaskOrder());

            // 设置鬼所悬赏条目要显示的数据
            _pageData.LoopData.Clear();
            // Its Length equals renderList.Count and is read at the end to decide whether the list
            // scrolls.
            UIKingTaskLoopData[] allData = new UIKingTaskLoopData[renderList.Count];
            for (int i = 0; i < renderList.Count; i++) {
                // Each wrapper holds a reference to the same KingTaskData object found in
                // AllKingTaskList.
                _pageData.LoopData.Add(new UIKingTaskLoopData(renderList[i]));
            }

            // The scroll view gets a fresh array snapshot of LoopData each time. SetDataHandler is
            // set again before the cells are redrawn.
            _scrollView.PrepareData(_pageData.LoopData.ToArray());
            _scrollView.SetDataHandler(DataHandler);
            // When totalRefresh is false, RefreshCells redraws the existing cells in place. When
            // it is true, RefillCells rebuilds them.
            if (totalRefresh == false) {
                _scrollView.RefreshCells();
            }
            else {
                _scrollView.RefillCells();
            }
            // Scrolling is enabled only for 4 or more entries. For example, 3 tasks give a fixed
            // list.
            _scrollView.vertical = (allData.Length >= 4);
        }

        /// <summary>
        /// Updates only the top description, which is the time-dependent part of RefreshUI, once
        /// per second from OnUpdate.
        /// </summary>
        private void RefreshTimeLabel() {
            _topDescribeLabel.text = LocalizationHelper.FormatString("Local_CS_JG_210",
                UIUtil.FormatSecDisplay((int)HUSingleton<ScheduleManager>.Instance.Secs2NextReset),
                _pageData.DailyFreeAddTo);
        }

        /// <summary>
        /// 数据处理委托
        /// </summary>
        /// <param name="trans"></param>
        /// <param name="data"></param>
        /// <param name="index"></param>
        private void DataHandler(Transform trans, LoopScrollBaseData[] data, int index) {
            // Every cell is bound through the single shared UIKingTaskItemPrefabUI instance. Its
            // content is reloaded for this cell's transform, then its buttons get the full array
            // and index, then its data is filled.
            UIKingTaskItemPrefabUI.Instance.ReloadContent(trans);
            UIKingTaskItemPrefabUI.Instance.InitButtonEvents(data, index);
            UIKingTaskItemPrefabUI.Instance.Refresh(data[index]);
        }


        /// <summary>
        /// 实现界面的Update，处理每个条目的剩余时间变化
        /// </summary>
        public override void OnUpdate() {
            // OnUpdate can run before Open has set any page data.
            if (_pageData == null) {
                return;
            }

            // Elapsed time accumulates until it reaches 1 second. Each tick then decrements every
            // Doing task whose RemainSec is above 1.
            timeCount += Time.deltaTime;
            if (timeCount >= 1.0f) {
                foreach (KingTaskData task in _pageData.AllKingTaskList) {
                    if (task.TaskStatus == KingTaskStatus.Doing) {
                        if (task.RemainSec > 1) {
                            task.RemainSec--;
                        }
                        // A task that reaches 1 is treated as done. For example, RemainSec 2
                        // becomes 1 and then immediately 0, and a data request is sent. The return
                        // skips the counter reset, so the next frame runs the tick again.
                        if (task.RemainSec <= 1 && task.RemainSec > 0) {
                            task.RemainSec = 0;
                            CS2GSHandler.ReqGetKingTaskData();
                            return;
                        }
                    }
                }

                // The counter resets to 0, which drops any fraction over 1 second. The cells are
                // then redrawn with only their time text.
                RefreshTimeLabel();
                timeCount = 0f;
                _scrollView.RefreshCells(UIKingTaskItemPrefabUI.Instance.RefreshTimeText);
            }
        }

        private void HandleNewLogic2UIMessage(object sender, MMMessageEventArgs e) {
            switch (e.MsgId) {
                case 9:
                    // On the NewLogic2UI channel, message 9 makes the dot mirror
                    // NewLogicManager.NewKingTask instead of the Finished check.
                    _kingtaskNewDot.SetNewDot(HUSingleton<NewLogicManager>.Instance.NewKingTask);
                    break;
            }
        }

        /// <summary>
        /// 处理来着游戏逻辑的消息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="eventArgs"></param>
        private void HandleLogic2UIMessage(object sender, MMMessageEventArgs eventArgs) {
            switch (eventArgs.MsgId) {
                case 58:
                    // 在窗口打开的时候（比如屏幕分辨率变化）刷新一下，用最新的数据生成布局
                    var tempIsInWaitingPanel = _pageData.isInWaitingPanel;
                    // The replacement data comes from the blackboard key "KingTaskWindowData", so
                    // its other fields, including source, replace the old ones.
                    _pageData = GS2CSHandler.BlackBoard.GetInfo<KingTaskWindowData>("KingTaskWindowData");
                    _pageData.isInWaitingPanel = tempIsInWaitingPanel;
                    RefreshWindowUI();
                    break;
                //切换任务的锁定状态
                case 60:
                    // The updated task arrives under "RefreshAKingTask". The old entry is then
                    // matched by TaskID in both the task list and the loop data.
                    var oldData = GS2CSHandler.BlackBoard.GetInfo<KingTaskData>("RefreshAKingTask");
                    var oldTaskData = _pageData.AllKingTaskList.Find(t => t.TaskID == oldData.TaskID);//获取之前的数据
                    var loopTaskData = _pageData.LoopData.Find(t => t.TaskData.TaskID == oldData.TaskID); //获取Loop的数据
                    if (loopTaskData.TaskData.TaskStatus == KingTaskStatus.Waiting) {
                        //如果是正在等待时，设置任务为锁定
                        loopTaskData.TaskData.TaskStatus = KingTaskStatus.Locked;
                    }
                    else if (loopTaskData.TaskData.TaskStatus == KingTaskStatus.Locked) {
                        loopTaskData.TaskData.TaskStatus = KingTaskStatus.Waiting; //如果是锁定时，设置任务为正在等待
                    }

                    _pageData.AllKingTaskList.Remove(oldTaskData); //移除旧的
                    // The new object is appended at the end. Its position does not matter because
                    // RefreshScroll sorts a filtered copy.
                    _pageData.AllKingTaskList.Add(oldData);
                    RefreshUI();
                    RefreshScroll(false);
                    break;
                //花费令牌重新生成了任务
                case 59:
                    // Message 59 swaps the entry with the same TaskID for the new one from the
                    // blackboard, then does a full refill.
                    var task = GS2CSHandler.BlackBoard.GetInfo<KingTaskData>("RefreshAKingTask");
                    KingTaskData oldKingTask = _pageData.AllKingTaskList.Find(t => t.TaskID == task.TaskID);//获取之前的数据
                    _pageData.AllKingTaskList.Remove(oldKingTask); //移除旧的
                    _pageData.AllKingTaskList.Add(task); //添加新的任务信息
                    RefreshWindowUI();
                    break;
                //刷新悬赏任务的花费
                case 61:
                    // The value defaults to 0 when the key is absent. Only the cost label changes,
                    // and the list is not rebuilt.
                    var addDiamondTimes = GS2CSHandler.BlackBoard.GetInfo<int>("RefreshKingTaskRefreshCost", 0);
                    _pageData.RefreshCostDiamond = addDiamondTimes;
                    _refreshTimeLabel.text = _pageData.RefreshCostDiamond.ToString();
                    break;
                //刷新了任务列表
                case 62:
                    // Message 62 replaces the whole task list and the refresh cost.
                    // RefreshScroll(false) redraws the existing cells rather than refilling.
                    _pageData.AllKingTaskList =
                        GS2CSHandler.BlackBoard.GetInfo<List<KingTaskData>>("refreshKingTaskList");
                    _pageData.RefreshCostDiamond =
                        GS2CSHandler.BlackBoard.GetInt("newKingTaskRefreshCost");
                    RefreshUI();
                    RefreshScroll(false);
                    break;
                //完成了一个赏金任务
                case 63:
                    var finishedTaskID = GS2CSHandler.BlackBoard.GetInt("RecieveAKingTask");
                    var finishedTaskData =
                        _pageData.AllKingTaskList.Find(t => t.TaskID == finishedTaskID);

                    //弹出奖励界面
                    var reward = finishedTaskData.Reward;
                    var param = new MessageBoxPopupData();
                    param.MessageType = MessageBoxType.青灰获取物品弹窗;
                    param.RewardList.Add(reward);
                    DQWindowManager.Instance.OpenWindow<UIMessageBoxPopup>(param);

                    _pageData.AllKingTaskList.Remove(finishedTaskData);
                    RefreshUI();
                    RefreshScroll(false);

                    // The rate prompt opens only if rating requests are not disabled, the package
                    // id has bit 256 set, and the task has at least 7 stars. For example, Star 7
                    // qualifies and Star 6 does not.
                    if (User.Me.LocalConfig.DisableReqRating == false &&
                        ExtensionUtility.ContainsBit(GameConfig.VersionConfig.PackageId, 256) &&
                        finishedTaskData.Star >= 7)
                    {
                        DQWindowManager.Instance.OpenWindow<global::UIReqRatePopup>();
                    }
                    break;
                case 48:
                    // Message 48 refreshes only the ticket count label from
                    // User.Me.KingTaskTicket.
                    _ticketNumLabel.text = User.Me.KingTaskTicket.ToString();
                    break;
            }
        }
    }

    /// <summary>
    /// Page state shared by the window and its handlers. source picks the back-button target.
    /// LoopData is rebuilt on every RefreshScroll. isInWaitingPanel defaults to true, so the window
    /// opens on the waiting tab.
    /// </summary>
    public class KingTaskWindowData : UIBaseData {
        public int RefreshCostDiamond;
        public int DailyFreeAddTo;
        public SourcePageEnum source = SourcePageEnum.城堡;
        public List<KingTaskData> AllKingTaskList = new List<KingTaskData>();
        public List<UIKingTaskLoopData> LoopData = new List<UIKingTaskLoopData>();
        public bool isInWaitingPanel = true;
    }
}
