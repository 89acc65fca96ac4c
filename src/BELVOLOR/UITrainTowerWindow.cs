/*
 * Main trial-tower window: three tabs choose the tower type, and two floor cards show the current
 * floor and the one below it. It also shows the ticket count, store red dot, rank buttons and
 * backgrounds that depend on the type. Open picks the starting tab from the blackboard key
 * towerType, then RefreshUI paints everything from the UITrainTowerWindowData it was given;
 * OpenRefresh repaints with new data and keeps the tab. Choosing another tab saves its type under
 * the same key and asks the server for fresh page data. Two message channels keep the ticket count
 * and store dot current while the window listens.
 */
using UnityEngine.UI;
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.EventSystems;
using MMLib;
using MMLib.UI;

namespace BELVOLOR
{
    /// <summary>
    /// Page state for the window; RefreshUI sets the level numbers of floorCur and floorPre from
    /// CurLayer instead of taking the sender's values.
    /// </summary>
    public class UITrainTowerWindowData : UIBaseData
    {
        public bool isTop;
        public int ticketAmount;
        public int CurLayer;
        public UITrainTowerFloorData floorCur;
        public UITrainTowerFloorData floorPre;
    }

    [UIWindowAttribute("TrainTowerWindow/TrainTowerWindow", UIWindowType.Normal, 0, true)]
    public class UITrainTowerWindow : UIBaseWindow
    {
        private GameObject _tipBtn;

        private GameObject _mysteryStoreBtn;
        private NewDotHelper _storeNewDot;
        private GameObject _backBtn;
        /// <summary>排行榜/// </summary>
        private GameObject _rankListShowBtn;

        private Text _ticketAmount;
        private GameObject _addTicketBtn;
        private GameObject _firstPassRank;

        private UITrainTowerFloor _floor1;

        private UITrainTowerFloor _floor2;

        private GameObject _toCurrentMaxLayout;

        private UITowerTab _normalTowerTab;
        private UITowerTab _eliteTowerTab;
        private UITowerTab _hellTowerTab;
        private UITowerTab _selectedTab;
        private Transform _changeLinePanel;
        private Image[] _changeLineList;
        private Image _floor3Bg;
        private Image _floor2Bg;
        private Image _floor1Bg;
        /// <summary>
        /// Filled once in Init in normal, elite, hell order, and used only to wire the tab clicks.
        /// </summary>
        private List<UITowerTab> _tabList = new List<UITowerTab>();

        private UITrainTowerWindowData _trainTowerWindowData;

