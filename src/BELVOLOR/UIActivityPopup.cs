/*
 * Shows a popup of activity tabs, and each tab draws its page through one of fourteen content
 * panels chosen by the tab's modleType. Open takes the window data, picks the starting tab, builds
 * the tab cells and calls RefreshUI. Selecting a tab either draws a panel from data already held
 * in _winData or sends a server request through ReqToGS. The replies arrive as Logic2UI messages,
 * whose handlers read results from the GS2CSHandler blackboard, store them in _winData and call
 * ChangePage to redraw. _selectedTabIndex and _selectedData track the current tab and must move
 * together, because RefreshTabs and the handlers index tabItemLoopData by the index and branch on
 * the data. OnUpdate counts the tab timers and a shared page timer down once a second.
 */
using System.Collections.Generic;
using DG.Tweening;
using MMLib;
using MMLib.UI;
using UnityEngine;
using UnityEngine.UI;

namespace BELVOLOR
{
    /// <summary>
    /// Registers the window with its prefab path and popup type through the attribute, so the
    /// window manager can open and close it by type.
    /// </summary>
    [UIWindow("ActivityPopup/ActivityPopup", UIWindowType.Popup, -600, false)]
    public class UIActivityPopup : UIBaseWindow
    {
        /// <summary>
        /// Close button object, looked up in LoadContent and bound in Init.
        /// </summary>
        private GameObject _closeBtn;
        /// <summary>
        /// Parent of all the activity content panels, found in LoadContent.
        /// </summary>
        private Transform _activityContent;
        /// <summary>
        /// The fourteen panel fields below are each shown or hidden by ChangePage, and only the
        /// panel for the selected tab's modleType is active after it runs.
        /// </summary>
        private UILoginRewardAcyivity _loginRewardActivity;
        private UISampleActivity _sampleActivity;
        private UIListActivity _listActivity;
        private UIKingdomPrivilegeActivity _kingdomActivity;
        private UISingleItemActivity _singleItemActivity;
        private UILevelGiftActivity _levelGiftActivity;
        private UIChargeReturnActivity _chargeReturnActivity;
        private UISummonActivity _summonActivity;
        private UIRankListActivity _rankListActivity;
        private UILifeCardActivityContent _liftCardActivity;
        private UIDiamondRound _diamondRollActivity;
        private UIFirstChargeRollActivity _firstChargeRollActivity;
        private UISingleChargeRollActivity _singleChargeRollActivity;
        private UICardActivity _cardActivity;
        
        /// <summary>
        /// Looping list that shows one cell per entry of _winData.tabItemLoopData, filled through
        /// DataHandler.
        /// </summary>
        private LoopVerticalScrollRect _tabScrollRect;
        /// <summary>
        /// Position of the selected tab in tabItemLoopData; RefreshTabs reads it as the previously
        /// selected slot, so it is updated only after the flags have been moved.
        /// </summary>
        private int _selectedTabIndex;
        /// <summary>
        /// The selected tab's data, kept in step with _selectedTabIndex; ChangeTab compares against
        /// it to tell a reselect from a switch.
        /// </summary>
        private UIActivityTabData _selectedData;
        /// <summary>
        /// Description text under the popup, cleared on each RefreshUI and filled only for the card
        /// activity popup type.
        /// </summary>
        private Text _popupShow;
        private GameObject _commonTitleShow;
        private Text _commonTitleText;

        /// <summary>
        /// Data passed to Open; it holds the tab lists and every panel's last page data, and
        /// OnUpdate does nothing while it is null.
        /// </summary>
        private UIActivityPopupData _winData;

        /// <summary>
        /// Seconds gathered toward the next tick of _activityTimeLeft; it only grows while that
        /// countdown is positive.
        /// </summary>
        private float timeCount;
        /// <summary>
        /// Seconds gathered toward the next tick of the per-tab remainSec countdowns.
        /// </summary>
        private float tabTimeCount;
        /// <summary>
        /// Shared page countdown in seconds, set by the SetActivityTime message and pushed to
        /// whichever timed panel is visible.
        /// </summary>
        private int _activityTimeLeft;

        private Image _titleImg;
        /// <summary>
        /// Binds the close button. _closeBtn must already have been found by LoadContent when this
        /// runs, or the listener lookup gets no object.
        /// </summary>
        protected override void Init()
        {
            base.Init();

            // The click closes this window through the window manager instead of hiding it
            // directly, so the manager's Close path, including the override below, runs.
            UIEventListener.Get(_closeBtn).OnClick = (go, arg) => { DQWindowManager.Instance.CloseWindow<UIActivityPopup>(); };
        }

        /// <summary>
        /// Resolves every child this window uses by path under its own transform. A path change in
        /// the prefab has to be mirrored here, and the panel paths must match the objects
        /// ChangePage toggles.
        /// </summary>
        protected override void LoadContent()
        {
            _closeBtn = transform.FindComponent<Transform>("bg/closeButton").gameObject;

            _titleImg = transform.FindComponent<Image>("bg/titlePanel/icon");
            _commonTitleShow = transform.FindComponent<Transform>("bg/titlePanel/commonTitleShow").gameObject;
            _commonTitleText = transform.FindComponent<Text>("bg/titlePanel/commonTitleShow/Text");
            _activityContent = transform.FindComponent<Transform>("bg/content/activityContent");
            _loginRewardActivity = transform.SetComponent<UILoginRewardAcyivity>("bg/content/activityContent/loginActivityContent");
            _sampleActivity = transform.SetComponent<UISampleActivity>("bg/content/activityContent/sampleActivityContent");
            _listActivity = transform.SetComponent<UIListActivity>("bg/content/activityContent/ListActivityContent");
            _kingdomActivity = transform.SetComponent<UIKingdomPrivilegeActivity>("bg/content/activityContent/KingdomPrivilegeContent");
            _singleItemActivity = transform.SetComponent<UISingleItemActivity>("bg/content/activityContent/SingleItemActivityContent");
            _levelGiftActivity = transform.SetComponent<UILevelGiftActivity>("bg/content/activityContent/levelGiftActivityContent");
            _chargeReturnActivity = transform.SetComponent<UIChargeReturnActivity>("bg/content/activityContent/chargeReturnActivityContent");
            _summonActivity = transform.SetComponent<UISummonActivity>("bg/content/activityContent/summonActivityContent");
            _rankListActivity = transform.SetComponent<UIRankListActivity>("bg/content/activityContent/RankActivityContent");
            _liftCardActivity = transform.SetComponent<UILifeCardActivityContent>("bg/content/activityContent/lifeCardActivityContent");
            _diamondRollActivity = transform.SetComponent<UIDiamondRound>("bg/content/activityContent/DiamondRollActivityContent");
            _firstChargeRollActivity = transform.SetComponent<UIFirstChargeRollActivity>("bg/content/activityContent/FirstChargeRollActivityContent");
            _singleChargeRollActivity = transform.SetComponent<UISingleChargeRollActivity>("bg/content/activityContent/DailyChargeRollActivityContent");
            _cardActivity = transform.SetComponent<UICardActivity>("bg/content/activityContent/simpleCardActivityContent");
            _tabScrollRect = transform.FindComponent<LoopVerticalScrollRect>("bg/content/tabScrollPanel");
            // Tab cells are made from this prefab through a pool of ten, so the list reuses cell
            // objects as it scrolls rather than making one per tab.
            _tabScrollRect.prefabSource = new LoopScrollPrefabSource()
            {
                prefabName = "Assets/Contents/Prefab/UIWindowPrefab/ActivityPopup/activityTab.prefab",
                poolSize = 10
            };
            _popupShow = transform.FindComponent<Text>("bg/popupDes");
        }

