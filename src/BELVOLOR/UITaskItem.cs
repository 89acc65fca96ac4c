/*
 * Defines the task view model and the list row that shows one daily or achievement task in a loop
 * scroll. ReloadContent caches the row's child widgets, Refresh fills them from a TaskInfo, and
 * InitButtonEvents wires the collect and go buttons to the task at a given index. A taskActivity
 * of zero marks an achievement task, which changes both the row layout and which reward request is
 * sent. The go button checks the module's unlock stage, sends the matching page request or opens
 * the hero window, and closes the task popup.
 */
using MMLib;
using MMLib.UI;
using UnityEngine;
using UnityEngine.UI;

namespace BELVOLOR
{
    /// <summary>
    /// taskProgress is already display text. taskActivity is the activity points a daily task
    /// grants, and UITaskItem treats zero as an achievement.
    /// </summary>
    public class TaskInfo
    {
        public CommonReward reward;
        public int taskId;
        public string taskTitle;
        public string taskDes;
        public int taskActivity;
        public string taskProgress;
        public TaskStatus taskStatus;
        public ModuleUnlockType taskGotoType;
    }
    
    public class UITaskItemLoopData : LoopScrollBaseData
    {
        public TaskInfo taskInfo;
        
        public UITaskItemLoopData(TaskInfo myTaskInfo)
        {
            taskInfo = myTaskInfo;
        }

        public override float GetSize()
        {
            // Every task row uses the same fixed height in the loop scroll.
            return 143.3f;
        }
    }

    public class UITaskItem : LoopMonoBase
    {
        public override void InitButtonEvents(LoopScrollBaseData[] data, int index)
        {
            // Both lambdas capture this TaskInfo, so the buttons keep acting on this task until
            // InitButtonEvents runs again.
            var taskData = (data[index] as UITaskItemLoopData).taskInfo;
            UIEventListener.Get(_collectBtn.gameObject).OnClick = (a, b) =>
            {
                // Zero activity is the achievement marker, the same test Refresh uses.
                if (taskData.taskActivity == 0)
                {
                    CS2GSHandler.ReqGetAchievementTaskReward(taskData.taskId);
                }
                else
                {
                    CS2GSHandler.ReqGetDailyTaskReward(taskData.taskId);
                }
            };

            UIEventListener.Get(_goBtn.gameObject).OnClick = (a, b) =>
            {
                GotoPage(taskData.taskGotoType);
            };
        }

        public override void ReloadContent(Transform trans)
        {
            _rewardItem = UIUtil.SetComponent<CommonRewardItemUI>(trans, "reward");
            _taskTitle = UIUtil.FindComponent<Text>(trans, "taskTitle");
            _taskDes = UIUtil.FindComponent<Text>(trans, "taskDes");
            _taskActivityValue = UIUtil.FindComponent<Text>(trans, "taskActivity");
            // collectButton and completeIcon are kept as GameObjects because they are only shown
            // or hidden. goButton is kept as an Image so that its raycastTarget can be switched.
            _collectBtn = UIUtil.FindComponent<Transform>(trans, "collectButton").gameObject;
            _goBtn = UIUtil.FindComponent<Image>(trans, "goButton");
            _goLabel = UIUtil.FindComponent<Text>(trans, "goButton/Text");
            _goPregress = UIUtil.FindComponent<Text>(trans, "goButton/progress/value");
            _completeBtn = UIUtil.FindComponent<Transform>(trans, "completeIcon").gameObject;
        }
        
        public override void Refresh(LoopScrollBaseData data)
        {
            var taskInfo = (data as UITaskItemLoopData).taskInfo;

            // Achievement layout: the description moves into the title slot and the title sits at
            // y 30. The activity value is hidden, and the go button stops receiving clicks.
            if (taskInfo.taskActivity == 0)
            {
                _taskDes.text = "";
                _taskTitle.text = taskInfo.taskDes;
                var titlePos = _taskTitle.rectTransform.localPosition;
                _taskTitle.rectTransform.localPosition = new Vector3(titlePos.x, 30, titlePos.y);
                _taskActivityValue.gameObject.SetActive(false);

                _goLabel.text = LocalizationHelper.FormatString("Local_CS_ZYY_26");
                _goBtn.raycastTarget = false;
            }
            else
            {
                // Daily layout: the title is localized from its key here, while taskDes was
                // already formatted when the TaskInfo was built. The title sits at y 40.
                _taskTitle.text = LocalizationHelper.FormatString(taskInfo.taskTitle);
                var titlePos = _taskTitle.rectTransform.localPosition;
                _taskTitle.rectTransform.localPosition = new Vector3(titlePos.x, 40, titlePos.y);
                _taskDes.text = taskInfo.taskDes;
                _taskActivityValue.gameObject.SetActive(true);

                _goLabel.text = LocalizationHelper.FormatString("Local_CS_ZYY_27");
                _goBtn.raycastTarget = true;
                _taskActivityValue.text = LocalizationHelper.FormatString("Local_CS_ZYY_4", taskInfo.taskActivity);
            }

            var reward = taskInfo.reward;
            // A null reward leaves the reward widget showing whatever it showed before.
            if (reward != null)
            {
                _rewardItem.RefreshUI(reward);
            }

            SetTaskStatus(taskInfo.taskStatus, taskInfo.taskProgress);
        }

