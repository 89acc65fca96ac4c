/*
 * Drives one activity panel. RefreshUI looks up the widgets on first use, fills the banner from a
 * UIListActivityData, picks the cell prefab by module type and rebuilds the task list. The public
 * Refresh* methods later patch single entries in that same taskLoopData list and redraw the
 * LoopVerticalScrollRect. Every public method reads the _activityData stored by RefreshUI, so
 * RefreshUI must run first. Cells are drawn by DataHandler through the shared
 * UIActivityTaskItem.Instance, and the remaining time is either sent on as a SET_ACTIVITY_TIME
 * event or shown at once through RefreshTimeUI.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using MMLib.UI;
using DG.Tweening;
using MMLib;
using Object = UnityEngine.Object;

namespace BELVOLOR
{
    public class UIListActivity : DecorateMono
    {
        private Image _activityBanner;
        private Image _title;
        private StyleText _des;
        private Text _timeRemain;
        private Text _timeLabel;
        private TimeCountDownEntity _countDown;
        private GameObject _coinRemainPanel;
        private Image _coinIcon;
        private Text _coinRemain;
        private LoopVerticalScrollRect _taskScrollRect;
        private GameObject _heroShow;
        private Image _heroIcon;
        /// <summary>
        /// Set once Init has run, so later RefreshUI calls reuse the widget lookups instead of
        /// searching the hierarchy again.
        /// </summary>
        private bool _isInit;
        /// <summary>
        /// Stored by RefreshUI; the Refresh* methods change the entries of its taskLoopData in
        /// place, so the caller's data object is mutated too.
        /// </summary>
        private UIListActivityData _activityData;

        /// <summary>
        /// Cell prefab paths chosen by RefreshUI; they are only assigned in LoadContent and stay
        /// null until Init runs.
        /// </summary>
        private string _normalTaskPath;
        private string _timedBagPurchaseItemPath;

        void Init()
        {
            LoadContent();
            _isInit = true;
        }

        /// <summary>
        /// All widgets except the task list sit under activityBanner, and the paths are relative to
        /// this component's transform.
        /// </summary>
        void LoadContent()
        {
            _activityBanner = UIUtil.FindComponent<Image>(transform, "activityBanner");
            _title = UIUtil.FindComponent<Image>(transform, "activityBanner/title");
            _des = UIUtil.FindComponent<StyleText>(transform, "activityBanner/Des");
            _timeRemain = UIUtil.FindComponent<Text>(transform, "activityBanner/TimeRemain");
            _timeLabel = UIUtil.FindComponent<Text>(transform, "activityBanner/TimeLabel");
            _coinRemainPanel = UIUtil.FindComponent<Transform>(transform, "activityBanner/CoinRemain").gameObject;
            _coinIcon = UIUtil.FindComponent<Image>(transform, "activityBanner/CoinRemain/bg/icon");
            _coinRemain = UIUtil.FindComponent<Text>(transform, "activityBanner/CoinRemain/bg/value");
            _heroShow = UIUtil.FindComponent<Transform>(transform, "activityBanner/showHero").gameObject;
            _heroIcon = UIUtil.FindComponent<Image>(transform, "activityBanner/showHero/icon");
            _taskScrollRect = UIUtil.FindComponent<LoopVerticalScrollRect>(transform, "taskScrollRect");
            _normalTaskPath = "Assets/Contents/Prefab/UIWindowPrefab/ActivityPopup/activityTaskItem.prefab";
            _timedBagPurchaseItemPath = "Assets/Contents/Prefab/UIWindowPrefab/ActivityPopup/timedBagPurchaseItem.prefab";
        }

        public void RefreshUI(UIListActivityData data)
        {
            // Lazy setup: the widget lookups happen only on the first call.
            if (!_isInit)
            {
                Init();
            }
            _activityData = data;
            _title.sprite = UIUtil.GetActivityTitleSprite(_activityData.iconId);
            _activityBanner.sprite = UIUtil.GetActivityBannerSprite(_activityData.iconId);
            _des.text = _activityData.activityDes;
            _des.FontColorStyle = UIUtil.GetActivityBannerDesColor(_activityData.iconId);
            _des.UpdateColor();
            _des.UpdateSize();
            // For ActivityModleType.新手礼包 the countdown comes from newcomerTimeRemain, and it
            // overwrites timeRemain on the shared data object before the test below.
            if (_activityData.moduleType == ActivityModleType.新手礼包)
            {
                _activityData.timeRemain = _activityData.newcomerTimeRemain;
            }
            // A positive time is sent out as an event that carries it. Zero or a negative value is
            // drawn directly, and RefreshTimeUI shows 0 when the stored value is negative.
            if (_activityData.timeRemain > 0)
            {
                HUSingleton<MMMessageSystem>.Instance.CastEvent(this, new UISetActivityTimeEventArgs((int)UIEventType.SET_ACTIVITY_TIME, _activityData.timeRemain));
            }
            else
            {
                RefreshTimeUI(_activityData.timeRemain);
            }
            // Only ActivityModleType.商店类型 shows the coin balance. The icon comes from showCoinType
            // and showCoinId, and RefreshStoreCoinLeft fills in the count.
            if (_activityData.moduleType == ActivityModleType.商店类型)
            {
                _coinRemainPanel.gameObject.SetActive(true);
                _coinIcon.sprite = UIUtil.GetCostCoinSprite(_activityData.showCoinType, _activityData.showCoinId);
                RefreshStoreCoinLeft();
            }
            else
            {
                _coinRemainPanel.gameObject.SetActive(false);
            }
            // The four gift-bag module types use the purchase cell prefab and all other types use
            // the task cell, with a pool of 10 either way. The prefab source has to be set before
            // CreateTasks refills the cells.
            if (_activityData.moduleType == ActivityModleType.限时礼包 || _activityData.moduleType == ActivityModleType.每日补给包 || _activityData.moduleType == ActivityModleType.周补给包 || _activityData.moduleType == ActivityModleType.新手礼包)
            {
                _taskScrollRect.prefabSource = new LoopScrollPrefabSource
                {
                    prefabName = _timedBagPurchaseItemPath,
                    poolSize = 10
                };
            }
            else
            {
                _taskScrollRect.prefabSource = new LoopScrollPrefabSource
                {
                    prefabName = _normalTaskPath,
                    poolSize = 10
                };
            }
            // The hero is hidden first so that a panel reused for another activity does not keep
            // the previous hero. It is shown again only when the config maps iconId to
            // ActivityType.特定英雄升星.
            ShowHero(false);
            if (HUSingleton<CommonConfig>.Instance.GetActiviyTypeById(_activityData.iconId) == ActivityType.特定英雄升星)
            {
                ShowHero(true, _activityData.showHeroId);
            }
            CreateTasks();
        }

        /// <summary>
        /// heroBaseId keeps its default of -1 only on the hide path; when isShow is true, the
        /// template for the given id supplies the icon sprite.
        /// </summary>
        void ShowHero(bool isShow, int heroBaseId = -1)
        {
            if (isShow)
            {
                _heroShow.SetActive(true);
                HeroInfoTemplate heroInfo = HUSingleton<HeroManager>.Instance.GetTemplateHeroInfo(heroBaseId);
                _heroIcon.sprite = MMSingleton<UISpriteManager>.Instance.GetSpriteByPath(heroInfo.IconPath);
            }
            else
            {
                _heroShow.SetActive(false);
            }
        }

        /// <summary>
        /// Writes the balance of the currency picked by showCoinType: the item count for
        /// showCoinId, gold, or diamonds. Any other type leaves the previous text in place.
        /// </summary>
        void RefreshStoreCoinLeft()
        {
            if (_activityData.showCoinType == (int)CostType.道具)
            {
                _coinRemain.text = User.Me.GetItemNum(_activityData.showCoinId).ToString();
            }
            else if (_activityData.showCoinType == (int)CostType.金币)
            {
                _coinRemain.text = User.Me.Gold.ToString();
            }
            else if (_activityData.showCoinType == (int)CostType.钻石)
            {
                _coinRemain.text = User.Me.Diamond.ToString();
            }
        }

        /// <summary>
        /// Rebuilds taskLoopData from taskList on every call, so any per-entry edits made earlier
        /// by the Refresh* methods are discarded.
        /// </summary>
        void CreateTasks()
        {
            _taskScrollRect.ClearCells();
            _activityData.taskLoopData.Clear();
            // Store lists keep their given order. All other lists are sorted in place with
            // ActivityTaskComparer, which reorders taskList itself.
            if (_activityData.moduleType != ActivityModleType.商店类型)
            {
                _activityData.taskList.Sort(new ActivityTaskComparer());
            }
            for (int i = 0; i < _activityData.taskList.Count; i++)
            {
                // Each task is stamped with this activity's module type and id. For non-repeatable
                // activities the limit text is cleared.
                _activityData.taskList[i].moduleType = _activityData.moduleType;
                _activityData.taskList[i].activityId = _activityData.activityId;
                if (!_activityData.isRepeatTask)
                {
                    _activityData.taskList[i].limit = "";
                }
                _activityData.taskLoopData.Add(new UIActivityTaskLoopData(_activityData.taskList[i]));
            }
            _taskScrollRect.PrepareData(_activityData.taskLoopData.ToArray());
            _taskScrollRect.SetDataHandler(DataHandler);
            _taskScrollRect.RefillCells();
            // Scrolling is turned on only when there are more entries than visible rows: 4 for
            // task cells and 3 for gift-bag cells. For example, 4 gift bags scroll but 4 tasks do
            // not.
            var row = 4;
            if (_activityData.moduleType == ActivityModleType.限时礼包 || _activityData.moduleType == ActivityModleType.每日补给包 || _activityData.moduleType == ActivityModleType.周补给包 || _activityData.moduleType == ActivityModleType.新手礼包)
            {
                row = 3;
            }
            _taskScrollRect.vertical = _activityData.taskLoopData.Count > row;
        }

        /// <summary>
        /// Calls the shared static UIActivityTaskItem.Instance in the order reload, button events,
        /// refresh for the cell at index, so one object serves every pooled cell.
        /// </summary>
        private void DataHandler(Transform trans, LoopScrollBaseData[] data, int index)
        {
            UIActivityTaskItem.Instance.ReloadContent(trans);
            UIActivityTaskItem.Instance.InitButtonEvents(data, index);
            UIActivityTaskItem.Instance.Refresh(data[index]);
        }

        /// <summary>
        /// Updates the first entry whose taskId and index match taskId and taskDetailId, then
        /// redraws the list. It returns 1 by default, or the entry's canGetNum when the activity is
        /// repeatable and that count is positive.
        /// </summary>
        public int RefreshTaskScrollRect(int taskId, int taskDetailId, string progress = "", int status = (int)TaskStatus.collected)
        {
            int canGetNum = 1;
            for (int i = 0; i < _activityData.taskLoopData.Count; i++)
            {
                UIActivityTaskLoopData taskLoopData = _activityData.taskLoopData[i];
                if (taskLoopData.taskInfo.taskId == taskId && taskLoopData.taskInfo.index == taskDetailId)
                {
                    if (_activityData.isRepeatTask && taskLoopData.taskInfo.canGetNum > 0)
                    {
                        canGetNum = taskLoopData.taskInfo.canGetNum;
                    }
                    // A status of notCanCollect is stored as collected.
                    if (status == (int)TaskStatus.notCanCollect) {
                        status = (int)TaskStatus.collected;
                    }
                    _activityData.taskLoopData[i].taskInfo.taskStatus = (TaskStatus)status;
                    // An empty progress leaves both progress and limit unchanged. Otherwise,
                    // repeatable activities show the progress as the limit, and all others get an
                    // empty limit.
                    if (progress != "")
                    {
                        _activityData.taskLoopData[i].taskInfo.taskProgress = progress;
                        if (_activityData.isRepeatTask)
                        {
                            _activityData.taskLoopData[i].taskInfo.limit = progress;
                        }
                        else
                        {
                            _activityData.taskLoopData[i].taskInfo.limit = "";
                        }
                    }
                    break;
                }
            }
            // The cells are refilled even when no entry matched.
            _taskScrollRect.RefillCells();
            return canGetNum;
        }

        /// <summary>
        /// Replaces the first entry with this taskId by data and returns a change count. It adds 1
        /// if the old entry's price was 0 or less, then subtracts 1 if the new price is 0 or less
        /// and the new status is not collected, so the result is -1, 0 or 1. For example, old price
        /// 0 and new price 0 with status collected gives 1.
        /// </summary>
        public int RefreshGiftBagScrollRect(int taskId, UIActivityTaskData data)
        {
            int purchasedNum = 0;
            for (int i = 0; i < _activityData.taskLoopData.Count; i++)
            {
                UIActivityTaskLoopData taskLoopData = _activityData.taskLoopData[i];
                if (taskLoopData.taskInfo.taskId == taskId)
                {
                    if (taskLoopData.taskInfo.price <= 0)
                    {
                        purchasedNum++;
                    }
                    if (data.price <= 0 && data.taskStatus != TaskStatus.collected) {
                        purchasedNum--;                
                    }
                    _activityData.taskLoopData[i].taskInfo = data;
                    // data is now the stored taskInfo, so for repeatable activities its own limit
                    // is overwritten with its taskProgress.
                    if (_activityData.isRepeatTask)
                    {
                        _activityData.taskLoopData[i].taskInfo.limit = data.taskProgress;
                    }
                    break;
                }
            }
            _taskScrollRect.RefillCells();
            return purchasedNum;
        }

        /// <summary>
        /// Updates the coin balance first, then looks for the entry whose index equals the
        /// commodity id stored on GS2CSHandler.BlackBoard under ActivityCommodityId.
        /// </summary>
        public void RefreshStoreTaskScrollRect(int taskId, int taskDetailId, UIActivityTaskData task = null)
        {
            RefreshStoreCoinLeft();
            int index = GS2CSHandler.BlackBoard.GetInt("ActivityCommodityId");
            for (int i = 0; i < _activityData.taskLoopData.Count; i++)
            {
                if (_activityData.taskLoopData[i].taskInfo.index == index)
                {
                    // task is dereferenced here, so it must be passed whenever an entry matches. A
                    // limit of "0" removes the entry; otherwise task replaces it after taking the
                    // matched index and this activity's id.
                    if (task.limit == "0")
                    {
                        _activityData.taskLoopData.RemoveAt(i);
                    }
                    else
                    {
                        task.index = index;
                        task.activityId = _activityData.activityId;
                        _activityData.taskLoopData[i] = new UIActivityTaskLoopData(task);
                    }
                    // The array is prepared again because removing an entry changes its length,
                    // and the handler is set again before the cells are redrawn.
                    _taskScrollRect.PrepareData(_activityData.taskLoopData.ToArray());
                    _taskScrollRect.SetDataHandler(DataHandler);
                    _taskScrollRect.RefreshCells();
                    break;
                }
            }
        }

        /// <summary>
        /// Marks the entry whose taskId is date - 1 as collected and gives every other entry the
        /// progress "date/(taskId+1)". For example, with date 3, taskId 2 becomes collected and
        /// taskId 4 shows "3/5".
        /// </summary>
        public void RefreshSignScrollRect(int date)
        {
            for (int i = 0; i < _activityData.taskLoopData.Count; i++)
            {
                if (_activityData.taskLoopData[i].taskInfo.taskId == date - 1)
                {
                    _activityData.taskLoopData[i].taskInfo.taskStatus = TaskStatus.collected;
                }
                else
                {
                    string taskProgress = string.Format("{0}/{1}", date, _activityData.taskLoopData[i].taskInfo.taskId + 1);
                    _activityData.taskLoopData[i].taskInfo.taskProgress = taskProgress;
                }
            }
            _taskScrollRect.PrepareData(_activityData.taskLoopData.ToArray());
            _taskScrollRect.SetDataHandler(DataHandler);
            _taskScrollRect.RefreshCells();
        }

        public void RefreshTimeUI(int timeLeft)
        {
            // The stored timeRemain is tested, not timeLeft. When it is negative the label shows 0
            // and the method stops, whatever timeLeft is.
            if (_activityData.timeRemain < 0)
            {
                _timeRemain.text = UIUtil.GetActivityDayTimeFormat(0);
                return;
            }
            _timeRemain.text = UIUtil.GetActivityDayTimeFormat(timeLeft);
            // A time of exactly zero logs a message and casts CLOSESELFWINDOW with "UI2UI" as its
            // argument.
            if (timeLeft == 0)
            {
                MMLogger.Log("该活动结束");
                HUSingleton<MMMessageSystem>.Instance.CastEvent((int)UIEventType.CLOSESELFWINDOW, "UI2UI");
            }
        }
    }
}