        /// <summary>
        /// Redraws the title, the description and the selected page for the current _winData and
        /// selection.
        /// </summary>
        private void RefreshUI()
        {
            _popupShow.text = "";
            if (_winData.popType == ActivityPopupType.CardActivity)
            {
                _popupShow.text = LocalizationHelper.FormatString("Local_CS_ZYY_133");
            }

            // Tabs with modleType 0 or 3 are drawn from data already in _winData without a server
            // request.
            if (_selectedData.modleType == 0 || _selectedData.modleType == 3)
            {
                ChangePage(_selectedData);
            }

            _titleImg.gameObject.SetActive(false);
            _commonTitleShow.SetActive(false);
            // These three popup types show the popup's name as a text title, and every other type
            // shows a sprite picked by popType; both are hidden first so only one remains visible.
            if (_winData.popType == ActivityPopupType.TimeLimitActivity ||
                _winData.popType == ActivityPopupType.LevelTaskActivity ||
                _winData.popType == ActivityPopupType.FestivalActivity)
            {
                _commonTitleShow.SetActive(true);
                _commonTitleText.text = _winData.activityPopupName;
            }
            else
            {
                _titleImg.gameObject.SetActive(true);
                _titleImg.sprite = UIUtil.GetActivityTitleSprite(_winData.popType);
            }

            // _selectedData is passed as itself, so ChangeTab takes its reselect branch with reGet
            // set: types 0 and 3 are drawn by ChangePage again, and all others go through ReqToGS.
            ChangeTab(_selectedData, _selectedTabIndex, true);
        }

        /// <summary>
        /// Rebuilds all tab cells from tabListShow. It clears the old loop data first, so calling
        /// it twice does not duplicate tabs.
        /// </summary>
        private void CreateTabs()
        {
            _tabScrollRect.ClearCells();
            _winData.tabItemLoopData.Clear();

            for (int i = 0; i < _winData.tabListShow.Count; i++)
            {
                // Marks only the tab at _selectedTabIndex as selected and takes it as
                // _selectedData, so the flags and the selection agree after a rebuild.
                if (_selectedTabIndex == i)
                {
                    _selectedData = _winData.tabListShow[i];
                    _winData.tabListShow[i].isSelected = true;
                }
                else
                {
                    _winData.tabListShow[i].isSelected = false;
                }

                _winData.tabItemLoopData.Add(new UIActivityTabLoopData(_winData.tabListShow[i]));
            }

            // The data must be prepared and the handler set before RefillCells, since the refill
            // draws each visible cell through DataHandler.
            _tabScrollRect.PrepareData(_winData.tabItemLoopData.ToArray());
            _tabScrollRect.SetDataHandler(DataHandler);
            _tabScrollRect.RefillCells();
            // Scrolling is on only when there are more than nine tabs: with 9 tabs it is off, and
            // with 10 it is on.
            _tabScrollRect.vertical = _winData.tabItemLoopData.Count > 9;
        }

        /// <summary>
        /// Removes the tab at index from tabItemLoopData and redraws the list; tabListShow is left
        /// unchanged. The caller sets _selectedTabIndex afterwards.
        /// </summary>
        private void RemoveTabs(int index, int showIndex)
        {
            _winData.tabItemLoopData.RemoveAt(index);
            _tabScrollRect.PrepareData(_winData.tabItemLoopData.ToArray());
            _tabScrollRect.SetDataHandler(DataHandler);
            _tabScrollRect.RefillCells();
        }

        /// <summary>
        /// Moves the selection flags and, when asked, lowers a tab's badge count, then redraws the
        /// visible cells.
        /// </summary>
        private void RefreshTabs(int index, bool refreshSignCount = false, int count = 1) // 刷新指定索引的数据
        {
            // Must run while _selectedTabIndex still holds the old tab, so that tab is cleared and
            // the new one is set. When index equals the current selection, no flag changes.
            if (_selectedTabIndex != index)
            {
                _winData.tabItemLoopData[_selectedTabIndex].tabData.isSelected = false;
                _winData.tabItemLoopData[index].tabData.isSelected = true; // 一个在上一个标签下，另一个是下去的那个标签的索引
            }

            // Subtracts count from the tab's signCount: a badge of 3 with count 1 becomes 2.
            // Callers that already set signCount directly pass count 0, so only the overall badge
            // state is recomputed.
            if (refreshSignCount)
            {
                _winData.tabItemLoopData[index].tabData.signCount -= count;
                CommonStateJudge();
            }

            _tabScrollRect.RefreshCells();
        }