        private void GotoPage(ModuleUnlockType type)
        {
            var userLevel = User.Me.Level;
            var startType = User.Me.CurStageId;
            
            // Unlocking depends only on the current stage id. For example, stage 12 against a
            // configured unlock stage of 10 opens the page, while stage 9 shows the locked
            // message.
            var bUnLocked = ( 
                startType >=  MMLib.HUSingleton<CommonConfig>.Instance.GetUnlockStageByModuleId(type));
            if (bUnLocked)
            {
                // The task page is recorded on the blackboard as the source before any request is
                // sent.
                GS2CSHandler.BlackBoard.WriteInt("StoreSourceID", (int)SourcePageEnum.任务);
                switch (type)
                {
                    case ModuleUnlockType.召唤:
                        GS2CSHandler.BlackBoard.WriteInfo("TargetSummonActivityType", SummonActivityType.NormalSummon); 
                        CS2GSHandler.ReqSummonPageData();
                        break;
                    case ModuleUnlockType.酒馆:
                        CS2GSHandler.ReqPubData();
                        break;
                    case ModuleUnlockType.国王悬赏:
                        CS2GSHandler.ReqGetKingTaskData();
                        break;
                    case ModuleUnlockType.商店:
                        CS2GSHandler.ReqStoreData();
                        break;
                    case ModuleUnlockType.竞技场:
                        CS2GSHandler.ReqGetArenaMainPageData();
                        break;
                    case ModuleUnlockType.副本:
                        CS2GSHandler.ReqInstancePageData();
                        break;
                    case ModuleUnlockType.好友:
                        CS2GSHandler.ReqGetFriendListPageData();
                        break;
                    case ModuleUnlockType.许愿池:
                        CS2GSHandler.ReqGetWishPoolData(WishPoolType.Normal);
                        break;
                    case ModuleUnlockType.冒险:
                        CS2GSHandler.ReqAdventureMainData();
                        break;
                    // Sorts the player's heroes with the shared reverse comparer and opens the
                    // detail window on the first hero, on the 练度 page. This needs at least one
                    // hero, or indexing [0] throws.
                    case ModuleUnlockType.英雄详细界面:
                        var data = new UIHeroDetailWindowData();
                        data.MyAllHero = User.Me.GetHeroes();
                        data.MyAllHero.Sort(HeroResolveValueComparer.SharedReverseComparer);
                        var lastHeroInfo = data.MyAllHero[0];
                        data.DetailHeroInfo = lastHeroInfo;
                        data.PageId = (int)UIHeroDetailWindow.PageType.练度;
                        data.source = SourcePageEnum.任务;
                        DQWindowManager.Instance.OpenWindow<UIHeroDetailWindow>(data);
                        break;
                    case ModuleUnlockType.祭坛:
                        //客户端没有功能
                        break;
                    case ModuleUnlockType.试炼之塔:
                        //客户端没有功能
                        break;
                    case ModuleUnlockType.任务:
                        //客户端没有功能
                        break;
                }

                // Runs for every unlocked type, including those with no client action, so the
                // popup closes even when no page opens.
                DQWindowManager.Instance.CloseWindow<UITaskPopup>();
            }
            else
            {
                // A locked module only shows a short message and leaves the popup open.
                UIUtil.ShowShortMessage(LocalizationHelper.FormatString("Local_CS_ZYY_32"));
            } 
        }
        
        private void SetTaskStatus(TaskStatus status, string taskProgress)
        {
            // All three controls are hidden first, so exactly one shows for a known status and
            // none shows for any other value.
            _collectBtn.SetActive(false);
            _goBtn.gameObject.SetActive(false);
            _completeBtn.SetActive(false);
            
            switch (status)
            {
                case TaskStatus.unFinished:
                    // The progress text lives on the go button, so it is only set for unfinished
                    // tasks.
                    _goPregress.text = taskProgress;
                    _goBtn.gameObject.SetActive(true);
                    break;
                case TaskStatus.completed:
                    _collectBtn.SetActive(true);
                    break;
                case TaskStatus.collected:
                    _completeBtn.SetActive(true);
                    break;
            }
        }
        

        public static UITaskItem Instance = new UITaskItem();
        
        private CommonRewardItemUI _rewardItem;
        private Text _taskTitle;
        private Text _taskDes;
        private Text _taskActivityValue;
        private GameObject _collectBtn;
        private Image _goBtn;
        private Text _goLabel;
        private Text _goPregress;
        private GameObject _completeBtn;
    }
}
