/*
 * Builds the instance selection window with four tabs (GOLD, EXP, FRAG, FATE). Each tab is backed
 * by its own item list, remaining-challenge count and purchase count in UIInstanceWindowData. Open
 * reads that data, takes each tab's unlock level from its first item and picks the starting tab;
 * SwitchTab then redraws all tabs, and RefreshUI fills the scroll list and the "left/total" label.
 * Tab clicks repeat SetSelectTab, SwitchTab and RefreshUI in that order, because the latter two
 * read the selection the first one sets. Listeners on three message channels turn item clicks into
 * team setup or sweep requests, and write server-sent counts back into the data.
 */
using System;
using MMLib;
using System.Collections.Generic;
using BELVOLOR;
using MMLib.UI;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using MsgId = BELVOLOR.InstanceWindowMsgId;

namespace BELVOLOR
{
    #region 数据类型定义
    /// <summary>
    /// Message args on the "UI2UI" channel that carry the clicked instance's id; HandleUI2UIMessage
    /// casts challenge and sweep messages to this type to read it.
    /// </summary>
    public class InstanceChallengeEventArgs : MMLib.MMMessageEventArgs
    {
        public int instanceId;
        public InstanceChallengeEventArgs(int msgId, int id)
            : base(msgId, "UI2UI")
        {
            this.instanceId = id;
        }
    }
    // 窗口传参数据类型
    public class UIInstanceWindowData : UIBaseData
    {
        /// <summary>
        /// Decides where the return button goes: the castle by default, the task popup for 任务.
        /// </summary>
        public SourcePageEnum source = SourcePageEnum.城堡;
        public List<UIInstanceItemLoopData> itemLoopData = new List<UIInstanceItemLoopData>();
        // 副本剩余可挑战次数（基础免费挑战次数2次 + 购买次数）
        public int goldChallengeLeft;
        public int expChallenageLeft;
        public int fragChallengeLeft;
        public int fateChallengeLeft;
        // 副本生死战累计购买次数
        public int goldPurchaseTimes;
        /// <summary>
        /// The total shown for each type is basePurchase plus that type's purchase count: a base of
        /// 2 with 3 purchases displays as "x/5".
        /// </summary>
        public int expPurchaseTimes;
        public int fragPurchaseTimes;
        public int fatePurchaseTimes;
        // 副本基础免费挑战总次数
        public int basePurchase;
        // 四种副本服务器传下的副本列表
        public List<UIInstanceItemData> goldItemList;
        /// <summary>
        /// Open reads element 0 of each of the four lists for the unlock level, so none of them may
        /// be empty when the window opens.
        /// </summary>
        public List<UIInstanceItemData> expItemList;
        public List<UIInstanceItemData> fragItemList;
        public List<UIInstanceItemData> fateItemList;
    }
    /// <summary>
    /// 副本详细信息类
    /// </summary>
    public class UIInstanceInfo
    {
        public InstanceInfo info;
        public bool isPass;
    }
    #endregion

    [UIWindow("InstanceWindow/InstanceWindow", UIWindowType.Normal)]
    public class UIInstanceWindow : UIBaseWindow
    {
        #region 界面参数
        private UIInstanceTab _goldInstanceTab;
        private NewDotHelper _newGoldInstanceHelper;
        private UIInstanceTab _expInstanceTab;
        private NewDotHelper _newExpInstanceHelper;
        private UIInstanceTab _fragInstanceTab;
        private NewDotHelper _newFragInstanceHelper;
        private UIInstanceTab _fateInstanceTab;
        private NewDotHelper _newFateInstanceHelper;
        private LoopVerticalScrollRect _instanceScrollRect;
        private Text _challengeRemain;
        private GameObject _addTicketBtn;
        private UIInstancePurchaseTip _purchaseTip;
        private Text _timeLabel;   
        private GameObject _returnBtn;
        private GameObject _tipBtn;
        #endregion
   
        /// <summary>
        /// The tab whose list and counts are on screen. Open sets it to the gold tab, and tab
        /// clicks or the blackboard "instanceType" value change it through SetSelectTab.
        /// </summary>
        private UIInstanceTab _selectedTab;
        private UIInstanceWindowData _instanceWindowData;
        /// <summary>
        /// Seconds since the time label last refreshed; OnUpdate resets it once it passes 1.
        /// </summary>
        private float timeCounter;