        /// <summary>
        /// Works out whether any tab after the first has a positive signCount, giving status 1 or
        /// 0. When that differs from the blackboard value for this popup's type, it stores the new
        /// value and broadcasts the icon update for that type.
        /// </summary>
        private void CommonStateJudge()
        {
            var status = 0;
            // The loop starts at index 1, so the first tab's badge never counts toward the status.
            for (int i = 1; i < _winData.tabItemLoopData.Count; i++)
            {
                if (_winData.tabItemLoopData[i].tabData.signCount > 0)
                {
                    status = 1;
                    break;
                }
            }

            // Each branch checks popType, so only the key belonging to this popup is written. If
            // the stored value already equals status, nothing is sent; a popup type not listed
            // writes nothing.
            if (GS2CSHandler.BlackBoard.GetInt("ActivityState") != status && _winData.popType == ActivityPopupType.CommonActivity)
            {
                GS2CSHandler.BlackBoard.WriteInt("ActivityState", status);
                HUSingleton<MMMessageSystem>.Instance.CastEvent(UIMsgId.UpdateActivityIcon, "NewLogic2UI");
            }
            else if (GS2CSHandler.BlackBoard.GetInt("CardActivityStatus") != status && _winData.popType == ActivityPopupType.CardActivity)
            {
                GS2CSHandler.BlackBoard.WriteInt("CardActivityStatus", status);
                HUSingleton<MMMessageSystem>.Instance.CastEvent(UIMsgId.UpdateCardActivityIcon, "NewLogic2UI");
            }
            else if (GS2CSHandler.BlackBoard.GetInt("TimeLimitActivityStatus") != status && _winData.popType == ActivityPopupType.TimeLimitActivity)
            {
                GS2CSHandler.BlackBoard.WriteInt("TimeLimitActivityStatus", status);
                HUSingleton<MMMessageSystem>.Instance.CastEvent(UIMsgId.UpdateTimeLimitIcon, "NewLogic2UI");
            }
            else if (GS2CSHandler.BlackBoard.GetInt("FestivalActivityStatus") != status && _winData.popType == ActivityPopupType.FestivalActivity)
            {
                GS2CSHandler.BlackBoard.WriteInt("FestivalActivityStatus", status);
                HUSingleton<MMMessageSystem>.Instance.CastEvent(UIMsgId.UpdateFestivalIcon, "NewLogic2UI");
            }
        }

        /// <summary>
        /// Called by the scroll list for each cell it draws. UIActivityTab.Instance is pointed at
        /// the cell's transform each time, then bound and filled with the entry at index.
        /// </summary>
        private void DataHandler(Transform trans, LoopScrollBaseData[] data, int index) // Tab数据初始化
        {
            UIActivityTab.Instance.ReloadContent(trans);
            UIActivityTab.Instance.InitButtonEvents(data, index);
            UIActivityTab.Instance.Refresh(data[index]);
        }
        
        /// <summary>
        /// Switches to a tab, or reloads the current one when reGet is true. Picking the already
        /// selected tab with reGet false does nothing.
        /// </summary>
        private void ChangeTab(UIActivityTabData tab, int index, bool reGet = false)
        {
            if (_selectedData == tab)
            {
                if (reGet)
                {
                    if (_selectedData.modleType == 0 || _selectedData.modleType == 3)
                    {
                        ChangePage(_selectedData);
                    }
                    else
                    {
                        ReqToGS(_selectedData);
                    }
                }
            }
            else
            {
                // RefreshTabs runs before _selectedTabIndex changes, because it needs the old
                // index to clear that tab's selected flag.
                RefreshTabs(index); // 将已经选中的子类重置为false
                _selectedTabIndex = index;
                _selectedData = tab;
                var tabData = _winData.tabItemLoopData[_selectedTabIndex].tabData;
                // The new tab is drawn at once for types 0 and 3; any other type waits for the
                // server reply, whose handler calls ChangePage.
                if(_selectedData.modleType == 0 || _selectedData.modleType == 3)
                {
                    ChangePage(_selectedData);
                }
                else
                {
                    ReqToGS(_selectedData);
                }
            }
        }

        /// <summary>
        /// Sends the page request that matches the tab's modleType. The reply comes back later as a
        /// Logic2UI message, not as a return value.
        /// </summary>
        private void ReqToGS(UIActivityTabData tabData) // 发给GS
        {
            // In every call shown, tabData is _selectedData, so the cases that read
            // _selectedData.activityId send the same id as those that read tabData.
            switch (tabData.modleType)
            {
                case (int)ActivityModleType.连续登录活动:
                    CS2GSHandler.ReqGetSignPageData();
                    break;
                case (int)ActivityModleType.联盟礼盒_邮件活动:
                    CS2GSHandler.ReqActivityMailDetailData(tabData.activityId);
                    break;
                case (int)ActivityModleType.通用掉落活动:
                    CS2GSHandler.ReqActivityDropDetailData(tabData.activityId);
                    break;
                case (int)ActivityModleType.限时礼包:
                    CS2GSHandler.ReqActivityStoreDetailData(tabData.activityId);
                    break;
                case (int)ActivityModleType.通用任务活动:
                case (int)ActivityModleType.团队任务活动:
                case (int)ActivityModleType.成就逐日领取活动:
                    CS2GSHandler.ReqActivityTaskDetailData(tabData.activityId);
                    break;
                case (int)ActivityModleType.大月卡:
                    CS2GSHandler.ReqBigMonthPageData();
                    break;
                case (int)ActivityModleType.小月卡:
                    CS2GSHandler.ReqSmallMonthPageData();
                    break;
                case (int)ActivityModleType.周卡:
                    CS2GSHandler.ReqWeeklyMonthPageData();
                    break;
                case (int)ActivityModleType.通用基金活动:
                    CS2GSHandler.ReqFundPageData();
                    break;
                case (int)ActivityModleType.时间类限时超值礼包:
                    CS2GSHandler.ReqTimeDatailBagData(_selectedData.activityId);
                    break;
                case (int)ActivityModleType.王国特权:
                    CS2GSHandler.ReqKingdomPrivilegePageData();
                    break;
                case (int)ActivityModleType.银行系统:
                    CS2GSHandler.ReqBankPageData();
                    break;
                case (int)ActivityModleType.日充补给:
                    CS2GSHandler.ReqGetDailySupplyData(_selectedData.activityId);
                    break;
                case (int)ActivityModleType.周充补给:
                    CS2GSHandler.ReqGetWeeklySupplyData(_selectedData.activityId);
                    break;
                case (int)ActivityModleType.成长基金:
                    CS2GSHandler.ReqGetLevelSupplyData(_selectedData.activityId);
                    break;
                case (int)ActivityModleType.充值返利:
                    // This request passes fixed arguments and does not use the tab's activity id.
                    CS2GSHandler.ReqGetChargeReturnData(1, 1);
                    break;
                case (int)ActivityModleType.召唤活动:
                    CS2GSHandler.ReqGetSummonActivityData(tabData.activityId);
                    break;
                case (int)ActivityModleType.限时召唤活动:
                    CS2GSHandler.ReqGetSummonSpecificActivityData(tabData.activityId);
                    break;
                case (int)ActivityModleType.排行榜活动:
                    CS2GSHandler.ReqGetActivityRankListPageData(tabData.activityId);
                    break;
                case (int)ActivityModleType.全民战力活动:
                    CS2GSHandler.ReqGetWholePowerActivityPageData();
                    break;
                case (int)ActivityModleType.要塞特权:
                    CS2GSHandler_Activity.ReqFortressPrivilegePageData();
                    break;
                case (int)ActivityModleType.钻石轮盘:
                    CS2GSHandler_Activity.ReqGetDiamondRollPageData();
                    break;
                case (int)ActivityModleType.前N天首充钻石轮盘:
                    CS2GSHandler_Activity.ReqGetFirstChargeDiamondRollPageData();
                    break;
                case (int)ActivityModleType.每日充值钻石轮盘:
                    CS2GSHandler_Activity.ReqGetSingleChargeDiamondRollPageData();
                    break;
                case (int)ActivityModleType.累计王国特权:
                    CS2GSHandler_Activity.ReqCumulativeKingdomPrivilegePageData();
                    break;
                case (int)ActivityModleType.累计生命卡活动:
                    CS2GSHandler_Activity.ReqCumulativeLifeCardPageData();
                    break;
                case (int)ActivityModleType.极限战力卡:
                    CS2GSHandler_Activity.ReqExtremeCardData();
                    break;
                case (int)ActivityModleType.周签到福利活动:
                    CS2GSHandler_Activity.ReqGetWeeklySignActivityPageData();
                    break;
                case (int)ActivityModleType.新人野蛮人限时商店:
                    CS2GSHandler_Activity.ReqNewcomerTimeLimitPageData(_selectedData.activityId);
                    break;
                // A modleType not listed sends nothing and only logs the activity id and type, so
                // the page stays as it was.
                default:
                    MMLogger.Log("未找到该ModelType" + tabData.activityId + "  tabData.modleType  " + tabData.modleType);
                    break;
            }
        }