        protected override void Init()
        {
            // The fields used below must already be filled by LoadContent when base.Init returns.
            base.Init();
            _toCurrentMaxLayout.SetActive(false);
            // The lower floor card starts hidden; RefreshUI shows it when a floor exists below.
            _floor1.gameObject.SetActive(false);
            // Change-line images are gathered once here, and SetBg later repaints every one of
            // them.
            _changeLineList = _changeLinePanel.GetComponentsInChildren<Image>();
            UIEventListener.Get(_firstPassRank).OnClick = delegate (GameObject a, UnityEngine.EventSystems.PointerEventData b)
            {
                // Rank and first-pass requests use the tab that is selected when the button is
                // clicked.
                CS2GSHandler.ReqTowerFirstPassData((int)_selectedTab._reqTowerType);
            };
            UIEventListener.Get(_tipBtn).OnClick = delegate (GameObject a, UnityEngine.EventSystems.PointerEventData b)
            {
                MessageBoxPopupData _tipData = new MessageBoxPopupData();
                // The tip opens as an auto-height white message box with localized text.
                _tipData.MessageType = MessageBoxType.白框提示板适配高度;
                _tipData.Content = LocalizationHelper.FormatString("Local_CS_JG_51");
                DQWindowManager.Instance.OpenWindow<UIMessageBoxPopup>(_tipData);
            };
            UIEventListener.Get(_mysteryStoreBtn).OnClick = delegate (GameObject a, UnityEngine.EventSystems.PointerEventData b)
            {
                CS2GSHandler.ReqMysteryStorePageData();
            };
            UIEventListener.Get(_backBtn).OnClick = delegate (GameObject a, UnityEngine.EventSystems.PointerEventData b)
            {
                DQWindowManager.Instance.CloseWindow<UITrainTowerWindow>();
                DQWindowManager.Instance.OpenWindow<UICastleWindow>(null);
            };
            UIEventListener.Get(_rankListShowBtn).OnClick = delegate (GameObject a, UnityEngine.EventSystems.PointerEventData b)
            {
                CS2GSHandler.ReqTowerRankPageData((int)_selectedTab._reqTowerType);
            };
            UIEventListener.Get(_addTicketBtn).OnClick = delegate (GameObject a, UnityEngine.EventSystems.PointerEventData b)
            {
                CS2GSHandler.ReqTicketPurchasePage((int)PurchasePageType.试炼塔);
            };
            //设置TAB
            _normalTowerTab._reqTowerType = ReqTowerType.普通;
            // Each tab keeps its tower type and the stage that unlocks its module, for the tab
            // item to use.
            _normalTowerTab._level = HUSingleton<CommonConfig>.Instance.GetUnlockStageByModuleId(ModuleUnlockType.试炼之塔);
            _tabList.Add(_normalTowerTab);
            _eliteTowerTab._reqTowerType = ReqTowerType.精英;
            _eliteTowerTab._level = HUSingleton<CommonConfig>.Instance.GetUnlockStageByModuleId(ModuleUnlockType.精英试练塔);
            _tabList.Add(_eliteTowerTab);
            _hellTowerTab._reqTowerType = ReqTowerType.地狱;
            _hellTowerTab._level = HUSingleton<CommonConfig>.Instance.GetUnlockStageByModuleId(ModuleUnlockType.地狱试练塔);
            _tabList.Add(_hellTowerTab);
            // Each loop iteration has its own item variable, so every handler switches to its own
            // tab's type.
            foreach (var item in _tabList) {
                UIEventListener.Get(item.gameObject).OnClick = delegate (GameObject a, UnityEngine.EventSystems.PointerEventData b)
                {
                    SwitchTab(item._reqTowerType);
                };
            }
        }
        private void SwitchTab(ReqTowerType reqTowerType)
        {
            // Choosing the tab that is already selected does nothing, so no repeat request is
            // sent.
            if (reqTowerType != _selectedTab._reqTowerType) {
                // The old tab is dimmed before the new one is lit and becomes _selectedTab.
                _selectedTab.setStatus(false);
                switch (reqTowerType) {
                    case ReqTowerType.普通:
                        _normalTowerTab.setStatus(true);
                        _selectedTab = _normalTowerTab;
                        break;
                    case ReqTowerType.精英:
                        _eliteTowerTab.setStatus(true);
                        _selectedTab = _eliteTowerTab;
                        break;
                    case ReqTowerType.地狱:
                        _hellTowerTab.setStatus(true);
                        _selectedTab = _hellTowerTab;
                        break;
                }
                // The type is saved where Open reads it back, before the page request goes out, so
                // a reopened window returns to the last chosen tower.
                GS2CSHandler.BlackBoard.WriteInfo("towerType", (int)reqTowerType);
                CS2GSHandler.ReqTrainTowerPageData();
            }
        }

        protected override void LoadContent()
        {
            _tipBtn = UIUtil.FindComponent<Transform>(transform, "content/TipButton").gameObject;
            _mysteryStoreBtn = UIUtil.FindComponent<Transform>(transform, "content/storeButton").gameObject;
            _storeNewDot = UIUtil.SetComponent<NewDotHelper>(transform, "content/storeButton");
            _backBtn = UIUtil.FindComponent<Transform>(transform, "bottomPanel/returnButton").gameObject;
            _rankListShowBtn = UIUtil.FindComponent<Transform>(transform, "bottomPanel/rankListButton").gameObject;
            _ticketAmount = UIUtil.FindComponent<Text>(transform, "bottomPanel/ticketShow/ticketNum/value");
            _addTicketBtn = UIUtil.FindComponent<Transform>(transform, "bottomPanel/ticketShow/ticketNum/addTicketButton").gameObject;
            _floor1 = UIUtil.SetComponent<UITrainTowerFloor>(transform, "content/floor1");
            _floor2 = UIUtil.SetComponent<UITrainTowerFloor>(transform, "content/floor2");
            _toCurrentMaxLayout = UIUtil.FindComponent<Transform>(transform, "content/floor3/ToTopLayer").gameObject;
            _normalTowerTab = UIUtil.SetComponent<UITowerTab>(transform, "topPanel/topBar/levelBtn");
            _eliteTowerTab = UIUtil.SetComponent<UITowerTab>(transform, "topPanel/topBar/levelBtn (1)");
            _hellTowerTab = UIUtil.SetComponent<UITowerTab>(transform, "topPanel/topBar/levelBtn (2)");
            _changeLinePanel = UIUtil.FindComponent<Transform>(transform, "content/outSideBg/changeLine");
            _floor3Bg = UIUtil.FindComponent<Image>(transform, "content/bg/floor3Bg");
            _floor2Bg = UIUtil.FindComponent<Image>(transform, "content/bg/floor2Bg");
            _floor1Bg = UIUtil.FindComponent<Image>(transform, "content/bg/floor1Bg");
            _firstPassRank = UIUtil.FindComponent<Transform>(transform, "content/fistRewardRank").gameObject;
        }
        protected override void InitEventListener()
        {
            // Each listener added here is removed in RemoveEventListener with a new delegate for
            // the same method and target; such delegates compare equal, so the removal finds them.
            HUSingleton<MMMessageSystem>.Instance.AddListener(new MMMessageSystem.MMMessageDeleate(HandleLogic2UIMessage), "Logic2UI");
            HUSingleton<MMMessageSystem>.Instance.AddListener(new MMMessageSystem.MMMessageDeleate(HandleNewLogic2UIMessage), "NewLogic2UI");
        }