        // 副本解锁等级，根据用户的等级和该副本解锁的对应等级，红点显示及点击状态
        // 选中的副本类型的解锁等级
        private int _goldUnlockLevel;
        private int _expUnlockLevel;
        private int _fragUnlockLevel;
        private int _fateUnlockLevel;
        private int _selectUnlockLevel; 

        protected override void Init()
        {
            base.Init();
            // The purchase popup starts hidden; its own close button hides it again after it is
            // shown.
            _purchaseTip.gameObject.SetActive(false);
            // Tab types are fixed here, overriding whatever the public field held, so
            // SetSelectTab, RefreshUI and GetChallengeRemain can switch on
            // _selectedTab.instanceType.
            _goldInstanceTab.instanceType = InstanceType.GOLD;
            _expInstanceTab.instanceType = InstanceType.EXP;
            _fragInstanceTab.instanceType = InstanceType.FRAG;
            _fateInstanceTab.instanceType = InstanceType.FATE;
            // Rows of the looping list come from the InstanceItem prefab, with a pool size of 10.
            _instanceScrollRect.prefabSource = new LoopScrollPrefabSource()
            {
                prefabName = "Assets/Contents/Prefab/UIWindowPrefab/InstanceWindow/InstanceItem.prefab",
                poolSize = 10
            };
            // Opens a message box with the localized help text.
            UIEventListener.Get(_tipBtn.gameObject).OnClick = delegate
            {
                MessageBoxPopupData data = new MessageBoxPopupData();
                data.MessageType = MessageBoxType.白框提示板适配高度;
                data.Content = LocalizationHelper.FormatString("Local_CS_JG_52");
                DQWindowManager.Instance.OpenWindow<UIMessageBoxPopup>(data);
            };
            UIEventListener.Get(_returnBtn.gameObject).OnClick = delegate
            {
                // The window closes itself before opening the page it came from, chosen by the
                // source in the data passed to Open; an unknown source falls back to the castle.
                DQWindowManager.Instance.CloseWindow<UIInstanceWindow>();
                switch (_instanceWindowData.source)
                {
                    case SourcePageEnum.城堡:
                        DQWindowManager.Instance.OpenWindow<UICastleWindow>(null);
                        break;
                    case SourcePageEnum.任务:
                        //从任务界面打开副本窗口，返回任务界面
                        TaskDataHelper.ReturnToTaskPopup();
                        break;
                    default:
                        DQWindowManager.Instance.OpenWindow<UICastleWindow>(null);
                        break;
                }
            };
            UIEventListener.Get(_addTicketBtn).OnClick = delegate
            {
                // Requests the ticket purchase page with code 1, 2, 3 or 4 for a selected GOLD,
                // EXP, FRAG or FATE tab.
                switch (_selectedTab.instanceType)
                {
                    case InstanceType.GOLD:
                        CS2GSHandler.ReqTicketPurchasePage(1);
                        break;
                    case InstanceType.EXP:
                        CS2GSHandler.ReqTicketPurchasePage(2);
                        break;
                    case InstanceType.FRAG:
                        CS2GSHandler.ReqTicketPurchasePage(3);
                        break;
                    case InstanceType.FATE:
                        CS2GSHandler.ReqTicketPurchasePage(4);
                        break;
                }
            };
            UIEventListener.Get(_goldInstanceTab.gameObject).OnClick = delegate
            {
                // The selection must be set before SwitchTab and RefreshUI, because both read
                // _selectedTab and _selectUnlockLevel; the other three tab handlers follow the
                // same order.
                SetSelectTab(InstanceType.GOLD);
                SwitchTab();
                RefreshUI();
            };
            UIEventListener.Get(_expInstanceTab.gameObject).OnClick = delegate
            {
                SetSelectTab(InstanceType.EXP);
                SwitchTab();
                RefreshUI();
            };
            UIEventListener.Get(_fragInstanceTab.gameObject).OnClick = delegate
            {
                SetSelectTab(InstanceType.FRAG);
                SwitchTab();
                RefreshUI();
            };
            UIEventListener.Get(_fateInstanceTab.gameObject).OnClick = delegate
            {
                SetSelectTab(InstanceType.FATE);
                SwitchTab();
                RefreshUI();
            };
        }