        /// <summary>
        /// Hides all fourteen content panels, then shows and fills the one panel that matches the
        /// tab's modleType from the page data last stored in _winData. A type not listed leaves
        /// every panel hidden.
        /// </summary>
        private void ChangePage(UIActivityTabData tabData) // 替换标签
        {
            _loginRewardActivity.gameObject.SetActive(false);
            _sampleActivity.gameObject.SetActive(false);
            _listActivity.gameObject.SetActive(false);
            _kingdomActivity.gameObject.SetActive(false);
            _singleItemActivity.gameObject.SetActive(false);
            _levelGiftActivity.gameObject.SetActive(false);
            _chargeReturnActivity.gameObject.SetActive(false);
            _summonActivity.gameObject.SetActive(false);
            _diamondRollActivity.gameObject.SetActive(false);
            _firstChargeRollActivity.gameObject.SetActive(false);
            _singleChargeRollActivity.gameObject.SetActive(false);
            _rankListActivity.gameObject.SetActive(false);
            _liftCardActivity.gameObject.SetActive(false);
            _cardActivity.gameObject.SetActive(false);
            switch (tabData.modleType)
            {
                case (int)ActivityModleType.连续登录活动:
                    _loginRewardActivity.gameObject.SetActive(true);
                    _loginRewardActivity.RefreshUI(_winData.loginActivityData);
                    break;
                case (int)ActivityModleType.通用基金活动:
                case (int)ActivityModleType.周卡:
                case (int)ActivityModleType.小月卡:
                case (int)ActivityModleType.大月卡:
                case (int)ActivityModleType.联盟礼盒_邮件活动:
                case (int)ActivityModleType.通用掉落活动:
                    // These six types share one panel, so the tab's activity id is written into
                    // the shared data before the refresh, telling the panel which activity to
                    // show.
                    _winData.sampleActivityData.activityId = tabData.activityId;
                    _sampleActivity.gameObject.SetActive(true);
                    _sampleActivity.RefreshUI(_winData.sampleActivityData);
                    // For the fund type, the badge count is taken from the blackboard's
                    // unReceivedFund value and the cells are redrawn to show it.
                    if (tabData.modleType == (int)ActivityModleType.通用基金活动)
                    {
                        tabData.signCount = GS2CSHandler.BlackBoard.GetInfo<int>("unReceivedFund", 0);
                        _tabScrollRect.RefreshCells();
                    }

                    break;
                case (int)ActivityModleType.要塞特权:
                    _liftCardActivity.gameObject.SetActive(true);
                    _liftCardActivity.RefreshUI(_winData.lifeCardActivityData);
                    break;
                case (int)ActivityModleType.累计生命卡活动:
                    _liftCardActivity.gameObject.SetActive(true);
                    _liftCardActivity.RefreshUI(_winData.lifeCardActivityData);
                    // The badge for this type comes from the blackboard and not from the tab data
                    // the server sent with the tab list.
                    tabData.signCount = GS2CSHandler.BlackBoard.GetInfo<int>("unReceivedCumulativeLifeCard", 0);
                    _tabScrollRect.RefreshCells();
                    break;
                case (int)ActivityModleType.周签到福利活动:
                case (int)ActivityModleType.限时礼包:
                case (int)ActivityModleType.日充补给:
                case (int)ActivityModleType.周充补给:
                case (int)ActivityModleType.新人野蛮人限时商店:
                case (int)ActivityModleType.团队任务活动:
                case (int)ActivityModleType.通用任务活动:
                case (int)ActivityModleType.成就逐日领取活动:
                case (int)ActivityModleType.时间类限时超值礼包:
                    _listActivity.gameObject.SetActive(true);
                    _listActivity.RefreshUI(_winData.listActivityData);
                    break;
                case (int)ActivityModleType.王国特权:
                    _kingdomActivity.gameObject.SetActive(true);
                    _kingdomActivity.RefreshUI(_winData.kingdomActivityData);
                    break;
                case (int)ActivityModleType.累计王国特权:
                    _kingdomActivity.gameObject.SetActive(true);
                    _kingdomActivity.RefreshUI(_winData.kingdomActivityData);
                    tabData.signCount = GS2CSHandler.BlackBoard.GetInfo<int>("unReceivedCumulativeKingdomCard", 0);
                    _tabScrollRect.RefreshCells();
                    break;
                case (int)ActivityModleType.每日优惠:
                case (int)ActivityModleType.银行系统:
                    // The data is created when missing, so this panel can be drawn before any
                    // server reply for it has arrived.
                    if (_winData.singleItemActivityData == null)
                    {
                        _winData.singleItemActivityData = new UISingleItemActivityData();
                    }

                    // Only the 每日优惠 type sets iconId; the 银行系统 type keeps whatever iconId the
                    // stored data already has.
                    if (tabData.modleType == (int)ActivityModleType.每日优惠)
                    {
                        _winData.singleItemActivityData.iconId = 3;
                    }

                    _singleItemActivity.gameObject.SetActive(true);
                    _singleItemActivity.RefreshUI(_winData.singleItemActivityData);
                    break;
                case (int)ActivityModleType.成长基金:
                    _levelGiftActivity.gameObject.SetActive(true);
                    // The tab's activity id is written into the level gift data before the
                    // refresh, as for the shared sample panel.
                    _winData.levelGiftActivityData.activityId = tabData.activityId;
                    _levelGiftActivity.RefreshUI(_winData.levelGiftActivityData);
                    break;
                case (int)ActivityModleType.充值返利:
                    _chargeReturnActivity.gameObject.SetActive(true);
                    _chargeReturnActivity.RefreshUI(_winData.chargeReturnActivityData);
                    break;
                case (int)ActivityModleType.召唤活动:
                case (int)ActivityModleType.限时召唤活动:
                    _summonActivity.gameObject.SetActive(true);
                    _summonActivity.RefreshUI(_winData.summonActivityData);
                    break;
                case (int)ActivityModleType.全民战力活动:
                case (int)ActivityModleType.排行榜活动:
                    _rankListActivity.gameObject.SetActive(true);
                    _rankListActivity.RefreshUI(_winData.rankListActivityData);
                    break;
                case (int)ActivityModleType.钻石轮盘:
                    _diamondRollActivity.gameObject.SetActive(true);
                    _diamondRollActivity.RefreshUI(_winData.diamondRollPagData);
                    break;
                case (int)ActivityModleType.前N天首充钻石轮盘:
                    _firstChargeRollActivity.gameObject.SetActive(true);
                    _firstChargeRollActivity.RefreshUI(_winData.firstChargeRollActivityData);
                    break;
                case (int)ActivityModleType.每日充值钻石轮盘:
                    _singleChargeRollActivity.gameObject.SetActive(true);
                    _singleChargeRollActivity.RefreshUI(_winData.singleChargeRollActivityData);
                    break;
                case (int)ActivityModleType.极限战力卡:
                    _cardActivity.gameObject.SetActive(true);
                    _cardActivity.RefreshUI(_winData.cardItemData);
                    break;
            }
        }
        