        protected override void RemoveEventListener()
        {
            HUSingleton<MMMessageSystem>.Instance.RemoveListener(new MMMessageSystem.MMMessageDeleate(HandleLogic2UIMessage), "Logic2UI");
            HUSingleton<MMMessageSystem>.Instance.RemoveListener(new MMMessageSystem.MMMessageDeleate(HandleNewLogic2UIMessage), "NewLogic2UI");
        }
        private void HandleLogic2UIMessage(object sender, MMMessageEventArgs eventArgs)
        {
            switch (eventArgs.MsgId) {
                // Only SResponseData is handled here: the ticket count is read again from the user
                // and written to both the page data and the label.
                case (int)GSMsgID.SResponseData:
                    _trainTowerWindowData.ticketAmount = User.Me.TrainTowerTicket;
                    _ticketAmount.text = _trainTowerWindowData.ticketAmount.ToString();
                    break;
            }
        }

        /// <summary>
        /// 刷新商货红点
        /// </summary>
        private void SetStoreBtn()
        {
            // A missing key counts as 0, so the dot shows only when a positive count is stored.
            var isNew = GS2CSHandler.BlackBoard.GetInfo<int>("unReceivedTrainTowerStore", 0) > 0;
            _storeNewDot.SetNewDot(isNew);
        }

        private void HandleNewLogic2UIMessage(object sender, MMMessageEventArgs e)
        {
            switch ((GSMsgID)e.MsgId) {
                // Only TrainTowerStore messages matter here, and they refresh the store dot.
                case GSMsgID.TrainTowerStore: SetStoreBtn(); break;
            }
        }