        // 设置选中的副本类型
        private void SetSelectTab(InstanceType type)
        {
            // Sets the tab and its unlock level together, so SwitchTab's final call uses that
            // tab's own level; a type outside the four cases keeps the previous selection.
            switch (type)
            {
                case InstanceType.GOLD:
                    _selectedTab = _goldInstanceTab;
                    _selectUnlockLevel = _goldUnlockLevel;
                    break;
                case InstanceType.EXP:
                    _selectedTab = _expInstanceTab;
                    _selectUnlockLevel = _expUnlockLevel;
                    break;
                case InstanceType.FRAG:
                    _selectedTab = _fragInstanceTab;
                    _selectUnlockLevel = _fragUnlockLevel;
                    break;
                case InstanceType.FATE:
                    _selectedTab = _fateInstanceTab;
                    _selectUnlockLevel = _fateUnlockLevel;
                    break;
            }
        }

        protected override void LoadContent()
        {
            _goldInstanceTab = UIUtil.SetComponent<UIInstanceTab>(transform, "allContent/content/InstanceSelection/goldInstanceTab");
            _newGoldInstanceHelper = UIUtil.SetComponent<NewDotHelper>(transform, "allContent/content/InstanceSelection/goldInstanceTab");
            _expInstanceTab = UIUtil.SetComponent<UIInstanceTab>(transform, "allContent/content/InstanceSelection/expInstanceTab");
            _newExpInstanceHelper = UIUtil.SetComponent<NewDotHelper>(transform, "allContent/content/InstanceSelection/expInstanceTab");
            _fragInstanceTab = UIUtil.SetComponent<UIInstanceTab>(transform, "allContent/content/InstanceSelection/fragInstanceTab");
            _newFragInstanceHelper = UIUtil.SetComponent<NewDotHelper>(transform, "allContent/content/InstanceSelection/fragInstanceTab");
            _fateInstanceTab = UIUtil.SetComponent<UIInstanceTab>(transform, "allContent/content/InstanceSelection/fateInstanceTab");
            _newFateInstanceHelper = UIUtil.SetComponent<NewDotHelper>(transform, "allContent/content/InstanceSelection/fateInstanceTab");
            _instanceScrollRect = UIUtil.FindComponent<LoopVerticalScrollRect>(transform, "allContent/content/InstanceSelection/InstanceVerticalRect");
            _challengeRemain = UIUtil.FindComponent<Text>(transform, "allContent/content/challengeRemain/valueBg/value");
            _addTicketBtn = UIUtil.FindComponent<Transform>(transform, "allContent/content/challengeRemain/addBtn").gameObject;
            _purchaseTip = UIUtil.SetComponent<UIInstancePurchaseTip>(transform, "allContent/purchaseTip");
            _returnBtn = UIUtil.FindComponent<Transform>(transform, "allContent/returnButton").gameObject;
            _tipBtn = UIUtil.FindComponent<Transform>(transform, "allContent/content/tipButton").gameObject;
            _timeLabel = UIUtil.FindComponent<Text>(transform, "allContent/content/windowTipLabel");
        }
        #region 事件相应

        protected override void InitEventListener()
        {
            // Listens on three channels: "Logic2UI" for challenge and ticket results, "UI2UI" for
            // item clicks, and "NewLogic2UI" for reward red dots. RemoveEventListener must remove
            // the same three handlers.
            MMMessageSystem.Instance.AddListener(HandleLogic2UIMessage, "Logic2UI");
            MMMessageSystem.Instance.AddListener(HandleUI2UIMessage, "UI2UI");
            MMMessageSystem.Instance.AddListener(HandleNewLogic2UIMessage, "NewLogic2UI");
        }

        protected override void RemoveEventListener()
        {
            MMMessageSystem.Instance.RemoveListener(HandleUI2UIMessage, "UI2UI");
            MMMessageSystem.Instance.RemoveListener(HandleLogic2UIMessage, "Logic2UI");
            MMMessageSystem.Instance.RemoveListener(HandleNewLogic2UIMessage, "NewLogic2UI");
        }