        /// <summary>
        /// Sets _selectedData back to the tabListShow entry at the current index before the base
        /// close runs.
        /// </summary>
        public override void Close()
        {
            _selectedData = _winData.tabListShow[_selectedTabIndex]; // 修改成活动当前的状态
            base.Close();
        }

        /// <summary>
        /// Subscribes to the three message channels this window handles; RemoveEventListener must
        /// drop the same three pairs so no handler outlives the window.
        /// </summary>
        protected override void InitEventListener()
        {
            HUSingleton<MMMessageSystem>.Instance.AddListener(this.HandleUI2UIMessage, "UI2UI");
            HUSingleton<MMMessageSystem>.Instance.AddListener(this.HandleLogic2UIMessage, "Logic2UI");
            HUSingleton<MMMessageSystem>.Instance.AddListener(this.HandleNewLogic2UIMessage, "NewLogic2UI");
        }

        protected override void RemoveEventListener()
        {
            HUSingleton<MMMessageSystem>.Instance.RemoveListener(this.HandleUI2UIMessage, "UI2UI");
            HUSingleton<MMMessageSystem>.Instance.RemoveListener(this.HandleLogic2UIMessage, "Logic2UI");
            HUSingleton<MMMessageSystem>.Instance.RemoveListener(this.HandleNewLogic2UIMessage, "NewLogic2UI");
        }
        
        // 存对应类别的红点
        private void HandleNewLogic2UIMessage(object sender, MMMessageEventArgs e)
        {
            // Both cases set a badge from a flag on NewLogicManager, 1 when set and 0 otherwise,
            // then call RefreshTabs with count 0 so nothing is subtracted but the shared badge
            // state is recomputed.
            var msgId = e.MsgId;
            switch (msgId)
            {
                case UIMsgId.NotifyRefreshRemainSecond:
                    // The daily sign badge is always written to the first tab in tabListShow.
                    _winData.tabListShow[0].signCount = HUSingleton<NewLogicManager>.Instance.NewDailySign ? 1 : 0;
                    RefreshTabs(_selectedTabIndex, true, 0);
                    break;
                case UIMsgId.NotifyRefreshWeeklySign:
                    // Only the first tab whose modleType is 周签到福利活动 gets the weekly sign badge;
                    // the loop stops there.
                    for (int i = 0; i < _winData.tabListShow.Count; i++)
                    {
                        if (_winData.tabListShow[i].modleType == (int)ActivityModleType.周签到福利活动)
                        {
                            _winData.tabListShow[i].signCount = HUSingleton<NewLogicManager>.Instance.NewWeeklySign ? 1 : 0;
                            break;
                        }
                    }

                    RefreshTabs(_selectedTabIndex, true, 0);
                    break;
            }
        }
        