        private void RefreshUI()
        {
            // The first-pass rank button shows only when the version config enables it.
            _firstPassRank.SetActive(GameConfig.VersionConfig.Enable_TowerFirstPass);
            // All tabs are reset to unselected before the selected one is lit, so that call has to
            // stay last.
            _normalTowerTab.RefreshUI(false);
            _eliteTowerTab.RefreshUI(false);
            _hellTowerTab.RefreshUI(false);
            _selectedTab.RefreshUI(true);
            _trainTowerWindowData.ticketAmount = User.Me.TrainTowerTicket;
            // Floor levels come from CurLayer: with CurLayer 5 the upper card shows floor 5 and
            // the lower card floor 4. With CurLayer 1 the lower card is hidden, and at 0 or below
            // its visibility is left as it was.
            _trainTowerWindowData.floorCur.currentLevel = _trainTowerWindowData.CurLayer;
            _trainTowerWindowData.floorPre.currentLevel = _trainTowerWindowData.CurLayer - 1;
            if (_trainTowerWindowData.CurLayer == 1) {
                _floor1.gameObject.SetActive(false);
            } else if (_trainTowerWindowData.CurLayer > 1) {
                _floor1.gameObject.SetActive(true);
                _floor1.RefreshFloorUI(_trainTowerWindowData.floorPre);
            }
            // The marker shows exactly when isTop is set.
            if (_trainTowerWindowData.isTop) {
                _toCurrentMaxLayout.gameObject.SetActive(true);
            } else {
                _toCurrentMaxLayout.gameObject.SetActive(false);
            }
            _ticketAmount.text = _trainTowerWindowData.ticketAmount.ToString();
            _floor2.RefreshFloorUI(_trainTowerWindowData.floorCur);
            SetStoreBtn();
            // Background art follows the selected tab's type.
            SetBg(_selectedTab._reqTowerType);
        }
        public override void Open(UIBaseData baseData)
        {
            base.Open(baseData);
            _trainTowerWindowData = baseData as UITrainTowerWindowData;
            // Each open starts from the normal tab; then the saved towerType, which defaults to
            // 普通, picks the tab, and values not listed fall through default to the normal tab.
            _selectedTab = _normalTowerTab;
            var info = (ReqTowerType)GS2CSHandler.BlackBoard.GetInfo<int>("towerType", (int)ReqTowerType.普通);
            if (_selectedTab._reqTowerType != info) {
                switch (info) {
                    default:
                    case ReqTowerType.普通:
                        _selectedTab = _normalTowerTab;
                        break;
                    case ReqTowerType.精英:
                        _selectedTab = _eliteTowerTab;
                        break;
                    case ReqTowerType.地狱:
                        _selectedTab = _hellTowerTab;
                        break;
                }
            }
            // For each listed type, _selectedTab already matches info at this point, so the guard
            // in SwitchTab skips its body and Open sends no page request.
            SwitchTab(info);
            RefreshUI();
            // Other UI is told the tower window opened; the same event also follows each
            // OpenRefresh.
            HUSingleton<MMMessageSystem>.Instance.CastEvent((int)UIMsgID.TowerOpenAndRefresh, "UI2UI");
            HUSingleton<CommonConfig>.Instance.PlayCommonSoundEffect(ECommonSound.试练塔页面开启);
        }
        public override void OpenRefresh(UIBaseData baseData)
        {
            // A refresh swaps in the new page data and repaints without changing the tab, reading
            // the blackboard or replaying the sound.
            _trainTowerWindowData = baseData as UITrainTowerWindowData;
            RefreshUI();
            HUSingleton<MMMessageSystem>.Instance.CastEvent((int)UIMsgID.TowerOpenAndRefresh, "UI2UI");
        }

        private void SetBg(ReqTowerType reqTowerType)
        {
            // Each tower type sets its three floor backgrounds and one shared change-line icon
            // from the Tower atlas.
            string iconName = "";
            switch (reqTowerType) {
                case ReqTowerType.普通:
                    iconName = "3.7_1";
                    _floor3Bg.sprite = MMSingleton<UISpriteManager>.Instance.GetSprite("Tower", "3.7_bg_1");
                    _floor2Bg.sprite = MMSingleton<UISpriteManager>.Instance.GetSprite("Tower", "3.7_bg_2");
                    _floor1Bg.sprite = MMSingleton<UISpriteManager>.Instance.GetSprite("Tower", "3.7_bg_1");

                    break;
                case ReqTowerType.精英:
                    iconName = "3.7_1_2";
                    _floor3Bg.sprite = MMSingleton<UISpriteManager>.Instance.GetSprite("Tower", "3.7_bg_3");
                    _floor2Bg.sprite = MMSingleton<UISpriteManager>.Instance.GetSprite("Tower", "3.7_bg_3");
                    _floor1Bg.sprite = MMSingleton<UISpriteManager>.Instance.GetSprite("Tower", "3.7_bg_3");
                    break;
                case ReqTowerType.地狱:
                    iconName = "3.7_1_3";
                    _floor3Bg.sprite = MMSingleton<UISpriteManager>.Instance.GetSprite("Tower", "3.7_bg_4");
                    _floor2Bg.sprite = MMSingleton<UISpriteManager>.Instance.GetSprite("Tower", "3.7_bg_4");
                    _floor1Bg.sprite = MMSingleton<UISpriteManager>.Instance.GetSprite("Tower", "3.7_bg_4");

                    break;
            }
            // Every change-line image gets the same icon chosen above.
            for (int i = 0; i < _changeLineList.Length; i++) {
                _changeLineList[i].sprite = MMSingleton<UISpriteManager>.Instance.GetSprite("Tower", iconName);
            }

        }
    }
}