        private void HandleNewLogic2UIMessage(object sender, MMMessageEventArgs e)
        {
            // Each reward message updates only its own tab's red dot, which is lit while the
            // matching blackboard counter is above 0.
            switch (e.MsgId)
            {
                case (int)MsgId.GetInstanceRushWinReward:
                    _newGoldInstanceHelper.SetNewDot(GS2CSHandler.BlackBoard.GetInt("unReceivedGoldInstance") > 0);
                    break;
                case (int)MsgId.ReqExpInstanceReward:
                    _newExpInstanceHelper.SetNewDot(GS2CSHandler.BlackBoard.GetInt("unReceivedExpInstance") > 0);
                    break;
                case (int)MsgId.ReqHeroFragInstanceReward:
                    _newFragInstanceHelper.SetNewDot(GS2CSHandler.BlackBoard.GetInt("unReceivedHeroFragInstance") > 0);
                    break;
                case (int)MsgId.ReqFateInstanceReward:
                    _newFateInstanceHelper.SetNewDot(GS2CSHandler.BlackBoard.GetInt("unReceivedFateInstance") > 0);
                    break;
            }
        }

        private void HandleUI2UIMessage(object sender, MMMessageEventArgs eventArgs)
        {
            int _msgId = eventArgs.MsgId;
            switch (_msgId)
            {
                case (int)MsgId.ChallengeInstance:
                    // The count comes from the selected tab, not from the instance id; at 0, a
                    // short message is shown instead of the team setup.
                    if (GetChallengeRemain() > 0)
                    {
                        // The message must be an InstanceChallengeEventArgs, since its instanceId
                        // is read below and passed on as NextFightPara.
                        InstanceChallengeEventArgs eventData = eventArgs as InstanceChallengeEventArgs;
                        UISetTeamPosData setTeamPosData = new UISetTeamPosData();
                        setTeamPosData.ChooseType = HeroCountryType.All;
                        setTeamPosData.HeroDatas = CommonUtil.GetTeamPosList(User.Me.GetHeroes());
                        setTeamPosData.Type = TeamPosType.ATTACK;
                        setTeamPosData.OpenSource = TeamPosSourceType.INSTANCE_FIGHT;
                        setTeamPosData.enemyType = SetTeamPosDataEnemyTeamType.VSEnemyTeam;
                        setTeamPosData.NextFightPara = eventData.instanceId;

                        InstanceInfo info = StageManager.Instance.GetInstanceInfoById(eventData.instanceId);

                        // Enemy slot i gets boss i's template, the instance's single BossLevel and
                        // that boss's country; slots past BossId.Length are left as
                        // UISetTeamPosData set them.
                        for (int i = 0; i < info.BossId.Length; i++)
                        {
                            var bossInfo = MonsterManager.Instance.GetTemplateBossInfo(info.BossId[i]);
                            setTeamPosData.EnemyTeamHero[i] = bossInfo;
                            setTeamPosData.EnemyTeamLevel[i] = info.BossLevel;
                            setTeamPosData.EnemyTeamCountry[i] = bossInfo.CountryType;
                        }

                        setTeamPosData.InitPet = User.Me.GetPetBattleInfo(TeamPosType.ATTACK);
                        setTeamPosData.CurrentPet = setTeamPosData.InitPet;
                        // Fills the five attack slots: team position ids 1..5 map to positionInfo
                        // 0..4, so the hero at position 3 goes to index 2. An empty position
                        // stores null and adds no id.
                        for (int i = 1; i < 6; i++)
                        {
                            var hero = setTeamPosData.HeroDatas.Find(t => t.GetTeamPosId(TeamPosType.ATTACK) == i);
                            setTeamPosData.positionInfo[i - 1] = hero;
                            if (hero != null)
                            {
                                setTeamPosData.InPositionHeroUserId.Add(hero.UserHeroId);
                            }
                        }
                        DQWindowManager.Instance.OpenWindow<UISetTeamPosPopup>(setTeamPosData);
                    }
                    else
                    {
                        UIUtil.ShowShortMessage(LocalizationHelper.FormatString("Local_CS_ZYY_18"));//"挑战次数已用尽"
                    }
                    break;
                case (int)MsgId.ChallengeInstanceSweep:
                    if (GetChallengeRemain() > 0)
                    {
                    // A sweep needs no team setup and sends the instance id straight to the
                    // server.
                    CS2GSHandler.ReqInstanceRunshData((eventArgs as InstanceChallengeEventArgs).instanceId);
                    }
                    else
                    {
                        UIUtil.ShowShortMessage(LocalizationHelper.FormatString("Local_CS_ZYY_18"));//"挑战次数已用尽"
                    }
                    break;
            }
        }
        private void HandleLogic2UIMessage(object sender, MMMessageEventArgs eventArgs)
        {
            int _msgId = eventArgs.MsgId;
            switch (_msgId)
            {
                case (int)MsgId.GetInstanceInfo:// 获取副本信息返回（挑战副本）
                    // A challenge result changes only the remaining count, so -1 tells
                    // RefreshChallengeRemainUI to keep the stored purchase count.
                    int type1 = GS2CSHandler.BlackBoard.GetInfo<int>("instanceType");
                    int remain1 = GS2CSHandler.BlackBoard.GetInfo<int>("instanceChallengeRemain");
                    RefreshChallengeRemainUI((InstanceType)type1, remain1, -1);
                    break;
                case (int)MsgId.PurchaseInstanceChallengeTicket://购买副本门票返回（购买副本）
                    // A ticket purchase result also carries the new purchase total, which changes
                    // the denominator of the "left/total" label.
                    int type2 = GS2CSHandler.BlackBoard.GetInfo<int>("ModuleType");
                    int remain2 = GS2CSHandler.BlackBoard.GetInfo<int>("TicketRemain");
                    int purchaseTimes = GS2CSHandler.BlackBoard.GetInfo<int>("TicketPurchaseTimes");
                    RefreshChallengeRemainUI((InstanceType)type2, remain2, purchaseTimes);
                    break;
            }
        }
        #endregion
        public override void OnUpdate()
        {
            base.OnUpdate();
            // Accumulates frame time and redraws the reset countdown about once per second. The
            // counter resets to 0 and drops any excess, e.g. 0.6 + 0.5 = 1.1 refreshes and
            // restarts at 0.
            timeCounter += Time.deltaTime;
            if (timeCounter > 1)
            {
                RefreshTimeLabel();
                timeCounter = 0;
            }
        }