        // 对应数据的处理
        private void HandleLogic2UIMessage(object sender, MMMessageEventArgs eventArgs)
        {
            // Each case reads the server's result from the GS2CSHandler blackboard by key. Most
            // store it in _winData and call ChangePage for the current tab, which keeps those
            // cached page objects as the source ChangePage draws from.
            var msgId = eventArgs.MsgId;
            switch (msgId)
            {
                case UIMsgId.NotifyActivitySignData: // 登录活动的数据
                    // The same sign count is passed as both arguments, and the reward popup then
                    // shows whatever list is stored under SignRewardList.
                    int signNum = GS2CSHandler.BlackBoard.GetInfo<int>("SignCount", 0);
                    _loginRewardActivity.RefreshResultUI(signNum, signNum);
                    UIUtil.ShowRewardPopup(GS2CSHandler.BlackBoard.GetInfo<List<CommonReward>>("SignRewardList", null));
                    break;
                case UIMsgId.NotifyRefreshSampleActivityPageData: // 检查保存活动本身的数据
                    _winData.sampleActivityData = GS2CSHandler.BlackBoard.GetInfo<UISampleActivityData>("SampleActivityData", null);
                    ChangePage(_selectedData);
                    break;
                case UIMsgId.NotifyUpdateActivityPageData: // 刷新活动
                    _winData.listActivityData = GS2CSHandler.BlackBoard.GetInfo<UIListActivityData>("ActivityListData", null);
                    // The list data is stamped with the selected tab's type and id, because the
                    // shared list panel needs them to draw and ChangePage hands it this object
                    // unchanged.
                    _winData.listActivityData.moduleType = (ActivityModleType)_selectedData.modleType;
                    _winData.listActivityData.activityId = _selectedData.activityId;
                    // The tab's countdown takes the server's timeRemain only when it is positive
                    // and the tab is not marked TimeUseLess; a tab with no time limit keeps that
                    // marker.
                    if (_winData.listActivityData.timeRemain > 0 && _winData.tabItemLoopData[_selectedTabIndex].tabData.remainSec != (int)TimeShowType.TimeUseLess)
                    {
                        _winData.tabItemLoopData[_selectedTabIndex].tabData.remainSec = _winData.listActivityData.timeRemain;
                        RefreshTabs(_selectedTabIndex);
                    }
                    ChangePage(_selectedData);
                    break;
                case UIMsgId.NotifyLogicGift: // 限时礼包
                    // For the 成长基金 type, a purchase removes the tab. With only one tab left, the
                    // window closes, LevelGiftTimeRemain is set to -1 and a red point refresh is
                    // broadcast.
                    if (_selectedData.modleType == (int)ActivityModleType.成长基金)
                    {
                        if (_winData.tabItemLoopData.Count == 1) // 关闭窗口
                        {
                            DQWindowManager.Instance.CloseWindow<UIActivityPopup>();
                            GS2CSHandler.BlackBoard.WriteInt("LevelGiftTimeRemain", -1);
                            HUSingleton<MMMessageSystem>.Instance.CastEvent(UIMsgId.NotifyRefreshLevelGiftRedPointData, "Logic2UI"); // 当全部礼包都购买了，刷新下标签栏的红点数据
                        }
                        else // 移除已经已经购买了一个王国礼包
                        {
                            // Zeroing both timers stops OnUpdate from counting this tab down and
                            // stops the level gift panel from showing time.
                            _selectedData.remainSec = 0;
                            _winData.levelGiftActivityData.timeLeft = 0;
                            // Picks the tab before the removed one. With the selection at 3 of 5
                            // tabs, index is 2: the flags move from 3 to 2, slot 3 is removed
                            // leaving four tabs, and tab 2 becomes selected.
                            int index = GetTabIndexInArray();
                            _selectedData = _winData.tabItemLoopData[index].tabData;
                            RefreshTabs(index);
                            RemoveTabs(_selectedTabIndex, index);
                            _selectedTabIndex = index;
                            // When the removed tab was at 0, index is also 0 and RemoveAt shifts
                            // the next tab into slot 0, so the selected data is read again from
                            // that slot.
                            if (index == 0)
                            {
                                _selectedData = _selectedData = _winData.tabItemLoopData[index].tabData;
                            }

                            // _selectedData already equals the new tab, so ChangeTab takes its
                            // reselect path with reGet and loads the new tab's page.
                            ChangeTab(_selectedData, index, true);
                        }
                    }
                    else
                    {
                        // For the other types, the updated task or gift is read from the
                        // blackboard. The matching list panel returns how many badge points to
                        // take off, and RefreshTabs subtracts that count from the selected tab.
                        var taskData = GS2CSHandler.BlackBoard.GetInfo<UIActivityTaskData>("GSReturnTimeGift", null);
                        int id = (int)GS2CSHandler.BlackBoard.GetInt("CurTimeGiftID");
                        int count = 1;
                        taskData.moduleType = (ActivityModleType)_selectedData.modleType;
                        // These four gift and supply types are refreshed by gift id, and every
                        // other type is refreshed by task id, index, progress and status.
                        if (_selectedData.modleType == (int)ActivityModleType.日充补给 || _selectedData.modleType == (int)ActivityModleType.周充补给 || _selectedData.modleType == (int)ActivityModleType.时间类限时超值礼包 || _selectedData.modleType == (int)ActivityModleType.新人野蛮人限时商店)
                        {
                            count = _listActivity.RefreshGiftBagScrollRect(id, taskData);
                        }
                        else
                        {
                            count = _listActivity.RefreshTaskScrollRect(taskData.taskId, taskData.index, taskData.taskProgress, (int)taskData.taskStatus);
                        }
                        
                        RefreshTabs(_selectedTabIndex, true, count);
                    }
                    break;
                case UIMsgId.NotifyStoreTask:
                    var storeTaskData = GS2CSHandler.BlackBoard.GetInfo<UIActivityTaskData>("ActivityStoreTaskData", null);
                    // Updates one store task row in the list panel, and leaves the tab badge
                    // unchanged.
                    _listActivity.RefreshStoreTaskScrollRect(storeTaskData.taskId, storeTaskData.index, storeTaskData);
                    break;
                case UIMsgId.NotifyRefreshMonthCardPageData:
                    // The month card page is requested again, and the selected tab's badge is
                    // lowered by the default count of one.
                    ReqToGS(_selectedData);
                    RefreshTabs(_selectedTabIndex, true);
                    break;
                case UIMsgId.NotifyRefreshKingdomActivityPageData:
                    var kingdomActivityData = GS2CSHandler.BlackBoard.GetInfo<UIKingdomPrivilegeActivityData>("KingdomActivityData", null);
                    _winData.kingdomActivityData = kingdomActivityData;
                    ChangePage(_selectedData);
                    break;
                case UIMsgId.NotifyRefreshSingleItemActivityPageData:
                    var singleItemActivityData = GS2CSHandler.BlackBoard.GetInfo<UISingleItemActivityData>("SingleActivityData", null);
                    _winData.singleItemActivityData = singleItemActivityData;
                    ChangePage(_selectedData);
                    break;
                case UIMsgId.NotifyRefreshPiggyExtraGiftPageData:
                    ChangePage(_selectedData);
                    break;
                case UIMsgId.NotifyFundTaskReceive: // 成长基金
                    // Refreshes the claimed fund task in the sample panel, then replaces the tab
                    // badge with the blackboard's unReceivedFund count rather than subtracting
                    // from it.
                    var taskId = (int)GS2CSHandler.BlackBoard.GetInt("FundTaskId");
                    _sampleActivity.RefreshTaskUI(taskId);
                    _selectedData.signCount = GS2CSHandler.BlackBoard.GetInfo<int>("unReceivedFund", 0);
                    _tabScrollRect.RefreshCells();
                    break;
                case UIMsgId.NotifyGrowUpFundsData:
                    var levelGiftActivityData = GS2CSHandler.BlackBoard.GetInfo<UILevelGiftActivityData>("LevelActivityData", null);
                    _winData.levelGiftActivityData = levelGiftActivityData;
                    // Works like the list page case: a positive timeLeft replaces the tab's
                    // countdown unless the tab is marked TimeUseLess.
                    if (_winData.levelGiftActivityData.timeLeft > 0 && _winData.tabItemLoopData[_selectedTabIndex].tabData.remainSec != (int)TimeShowType.TimeUseLess) // 存在时间，且不是无尽时间
                    {
                        _winData.tabItemLoopData[_selectedTabIndex].tabData.remainSec = _winData.levelGiftActivityData.timeLeft;
                        RefreshTabs(_selectedTabIndex);           
                    }

                    ChangePage(_selectedData);
                    break;
                case UIMsgId.NotifyRefreshChargeReturnActivityPageData:
                    var chargeReturnActivityData = GS2CSHandler.BlackBoard.GetInfo<UIChargeReturnActivityData>("ChargeReturnActivityData", null);
                    _winData.chargeReturnActivityData = chargeReturnActivityData;
                    ChangePage(_selectedData);
                    break;
                case UIMsgId.NotifyRemoveLevelGiftTabData:
                    // This follows the same remove order as the bought-gift path: the flags are
                    // refreshed before the tab is removed.
                    int tabIndex = GetTabIndexInArray();
                    // Works like the purchase path but with no single-tab check. For any old index
                    // above 0 the earlier slot is not shifted by the removal, so reading it again
                    // after RemoveTabs gives the same tab; for index 0 it gives the tab that moved
                    // up.
                    _selectedData = _winData.tabItemLoopData[tabIndex].tabData;
                    RefreshTabs(tabIndex);
                    RemoveTabs(_selectedTabIndex, tabIndex);
                    _selectedData = _winData.tabItemLoopData[tabIndex].tabData;
                    _selectedTabIndex = tabIndex;
                    ChangeTab(_selectedData, tabIndex, true);
                    break;
                case UIMsgId.NotifyRefreshSummonActivityPageData:
                    var summonActivityData = GS2CSHandler.BlackBoard.GetInfo<UISummonActivityData>("SummonActivityData", null);
                    _winData.summonActivityData = summonActivityData;
                    // The summon and rank list panels each serve two tab types, so the selected
                    // tab's type is written into the stored data before ChangePage draws it.
                    _winData.summonActivityData.activityModleType = (ActivityModleType)_selectedData.modleType;
                    ChangePage(_selectedData);
                    break;
                case UIMsgId.NotifyRefreshRankListActivityPageData:
                    var rankListActivityData = GS2CSHandler.BlackBoard.GetInfo<UIRankListActivityData>("RankListActivityData", null);
                    _winData.rankListActivityData = rankListActivityData;
                    _winData.rankListActivityData.activityModleType = (ActivityModleType)_selectedData.modleType;
                    ChangePage(_selectedData);
                    break;
                
                case UIMsgId.NotifyRefreshLiftCardActivityPageData:
                    var lifeCardActivityData = GS2CSHandler.BlackBoard.GetInfo<UILifeCardActivityData>("LiftCardActivityData", null);
                    _winData.lifeCardActivityData = lifeCardActivityData;
                    ChangePage(_selectedData);
                    break;
                case UIMsgId.NotifyRefreshDiamondRollActivityPageData:
                    var diamondRollActivityData = GS2CSHandler.BlackBoard.GetInfo<DiamondRoundData>("DiamondRoundActivity", null);
                    _winData.diamondRollPagData = diamondRollActivityData;
                    ChangePage(_selectedData);
                    break;
                case UIMsgId.NotifyGetDiamondRollCallReward:
                    var diamondRollCallLastPosition = GS2CSHandler.BlackBoard.GetInfo<int>("DiamondRollCallLastPos", 0);
                    // Turns the diamond roll panel to the position the server returned; the stored
                    // page data is left unchanged.
                    _diamondRollActivity.RotateToItem(diamondRollCallLastPosition);
                    break;
                case UIMsgId.NotifyRefreshFirstChargeDiamondRollActivityPageData:
                    var firstChargeRollActivityData = GS2CSHandler.BlackBoard.GetInfo<FirstChargeRollActivityData>("FirstChargeDiamondRollPageData", null);
                    _winData.firstChargeRollActivityData = firstChargeRollActivityData;
                    ChangePage(_selectedData);
                    break;
                case UIMsgId.NotifyDiamondRollCallReward:
                    var lastPos = GS2CSHandler.BlackBoard.GetInt("DiamondRollCallLastPos");
                    var rewardAmount = GS2CSHandler.BlackBoard.GetInt("DiamondRollCallRewardAmount");
                    // The roll status falls back to 可投币 when the blackboard has none. Only the
                    // status field of the stored first charge data is updated before the panel
                    // animates to lastPos and shows the diamond reward.
                    var rollStatus = GS2CSHandler.BlackBoard.GetInfo<RollStatus>("DiamondRollStatus", RollStatus.可投币);
                    _winData.firstChargeRollActivityData.rollStatus = rollStatus;
                    var reward = new CommonReward(RewardType.钻石, rewardAmount);
                    _firstChargeRollActivity.RotateToItem(lastPos, reward, _winData.firstChargeRollActivityData);
                    break;
                case UIMsgId.NotifyRefreshSingleChargeDiamondRollActivityPageData:
                    var singleChargeRollActivityData = GS2CSHandler.BlackBoard.GetInfo<SingleChargeRollActivityData>("SingleChargeDiamondRollPageData", null);
                    _winData.singleChargeRollActivityData = singleChargeRollActivityData;
                    ChangePage(_selectedData);
                    break;
                case UIMsgId.NotifyDiamondSingleChargeRollCallReward:
                    var singleChargeLastPos = GS2CSHandler.BlackBoard.GetInt("DiamondRollCallLastPos");
                    var singleChargeRewardAmount = GS2CSHandler.BlackBoard.GetInt("DiamondRollCallRewardAmount");
                    // Takes the fresh state from the SingleChargeRollPageData key and copies five
                    // fields into the stored single charge data, keeping the object the panel
                    // already holds and any fields not copied.
                    var singleChargeRollActivity = GS2CSHandler.BlackBoard.GetInfo<SingleChargeRollActivityData>("SingleChargeRollPageData", null);
                    var reward1 = new CommonReward(RewardType.钻石, singleChargeRewardAmount);
                    _winData.singleChargeRollActivityData.currentBaseDiamond = singleChargeRollActivity.currentBaseDiamond;
                    _winData.singleChargeRollActivityData.availableCount = singleChargeRollActivity.availableCount;
                    _winData.singleChargeRollActivityData.currentNeedPrice = singleChargeRollActivity.currentNeedPrice;
                    _winData.singleChargeRollActivityData.multipleValueList = singleChargeRollActivity.multipleValueList;
                    _winData.singleChargeRollActivityData.rollStatus = singleChargeRollActivity.rollStatus;
                    _singleChargeRollActivity.RotateToItem(singleChargeLastPos, reward1, _winData.singleChargeRollActivityData);
                    break;
                case UIMsgId.NotifyGetExtremeCardData:
                    var extremeCard = GS2CSHandler.BlackBoard.GetInfo<UICardItemData>("ExtremeCardData", null);
                    _winData.cardItemData = extremeCard;
                    ChangePage(_selectedData);
                    break;
                case UIMsgId.NotifyRefreshWeeklySignActivityPageData:
                    var validSignDate = GS2CSHandler.BlackBoard.GetInt("WeeklySignDate");
                    // Marks the valid weekly sign date in the list panel without reloading the
                    // page.
                    _listActivity.RefreshSignScrollRect(validSignDate);
                    break;
            }
        }
        
