/*
 * Shows a two-column popup built from a list of resource-gain entries (GameResGainInfo). The left
 * column lists every entry whose ContentId is 1 as a tab and highlights the tab whose MajorType
 * equals CurrentTagID. The right column lists every entry whose MajorType equals CurrentTagID.
 * Open stores the window data and calls RefreshWindowUI, which rebuilds both loop-scroll lists
 * from scratch. Cell clicks in ResourceDicTabItemUI and ResourceDicValueItemUI write a value to
 * GS2CSHandler.BlackBoard and cast UI2UI message 94 or 95. HandleUI2UIMessage reads that value
 * back, so the blackboard key has to be written before the message is cast.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MMLib;
using MMLib.UI;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace BELVOLOR
{
    /// <summary>
    /// Window data passed to Open. The caller supplies DicInfo and may set CurrentTagID.
    /// TabLoopData and ItemLoopData are derived from DicInfo and are cleared and refilled on every
    /// refresh.
    /// </summary>
    public class ResourceDicPopupData:UIBaseData
    {
        /// <summary>
        /// Source entries for both columns. The tab filter (ContentId == 1) and the detail filter
        /// (MajorType == CurrentTagID) each read this list, and neither changes it.
        /// </summary>
        public List<GameResGainInfo> DicInfo=new List<GameResGainInfo>();
        /// <summary>
        /// MajorType of the selected tab. With the default of 1, the first refresh shows the
        /// entries whose MajorType is 1 unless the caller sets another value before opening.
        /// </summary>
        public int CurrentTagID = 1;
        /// <summary>
        /// Rebuilt by RefreshWindowUI and handed to the tab scroll as an array copy, so edits made
        /// here only show after the next refresh.
        /// </summary>
        public List<ResourceDicTabLoopData> TabLoopData = new List<ResourceDicTabLoopData>();
        public List<ResourceDicItemLoopData> ItemLoopData = new List<ResourceDicItemLoopData>();
    }
    [UIWindow("ResourceDicPopup/ResourceDicPopup", UIWindowType.Popup)]

    public class ResourceDicPopupUI : UIBaseWindow
    {
        /// <summary>
        /// Filled by LoadContent. RegisterButtonEvents reads it, so the lookup has to have run
        /// before Init.
        /// </summary>
        private Button _closeButton;
        private LoopScrollRect tabScroll;
        private LoopScrollRect itemScroll;

        private ResourceDicPopupData _uiData;

        /// <summary>
        /// Finds each control by a path relative to this window's transform. Init and
        /// RefreshWindowUI use these references, so this has to run before either of them.
        /// </summary>
        protected override void LoadContent()
        {
            _closeButton = UIUtil.FindComponent<Button>(this.transform, "bg/closeButton");
            tabScroll = UIUtil.FindComponent<LoopScrollRect>(this.transform, "bg/content/tabScrollPanel");
            itemScroll = UIUtil.FindComponent<LoopScrollRect>(this.transform, "bg/content/detailScrollPanel");
        }

        protected override void Init()
        {
            base.Init();
            // Binds the close button. It relies on _closeButton having been found in LoadContent.
            RegisterButtonEvents();
        }

        protected override void InitEventListener()
        {
            // Subscribes both handlers by channel name. RemoveEventListener has to pass the same
            // delegates and names for the subscriptions to be matched.
            HUSingleton<MMMessageSystem>.Instance.AddListener(this.HandleUI2UIMessage, "UI2UI");
            HUSingleton<MMMessageSystem>.Instance.AddListener(this.HandleLogic2UIMessage, "Logic2UI");
        }

        protected override void RemoveEventListener()
        {
            // Mirrors InitEventListener exactly: same handlers, same channel names.
            HUSingleton<MMMessageSystem>.Instance.RemoveListener(this.HandleUI2UIMessage, "UI2UI");
            HUSingleton<MMMessageSystem>.Instance.RemoveListener(this.HandleLogic2UIMessage, "Logic2UI");
        }

        private void RegisterButtonEvents()
        {
            // Assigning with = replaces any handler already on this object, so a repeated Init
            // does not stack close handlers.
            UIEventListener.Get(_closeButton.gameObject).OnClick = delegate (GameObject go, PointerEventData eventData)
            {
                DQWindowManager.Instance.CloseWindow<ResourceDicPopupUI>();
            };
        }

        /// <summary>
        /// baseData has to be a ResourceDicPopupData. Otherwise the as cast gives null and
        /// RefreshWindowUI fails on its first access to _uiData.
        /// </summary>
        public override void Open(UIBaseData baseData)
        {
            base.Open(baseData);
            _uiData = baseData as ResourceDicPopupData;
            // The lists are built before the opening tween starts, so the popup animates in with
            // its content already filled.
            RefreshWindowUI();
            // Requires a UITweenAnimationController on the same GameObject.
            this.gameObject.GetComponent<UITweenAnimationController>().PlayTweenAnimation(1);
        }

        /// <summary>
        /// Rebuilds both columns from DicInfo and CurrentTagID. It runs on Open and after each tab
        /// change (message 94). Example with CurrentTagID 1 and entries A(ContentId 1, MajorType
        /// 1), B(ContentId 1, MajorType 2), C(ContentId 2, MajorType 1): the tabs are A
        /// (highlighted) and B, and the details are A and C.
        /// </summary>
        public void RefreshWindowUI()
        {
            //左侧筛选
            var tabScroll1 = tabScroll;
            // Both the displayed cells and the backing list are cleared, so the new array fully
            // replaces the old one and no entry is counted twice.
            tabScroll1.ClearCells();
            _uiData.TabLoopData.Clear();
            // Only entries with ContentId 1 become tabs. Each tab's highlight flag is fixed here,
            // at construction, by comparing its MajorType with CurrentTagID.
            foreach (var tabData in _uiData.DicInfo.FindAllInternal(t => t.ContentId ==1))
            {
                _uiData.TabLoopData.Add(new ResourceDicTabLoopData(tabData, tabData.MajorType == _uiData.CurrentTagID));
            }
            // ToArray hands the scroll a fresh array snapshot of the list.
            tabScroll1.PrepareData(_uiData.TabLoopData.ToArray());

            // TabDataHandler is then called with the cell transform, this array and the cell's
            // index.
            tabScroll1.SetDataHandler(TabDataHandler);
            tabScroll1.RefillCells(0);
            // Scrolling is enabled only above six tabs. With 7 tabs vertical is true; with 6 or
            // fewer the list stays fixed.
            tabScroll1.vertical = _uiData.TabLoopData.Count > 6;
            
            //右侧详情
            var itemScroll1 = itemScroll;
            itemScroll1.ClearCells();
            _uiData.ItemLoopData.Clear();
            // Detail rows filter on MajorType alone, regardless of ContentId, so one entry can
            // appear both as a tab and as a detail row.
            foreach (var tabData in _uiData.DicInfo.FindAllInternal(t => t.MajorType  ==  _uiData.CurrentTagID))
            {
                _uiData.ItemLoopData.Add(new ResourceDicItemLoopData(tabData));
            }
            itemScroll1.PrepareData(_uiData.ItemLoopData.ToArray());

            itemScroll1.SetDataHandler(DataHandler);
            itemScroll1.RefillCells(0);
            // Same six-row threshold as the tab list.
            itemScroll1.vertical = _uiData.ItemLoopData.Count > 6;
        }

        /// <summary>
        /// A single shared binder instance is pointed at each cell in turn. ReloadContent has to
        /// come first because InitButtonEvents and Refresh use the components it finds on that
        /// transform.
        /// </summary>
        private void TabDataHandler(Transform trans, LoopScrollBaseData[] data, int index)
        {
            ResourceDicTabItemUI.Instance.ReloadContent(trans);
            ResourceDicTabItemUI.Instance.InitButtonEvents(data, index);
            ResourceDicTabItemUI.Instance.Refresh(data[index]);
        }
        /// <summary>
        /// Same bind order as TabDataHandler, applied to detail rows.
        /// </summary>
        private void DataHandler(Transform trans, LoopScrollBaseData[] data, int index)
        {
            ResourceDicValueItemUI.Instance.ReloadContent(trans);
            ResourceDicValueItemUI.Instance.InitButtonEvents(data, index);
            ResourceDicValueItemUI.Instance.Refresh(data[index]);
        }
        
        /// <summary>
        /// Reacts to UI2UI message ids 94 (tab chosen) and 95 (go button). Every other id falls
        /// through and is ignored.
        /// </summary>
        private void HandleUI2UIMessage(object sender, MMMessageEventArgs eventArgs)
        {
            switch (eventArgs.MsgId)
            {
                // Id 94 is cast by a tab click after it writes ResourceDicTabID. Clicking the tab
                // that is already selected returns early and skips the rebuild.
                case 94: 
                    int tabChoicedId = GS2CSHandler.BlackBoard.GetInt("ResourceDicTabID");
                    if (_uiData.CurrentTagID == tabChoicedId)
                    {
                        return;
                    }
                    _uiData.CurrentTagID = tabChoicedId;
                    RefreshWindowUI();
                    break;
                
                // Id 95 is cast by a detail row's go button after it writes ResourceDicGoToID. The
                // no-jump key is passed to GetInfo as the fallback value.
                case 95: 
                    GameResJumpKey tabGoToId = GS2CSHandler.BlackBoard.GetInfo<GameResJumpKey>("ResourceDicGoToID", GameResJumpKey.无跳转);
                    // Holds the unlock stage of the module that the chosen key is checked against.
                    int currentStageId = 0;
                    // Most keys compare User.Me.CurStageId with the module's unlock stage using
                    // >=, so reaching the stage exactly counts as unlocked (unlock 20, current 20,
                    // proceed). On success the popup sends a request or opens a window and then
                    // closes itself. Otherwise it stays open and shows the short message for key
                    // Local_CS_JG_179. Any key without a case here does nothing and leaves the
                    // popup open.
                    switch (tabGoToId)
                    {
                        // The no-jump key returns at once and leaves the popup open.
                        case GameResJumpKey.无跳转:
                            return;
                        case GameResJumpKey.试练塔: //试练塔
                            currentStageId = HUSingleton<CommonConfig>.Instance.GetUnlockStageByModuleId(ModuleUnlockType.试炼之塔);
                            if (User.Me.CurStageId >= currentStageId)
                            {
                                // towerType is written before the request is sent.
                                GS2CSHandler.BlackBoard.WriteInfo("towerType",0);
                                CS2GSHandler.ReqTrainTowerPageData();
                                // The popup closes in the same step as the request.
                                DQWindowManager.Instance.CloseWindow<ResourceDicPopupUI>();
                            }
                            else
                            {
                                // Every locked branch shows this same message, whichever module is
                                // locked.
                                UIUtil.ShowShortMessage(LocalizationHelper.FormatString("Local_CS_JG_179"));
                            }
                            break;
                        case GameResJumpKey.副本://副本
                            currentStageId = HUSingleton<CommonConfig>.Instance.GetUnlockStageByModuleId(ModuleUnlockType.副本);
                            if (User.Me.CurStageId >= currentStageId)
                            {
                                CS2GSHandler.ReqInstancePageData();
                                DQWindowManager.Instance.CloseWindow<ResourceDicPopupUI>();
                            }
                            else
                            {
                                UIUtil.ShowShortMessage(LocalizationHelper.FormatString("Local_CS_JG_179"));
                            }
                            break;
                        case GameResJumpKey.竞技场:
                            currentStageId = HUSingleton<CommonConfig>.Instance.GetUnlockStageByModuleId(ModuleUnlockType.竞技场);
                            if (User.Me.CurStageId >= currentStageId)
                            {
                                CS2GSHandler.ReqGetArenaMainPageData();
                                DQWindowManager.Instance.CloseWindow<ResourceDicPopupUI>();
                            }
                            else
                            {
                                UIUtil.ShowShortMessage(LocalizationHelper.FormatString("Local_CS_JG_179"));
                            }
                            break;
                        case GameResJumpKey.国王悬赏:
                            currentStageId = HUSingleton<CommonConfig>.Instance.GetUnlockStageByModuleId(ModuleUnlockType.国王悬赏);
                            if (User.Me.CurStageId >= currentStageId)
                            {
                                CS2GSHandler.ReqGetKingTaskData();
                                DQWindowManager.Instance.CloseWindow<ResourceDicPopupUI>();
                            }
                            else
                            {
                                UIUtil.ShowShortMessage(LocalizationHelper.FormatString("Local_CS_JG_179"));
                            }
                            break;
                        case GameResJumpKey.每日任务:
                            // This key and 任务成就 are both gated by the 任务 module and send the same
                            // ReqDailyTaskData request.
                            currentStageId = HUSingleton<CommonConfig>.Instance.GetUnlockStageByModuleId(ModuleUnlockType.任务);
                            if (User.Me.CurStageId >= currentStageId)
                            {
                                CS2GSHandler.ReqDailyTaskData();
                                DQWindowManager.Instance.CloseWindow<ResourceDicPopupUI>();
                            }
                            else
                            {
                                UIUtil.ShowShortMessage(LocalizationHelper.FormatString("Local_CS_JG_179"));
                            }
                            break;
                        case GameResJumpKey.任务成就:
                            currentStageId = HUSingleton<CommonConfig>.Instance.GetUnlockStageByModuleId(ModuleUnlockType.任务);
                            if (User.Me.CurStageId >= currentStageId)
                            {
                                CS2GSHandler.ReqDailyTaskData();
                                DQWindowManager.Instance.CloseWindow<ResourceDicPopupUI>();
                            }
                            else
                            {
                                UIUtil.ShowShortMessage(LocalizationHelper.FormatString("Local_CS_JG_179"));
                            }
                            break;
                        case GameResJumpKey.冒险:
                            currentStageId = HUSingleton<CommonConfig>.Instance.GetUnlockStageByModuleId(ModuleUnlockType.冒险);
                            if (User.Me.CurStageId >= currentStageId)
                            {
                                CS2GSHandler.ReqAdventureMainData();
                                DQWindowManager.Instance.CloseWindow<ResourceDicPopupUI>();
                            }
                            else
                            {
                                UIUtil.ShowShortMessage(LocalizationHelper.FormatString("Local_CS_JG_179"));
                            }
                            break;
                        case GameResJumpKey.战斗界面:
                            // Skips any unlock check. It opens UIFightWindow with null data and
                            // then closes this popup.
                            DQWindowManager.Instance.OpenWindow<UIFightWindow>(null);
                            DQWindowManager.Instance.CloseWindow<ResourceDicPopupUI>();
                            break;
                        case GameResJumpKey.金币副本:
                            // 金币副本, 英雄副本 and 精华副本 behave exactly like 副本: the same unlock module
                            // and the same ReqInstancePageData request.
                            currentStageId = HUSingleton<CommonConfig>.Instance.GetUnlockStageByModuleId(ModuleUnlockType.副本);
                            if (User.Me.CurStageId >= currentStageId)
                            {
                                CS2GSHandler.ReqInstancePageData();
                                DQWindowManager.Instance.CloseWindow<ResourceDicPopupUI>();
                            }
                            else
                            {
                                UIUtil.ShowShortMessage(LocalizationHelper.FormatString("Local_CS_JG_179"));
                            }
                            break;
                        case GameResJumpKey.点金手:
                            // Sent with no unlock check.
                            CS2GSHandler.ReqGetRedeemGoldPageData();
                            DQWindowManager.Instance.CloseWindow<ResourceDicPopupUI>();
                            break;
                        case GameResJumpKey.公会BOSS:
                            currentStageId = HUSingleton<CommonConfig>.Instance.GetUnlockStageByModuleId(ModuleUnlockType.公会);
                            // Also requires User.Me.MyGuildData to be non-null. A player with no
                            // guild gets the same locked message as one below the unlock stage.
                            if (User.Me.CurStageId >= currentStageId && User.Me.MyGuildData != null)
                            {
                                CS2GSHandler.ReqGetGuildMainPageData();
                                DQWindowManager.Instance.CloseWindow<ResourceDicPopupUI>();
                            }
                            else
                            {
                                UIUtil.ShowShortMessage(LocalizationHelper.FormatString("Local_CS_JG_179"));
                            }
                            break;
                        case GameResJumpKey.许愿池:
                            currentStageId = HUSingleton<CommonConfig>.Instance.GetUnlockStageByModuleId(ModuleUnlockType.许愿池);
                            if (User.Me.CurStageId >= currentStageId)
                            {
                                CS2GSHandler.ReqGetWishPoolData(WishPoolType.Normal);
                                DQWindowManager.Instance.CloseWindow<ResourceDicPopupUI>();
                            }
                            else
                            {
                                UIUtil.ShowShortMessage(LocalizationHelper.FormatString("Local_CS_JG_179"));
                            }
                            break;
                        case GameResJumpKey.勇士赛:
                            currentStageId = HUSingleton<CommonConfig>.Instance.GetUnlockStageByModuleId(ModuleUnlockType.勇士赛);
                            if (User.Me.CurStageId >= currentStageId)
                            {
                                CS2GSHandler.ReqWarriorArenaMainPageData();
                                DQWindowManager.Instance.CloseWindow<ResourceDicPopupUI>();
                            }
                            else
                            {
                                UIUtil.ShowShortMessage(LocalizationHelper.FormatString("Local_CS_JG_179"));
                            }
                            break;
                        case GameResJumpKey.英雄副本:
                            currentStageId = HUSingleton<CommonConfig>.Instance.GetUnlockStageByModuleId(ModuleUnlockType.副本);
                            if (User.Me.CurStageId >= currentStageId)
                            {
                                CS2GSHandler.ReqInstancePageData();
                                DQWindowManager.Instance.CloseWindow<ResourceDicPopupUI>();
                            }
                            else
                            {
                                UIUtil.ShowShortMessage(LocalizationHelper.FormatString("Local_CS_JG_179"));
                            }
                            break;
                        case GameResJumpKey.公会商店:
                            currentStageId = HUSingleton<CommonConfig>.Instance.GetUnlockStageByModuleId(ModuleUnlockType.公会);
                            if (User.Me.CurStageId >= currentStageId)
                            {
                                // Store keys write one number to both StoreSourceID and
                                // WaitingShopTag before calling ReqStoreData. The number differs
                                // per store: 5 here, 2, 4, 3 and 1 in the cases below.
                                GS2CSHandler.BlackBoard.WriteInt("StoreSourceID",5);
                                GS2CSHandler.BlackBoard.WriteInfo("WaitingShopTag",5);
                                CS2GSHandler.ReqStoreData();
                                DQWindowManager.Instance.CloseWindow<ResourceDicPopupUI>();
                            }
                            else
                            {
                                UIUtil.ShowShortMessage(LocalizationHelper.FormatString("Local_CS_JG_179"));
                            }
                            break;
                        case GameResJumpKey.灵魂商店:
                            currentStageId = HUSingleton<CommonConfig>.Instance.GetUnlockStageByModuleId(ModuleUnlockType.祭坛);
                            if (User.Me.CurStageId >= currentStageId)
                            {
                                GS2CSHandler.BlackBoard.WriteInt("StoreSourceID",2);
                                GS2CSHandler.BlackBoard.WriteInfo("WaitingShopTag",2);
                                CS2GSHandler.ReqStoreData();
                                DQWindowManager.Instance.CloseWindow<ResourceDicPopupUI>();
                            }
                            else
                            {
                                UIUtil.ShowShortMessage(LocalizationHelper.FormatString("Local_CS_JG_179"));
                            }
                            break;
                        case GameResJumpKey.许愿商店:
                            currentStageId = HUSingleton<CommonConfig>.Instance.GetUnlockStageByModuleId(ModuleUnlockType.许愿池);
                            if (User.Me.CurStageId >= currentStageId)
                            {
                                GS2CSHandler.BlackBoard.WriteInt("StoreSourceID",4);
                                GS2CSHandler.BlackBoard.WriteInfo("WaitingShopTag",4);
                                CS2GSHandler.ReqStoreData();
                                DQWindowManager.Instance.CloseWindow<ResourceDicPopupUI>();
                            }
                            else
                            {
                                UIUtil.ShowShortMessage(LocalizationHelper.FormatString("Local_CS_JG_179"));
                            }
                            break;
                        case GameResJumpKey.竞技商店:
                            currentStageId = HUSingleton<CommonConfig>.Instance.GetUnlockStageByModuleId(ModuleUnlockType.竞技场);
                            if (User.Me.CurStageId >= currentStageId)
                            {
                                GS2CSHandler.BlackBoard.WriteInt("StoreSourceID",3);
                                GS2CSHandler.BlackBoard.WriteInfo("WaitingShopTag",3);
                                CS2GSHandler.ReqStoreData();
                                DQWindowManager.Instance.CloseWindow<ResourceDicPopupUI>();
                            }
                            else
                            {
                                UIUtil.ShowShortMessage(LocalizationHelper.FormatString("Local_CS_JG_179"));
                            }
                            break;
                        case GameResJumpKey.杂货铺:
                            // Opens its store with no unlock check.
                            GS2CSHandler.BlackBoard.WriteInt("StoreSourceID",1);
                            GS2CSHandler.BlackBoard.WriteInfo("WaitingShopTag",1);
                            CS2GSHandler.ReqStoreData();
                            DQWindowManager.Instance.CloseWindow<ResourceDicPopupUI>();
                            break;
                        case GameResJumpKey.公会主页:
                            currentStageId = HUSingleton<CommonConfig>.Instance.GetUnlockStageByModuleId(ModuleUnlockType.公会);
                            // Uses the same guild gate as 公会BOSS: unlock stage plus a non-null
                            // MyGuildData.
                            if (User.Me.CurStageId >= currentStageId&& User.Me.MyGuildData != null)
                            {
                                CS2GSHandler.ReqGetGuildMainPageData();
                                DQWindowManager.Instance.CloseWindow<ResourceDicPopupUI>();
                            }
                            else
                            {
                                UIUtil.ShowShortMessage(LocalizationHelper.FormatString("Local_CS_JG_179"));
                            }
                            break;
                        case GameResJumpKey.精华副本:
                            currentStageId = HUSingleton<CommonConfig>.Instance.GetUnlockStageByModuleId(ModuleUnlockType.副本);
                            if (User.Me.CurStageId >= currentStageId)
                            {
                                CS2GSHandler.ReqInstancePageData();
                                DQWindowManager.Instance.CloseWindow<ResourceDicPopupUI>();
                            }
                            else
                            {
                                UIUtil.ShowShortMessage(LocalizationHelper.FormatString("Local_CS_JG_179"));
                            }
                            break;
                        case GameResJumpKey.佣兵狩猎:
                            // Sent with no unlock check.
                            CS2GSHandler.ReqGetHuringActivityPageData();
                            DQWindowManager.Instance.CloseWindow<ResourceDicPopupUI>();
                            break;
                        case GameResJumpKey.酒馆:
                            // The branch depends on whether TutoManager reports item 1 as
                            // finished. If so, it writes NormalSummon as the target type and
                            // requests the summon page; otherwise it requests the pub data. The
                            // popup closes either way.
                            if (HUSingleton<TutoManager>.Instance.CheckIsFinished(1))
                            {
                                GS2CSHandler.BlackBoard.WriteInfo("TargetSummonActivityType", SummonActivityType.NormalSummon);
                                CS2GSHandler.ReqSummonPageData();
                            }
                            else
                            {
                                CS2GSHandler.ReqPubData();
                            }

                            DQWindowManager.Instance.CloseWindow<ResourceDicPopupUI>();
                            break;
                        case GameResJumpKey.英雄升阶:
                            // GetHeroes' list is sorted in place with SharedReverseComparer, and
                            // its first element becomes the detail hero, so the list needs at
                            // least one hero. The only difference from the star-up case is the
                            // page id: 1 here, 3 there.
                            var heroLevelUpdata = new UIHeroDetailWindowData();
                            heroLevelUpdata.MyAllHero = User.Me.GetHeroes();
                            heroLevelUpdata.MyAllHero.Sort(HeroResolveValueComparer.SharedReverseComparer);
                            heroLevelUpdata.DetailHeroInfo = heroLevelUpdata.MyAllHero[0];
                            heroLevelUpdata.PageId = 1;
                            DQWindowManager.Instance.OpenWindow<UIHeroDetailWindow>(heroLevelUpdata);
                            DQWindowManager.Instance.CloseWindow<ResourceDicPopupUI>();
                            break;
                        case GameResJumpKey.英雄升星:
                            var heroStarUpdata = new UIHeroDetailWindowData();
                            heroStarUpdata.MyAllHero = User.Me.GetHeroes();
                            heroStarUpdata.MyAllHero.Sort(HeroResolveValueComparer.SharedReverseComparer);
                            heroStarUpdata.DetailHeroInfo = heroStarUpdata.MyAllHero[0];
                            heroStarUpdata.PageId = 3;
                            DQWindowManager.Instance.OpenWindow<UIHeroDetailWindow>(heroStarUpdata);
                            DQWindowManager.Instance.CloseWindow<ResourceDicPopupUI>();
                            break;
                        case GameResJumpKey.酒馆招募:
                            // Always requests the pub data, with no tutorial check, unlike 酒馆.
                            CS2GSHandler.ReqPubData();
                            DQWindowManager.Instance.CloseWindow<ResourceDicPopupUI>();
                            break;
                    }
                    // Leaves the outer switch after the jump-key dispatch.
                    break;
            }
        }

        private void HandleLogic2UIMessage(object sender, MMMessageEventArgs eventArgs)
        {
            switch (eventArgs.MsgId)
            {

            }
        }
    }
}