        private void RefreshTimeLabel()
        {
            // Secs2NextReset is truncated to whole seconds before formatting.
            _timeLabel.text = LocalizationHelper.FormatString("Local_CS_JG_207",UIUtil.FormatSecDisplay((int)ScheduleManager.Instance.Secs2NextReset));
        }

        // 切换副本类型radio
        private void SwitchTab()
        {
            // All four tabs are first drawn unselected, then the selected one is drawn again with
            // true; the last call wins, so one selection frame is left showing.
            _goldInstanceTab.RefreshTabUI(false, _goldUnlockLevel);
            _expInstanceTab.RefreshTabUI(false, _expUnlockLevel);
            _fragInstanceTab.RefreshTabUI(false, _fragUnlockLevel);
            _fateInstanceTab.RefreshTabUI(false, _fateUnlockLevel);
            _selectedTab.RefreshTabUI(true, _selectUnlockLevel);
        }

        #region 界面刷新
        private void RefreshUI()
        {
            RefreshTimeLabel();
            // Rebuilds the list for the selected type and shows what is left over the base plus
            // purchases; e.g. goldChallengeLeft 1, basePurchase 2 and goldPurchaseTimes 3 give
            // "1/5".
            switch (_selectedTab.instanceType)
            {
                case InstanceType.GOLD:
                    CreatItems(_instanceWindowData.goldItemList);
                    var allGoldChallenge = _instanceWindowData.basePurchase + _instanceWindowData.goldPurchaseTimes;
                    _challengeRemain.text = String.Format("{0}/{1}", _instanceWindowData.goldChallengeLeft, allGoldChallenge); 
                    break;
                case InstanceType.EXP:
                    CreatItems(_instanceWindowData.expItemList);
                    var allExpChallenge = _instanceWindowData.basePurchase + _instanceWindowData.expPurchaseTimes;
                    _challengeRemain.text = String.Format("{0}/{1}", _instanceWindowData.expChallenageLeft, allExpChallenge);
                    break;
                case InstanceType.FRAG:
                    CreatItems(_instanceWindowData.fragItemList);
                    var allFragChallenge = _instanceWindowData.basePurchase + _instanceWindowData.fragPurchaseTimes;
                    _challengeRemain.text = String.Format("{0}/{1}", _instanceWindowData.fragChallengeLeft, allFragChallenge);
                    break;
                case InstanceType.FATE:
                    CreatItems(_instanceWindowData.fateItemList);
                    var allFateChallenge = _instanceWindowData.basePurchase + _instanceWindowData.fatePurchaseTimes;
                    _challengeRemain.text = String.Format("{0}/{1}", _instanceWindowData.fateChallengeLeft, allFateChallenge);
                    break;
            }
        }