        /// <summary>
        /// Returns the index before the current selection, or 0: a selection of 3 gives 2, and
        /// selections of 1 and 0 both give 0.
        /// </summary>
        private int GetTabIndexInArray()
        {
            return _selectedTabIndex - 1 > 0 ? (_selectedTabIndex - 1) : 0;
        }

        private void HandleUI2UIMessage(object sender, MMMessageEventArgs e)
        {
            var msgId = e.MsgId;
            switch (msgId)
            {
                // A tab click passes reGet false, so clicking the tab that is already selected
                // does not reload it.
                case UIMsgId.ActivityGotoPage:
                    UIActivityGoToPageEventArgs eventArgs = e as UIActivityGoToPageEventArgs;
                    ChangeTab(eventArgs.tabData, eventArgs.tabIndex, false);
                    break;
                case UIMsgId.SetActivityTime:
                    UISetActivityTimeEventArgs timeEventArgs = e as UISetActivityTimeEventArgs;
                    // Sets the shared page countdown that OnUpdate counts down for the visible
                    // panel.
                    _activityTimeLeft = timeEventArgs.timeLeft;
                    break;
                case UIMsgId.RefreshCurrentPageData:
                    // Requests the current tab's page again; the reply redraws it through the
                    // Logic2UI handler.
                    ReqToGS(_selectedData);
                    break;
            }
        }

        /// <summary>
        /// Runs every frame: it ticks the tab timers and the page timer once a second, then drives
        /// the per-frame updates for the summon and the two roll panels.
        /// </summary>
        public override void OnUpdate()
        {
            if(_winData == null)
                return;

            tabTimeCount += Time.deltaTime;
            // When more than one second has gathered, each tab whose remainSec is positive and not
            // TimeUseLess loses one second. The accumulator is reset to 0 and not to the leftover,
            // so ticks can run a little slower than real time.
            if (_winData.tabItemLoopData.Count > 0 && tabTimeCount > 1)  // 倒计时 存在的话
            {
                var returnValue = 0;
                for (int i = 0; i < _winData.tabItemLoopData.Count; i++)
                {
                    var tabData = _winData.tabItemLoopData[i].tabData;
                    if (tabData.remainSec != (int)TimeShowType.TimeUseLess && tabData.remainSec > 0)
                    {
                        _winData.tabItemLoopData[i].tabData.remainSec--;
                        returnValue++;
                    }
                }

                // Cells are redrawn only when at least one tab timer moved, so lists with no
                // running timers are not redrawn each second.
                if(returnValue > 0)
                {
                    RefreshTabs(_selectedTabIndex);
                }
                tabTimeCount = 0;
            }

            // The page timer only gathers time while the countdown is positive, so once it reaches
            // 0 timeCount stays where it was.
            if (_activityTimeLeft > 0)
                timeCount += Time.deltaTime;
            if(_activityTimeLeft > 0 && timeCount > 1)
            {
                _activityTimeLeft--;
                // The new value goes only to panels that are active, and ChangePage leaves at most
                // one of these active.
                if (_listActivity.gameObject.activeSelf)
                    _listActivity.RefreshTimeUI(_activityTimeLeft);
                if(_levelGiftActivity.gameObject.activeSelf)
                    _levelGiftActivity.RefreshTimeUI(_activityTimeLeft);
                if (_summonActivity.gameObject.activeSelf)
                    _summonActivity.RefreshTimeUI(_activityTimeLeft);
                if (_singleItemActivity.gameObject.activeSelf) // 目前只有小猪的时间
                    _singleItemActivity.RefreshPiggyTimeUI(_activityTimeLeft);
                if (_rankListActivity.gameObject.activeSelf)
                    _rankListActivity.RefreshTimeUI(_activityTimeLeft);
                if (_cardActivity.gameObject.activeSelf)
                    _cardActivity.RefreshTimeUI(_activityTimeLeft);
                
                timeCount = 0;
            }

            // These three panels get a per-frame update only while their tab is selected and the
            // panel is shown.
            if (_selectedData.modleType == (int)ActivityModleType.限时召唤活动 && _summonActivity.gameObject.activeSelf)
            {
                _summonActivity.UpdateTodayTime();
            }

            if (_selectedData.modleType == (int)ActivityModleType.每日充值钻石轮盘 && _singleChargeRollActivity.gameObject.activeSelf)
            {
                _singleChargeRollActivity.Update();
            }

            if (_selectedData.modleType == (int)ActivityModleType.前N天首充钻石轮盘 && _firstChargeRollActivity.gameObject.activeSelf)
            {
                _firstChargeRollActivity.Update();
            }
        }

        /// <summary>
        /// Opens the window with the popup data and chooses the starting tab.
        /// </summary>
        public override void Open(UIBaseData baseData) // 打开窗体，传入当前页活动总数据
        {
            base.Open(baseData);
            _winData = baseData as UIActivityPopupData;
            // When the caller names a tab, the list is sorted with ActivityTabComparer and the
            // first tab with the same modleType is selected. If none matches, _selectedTabIndex
            // and _selectedData keep the values they already had.
            if (_winData.selectedTabData != null)
            {
                _winData.tabListShow.Sort(new ActivityTabComparer());
                for (int i = 0; i < _winData.tabListShow.Count; i++)
                {
                    if (_winData.tabListShow[i].modleType == _winData.selectedTabData.modleType)
                    {
                        _selectedTabIndex = i;
                        _selectedData = _winData.tabListShow[i];
                        break;
                    }
                }
            }
            else
            {
                // Without a requested tab, the first entry is selected and no sort is done.
                _selectedTabIndex = 0;
                _selectedData = _winData.tabListShow[0];
            }

            if (_winData.tabListShow != null && _winData.tabListShow.Count > 0)
            {
                // Tab cells are built before RefreshUI, because RefreshUI ends in ChangeTab, which
                // reads tabItemLoopData at the selected index.
                CreateTabs();
            }
            RefreshUI();
            // The open animation plays, and the tutorial open event is sent only after it
            // completes.
            GetComponent<UITweenAnimationController>().PlayTweenAnimation(1, false, () => {
                HUSingleton<MMMessageSystem>.Instance.CastEvent(TutorialMsgId.TutorialOpenFunction, "Tutorial");
            });
        }
    }
}