        // 获取对应副本剩余挑战次数
        private int GetChallengeRemain()
        {
            // The count stays 0 if the selected type matches no case, which makes challenge and
            // sweep clicks show the used-up message.
            int num = 0;
            switch (_selectedTab.instanceType)
            {
                case InstanceType.GOLD:
                    num = _instanceWindowData.goldChallengeLeft;
                    break;
                case InstanceType.EXP:
                    num = _instanceWindowData.expChallenageLeft;
                    break;
                case InstanceType.FRAG:
                    num = _instanceWindowData.fragChallengeLeft;
                    break;
                case InstanceType.FATE:
                    num = _instanceWindowData.fateChallengeLeft;
                    break;
            }
            return num;
        }

        /// <summary>
        /// 副本每次挑战或者购买后，剩余挑战次数发生了变化，这里刷新界面上的次数
        /// </summary>
        /// <param name="type">对应副本类型</param>
        /// <param name="num">对应类型的剩余挑战次数</param>
        /// <param name="purchaseTimes">购买次数，如果是-1表示挑战操作，则不会有购买次数修改</param>
        private void RefreshChallengeRemainUI(InstanceType type, int num, int purchaseTimes = 2)
        {
            // The data is updated for any type, but the label is redrawn only when that type is
            // the selected tab; the other tabs show the stored values on their next RefreshUI.
            if (type == InstanceType.GOLD)
            {
                _instanceWindowData.goldChallengeLeft = num;
                // -1 marks a challenge result and leaves the stored purchase count as it is.
                if (purchaseTimes != -1)
                {
                    _instanceWindowData.goldPurchaseTimes = purchaseTimes;
                }
                if (_selectedTab.instanceType == InstanceType.GOLD)
                {
                    var goldAll = _instanceWindowData.basePurchase + _instanceWindowData.goldPurchaseTimes;
                    _challengeRemain.text = String.Format("{0}/{1}", num, goldAll);
                }
            }
            else if (type == InstanceType.EXP)
            {
                _instanceWindowData.expChallenageLeft = num;
                if (purchaseTimes != -1)
                {
                    _instanceWindowData.expPurchaseTimes = purchaseTimes;
                }
                if (_selectedTab.instanceType == InstanceType.EXP)
                {
                    var expAll = _instanceWindowData.basePurchase + _instanceWindowData.expPurchaseTimes;
                    _challengeRemain.text = String.Format("{0}/{1}", num, expAll);
                }
            }
            else if (type == InstanceType.FRAG)
            {
                _instanceWindowData.fragChallengeLeft = num;
                if (purchaseTimes != -1)
                {
                    _instanceWindowData.fragPurchaseTimes = purchaseTimes;
                }
                if (_selectedTab.instanceType == InstanceType.FRAG)
                {
                    var fragAll = _instanceWindowData.basePurchase + _instanceWindowData.fragPurchaseTimes;
                    _challengeRemain.text = String.Format("{0}/{1}", num, fragAll);
                }
            }
            else if (type == InstanceType.FATE)
            {
                _instanceWindowData.fateChallengeLeft = num;
                if (purchaseTimes != -1)
                {
                    _instanceWindowData.fatePurchaseTimes = purchaseTimes;
                }
                if (_selectedTab.instanceType == InstanceType.FATE)
                {
                    var fateAll = _instanceWindowData.basePurchase + _instanceWindowData.fatePurchaseTimes;
                    _challengeRemain.text = String.Format("{0}/{1}", num, fateAll);
                }
            }
        }

        /// <summary>
        /// 设置红点
        /// </summary>
        private void SetBtnRedDotUI()
        {
            // Sets all four red dots at once from the blackboard counters when the window opens;
            // later changes come one type at a time through HandleNewLogic2UIMessage.
            _newGoldInstanceHelper.SetNewDot(GS2CSHandler.BlackBoard.GetInt("unReceivedGoldInstance") > 0);
            _newExpInstanceHelper.SetNewDot(GS2CSHandler.BlackBoard.GetInt("unReceivedExpInstance") > 0);
            _newFragInstanceHelper.SetNewDot(GS2CSHandler.BlackBoard.GetInt("unReceivedHeroFragInstance") > 0);
            _newFateInstanceHelper.SetNewDot(GS2CSHandler.BlackBoard.GetInt("unReceivedFateInstance") > 0);
        }

        private void CreatItems(List<UIInstanceItemData> dataList)
        {
            int lv = User.Me.Level;
            // Old cells and loop data are cleared first, because itemLoopData is the same list
            // reused for every tab.
            _instanceScrollRect.ClearCells();
            _instanceWindowData.itemLoopData.Clear();
            int startPosition = -1;
            for (var i = 0; i < dataList.Count; i++)
            {
                _instanceWindowData.itemLoopData.Add(new UIInstanceItemLoopData(dataList[i]));
                // Records the first item whose unlockStage is above the player's level, i.e. the
                // first locked item.
                if (dataList[i].unlockStage>lv && startPosition == -1)
                {
                    startPosition = i;
                }
            }   
            _instanceScrollRect.PrepareData(_instanceWindowData.itemLoopData.ToArray());
            _instanceScrollRect.SetDataHandler(DataHandler);
            // Scrolls to one row before the first locked item so the last unlocked one stays in
            // view; stages 1, 10, 20, 30 with player level 15 make index 2 the first locked item,
            // so the list starts at 1.
            if (startPosition >= 1)
            {
                _instanceScrollRect.RefillCells(startPosition - 1);
            }
            else
            {
                // Reached when no item is locked (-1), when index 0 is locked, or when the list is
                // empty. Scrolling is then enabled below only for more than 4 rows.
                _instanceScrollRect.RefillCells(0);    
            }    
            // 设置是否滚动
            _instanceScrollRect.vertical = _instanceWindowData.itemLoopData.Count > 4;
        }

        private void DataHandler(Transform trans, LoopScrollBaseData[] data, int index)
        {
            // Each visible cell is bound through the shared UIInstanceItem.Instance in this order:
            // content from the cell's transform, then button events for data[index], then a
            // refresh with that entry.
            UIInstanceItem.Instance.ReloadContent(trans);
            UIInstanceItem.Instance.InitButtonEvents(data, index);
            UIInstanceItem.Instance.Refresh(data[index]);
        }
        #endregion

        public override void Open(UIBaseData baseData)
        {
            base.Open(baseData);
            // baseData must be a UIInstanceWindowData with four non-empty lists, since element 0
            // of each list gives that tab's unlock level.
            _instanceWindowData = baseData as UIInstanceWindowData;
            _selectedTab = _goldInstanceTab;
            _goldUnlockLevel = _instanceWindowData.goldItemList[0].unlockStage;
            _expUnlockLevel = _instanceWindowData.expItemList[0].unlockStage;
            _fragUnlockLevel = _instanceWindowData.fragItemList[0].unlockStage;
            _fateUnlockLevel = _instanceWindowData.fateItemList[0].unlockStage;
            _selectUnlockLevel = _goldUnlockLevel;
            // A pending tab choice can be left in the blackboard under "instanceType". It is
            // applied once and reset to -1, so a later open with no new value starts on gold.
            int type = GS2CSHandler.BlackBoard.GetInfo<int>("instanceType", -1);
            if (type != -1)
            {
                SetSelectTab((InstanceType)type);
                GS2CSHandler.BlackBoard.WriteInfo("instanceType", -1);
            }
            SwitchTab();
            SetBtnRedDotUI();
            RefreshUI();
            // Casts an instance-info request on "UI2UI"; this window's own UI2UI handler has no
            // case for that id.
            MMMessageSystem.Instance.CastEvent((int)MsgId.GetInstanceInfo, "UI2UI");
            transform.gameObject.GetComponent<UITweenAnimationController>().PlayTweenAnimation(1, false, null);
            CommonConfig.Instance.PlayCommonSoundEffect(ECommonSound.副本页面开启);
        }
    }
    
}
