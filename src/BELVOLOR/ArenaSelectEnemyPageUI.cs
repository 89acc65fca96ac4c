/*
 * Shows the arena opponent-selection popup. Open and OpenRefresh store the page data, and
 * RefreshUI sorts its enemy list and fills the fixed set of opponent slots found under content.
 * The refresh button sends a match request. When a Logic2UI message with id 53 arrives, the new
 * enemy list is read from the blackboard and the slots are redrawn. The fast-fight checkmark
 * mirrors User.Me.LocalConfig.ArenaFastFight and can only be switched once the player's current
 * stage reaches the unlock stage for ModuleUnlockType.跳过战斗.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using MMLib;
using MMLib.UI;

namespace BELVOLOR
{
    /// <summary>
    /// Data the window is opened with; the same instance is kept and has its enemy list replaced
    /// when a new match result arrives.
    /// </summary>
    public class ArenaSelectEnemyPageData : UIBaseData
    {
        public List<ArenaHeroShowData> CurrentEnemyInfoList = new List<ArenaHeroShowData>();
        public int MyTotalPower;
        public bool IsFree;
    }

    [UIWindow("ArenaWindow/ArenaSelectEnemyPage", UIWindowType.Popup)]
    public class ArenaSelectEnemyPageUI : UIBaseWindow
    {
        private Button closeButton;
        private Text myTotalPowerLabel;
        private Button refreshButton;
        private Transform content;
        private GameObject _fastFightMode;
        private GameObject _fastFightSwitchBtn;
        
        private ArenaSelectOpponentPrefabUI[] Opponents;

        private ArenaSelectEnemyPageData _pageData;

        protected override void Init()
        {
            // The handlers below use closeButton, refreshButton, _fastFightSwitchBtn and content,
            // so LoadContent must have filled them before this runs.
            base.Init();

            UIEventListener.Get(closeButton.gameObject).OnClick = (a, b) => {
                gameObject.SetActive(false);
            };

            UIEventListener.Get(refreshButton.gameObject).OnClick = (a, b) => {
                CS2GSHandler.ReqMatchArenaEnemies();
            };
            UIEventListener.Get(_fastFightSwitchBtn).OnClick = (a, b) => { //可竞技场跳过战斗
                // For example, if the unlock stage is 30, a player at stage 30 or above toggles
                // the setting, and a player at stage 29 only gets the short message with 30 in it.
                var stageId = HUSingleton<CommonConfig>.Instance.GetUnlockStageByModuleId(ModuleUnlockType.跳过战斗);
                if (User.Me.CurStageId >= stageId)
                {
                    User.Me.SwitchArenaFastFightStatus();
                    RefreshFastFightMode();
                }
                else
                {
                    UIUtil.ShowShortMessage(LocalizationHelper.FormatString("Local_CS_Hypnus_57", stageId.ToString()));
                }
            };

            // The number of child slots under content sets how many opponents can ever be shown.
            Opponents = UIUtil.SetComponentsInChildren<ArenaSelectOpponentPrefabUI>(content);
        }

        protected override void LoadContent()
        {
            closeButton = UIUtil.FindComponent<Button>(transform, "bg/closeButton");
            myTotalPowerLabel = UIUtil.FindComponent<Text>(transform, "bg/totalFightPowerBar/fightPowerLabel");
            refreshButton = UIUtil.FindComponent<Button>(transform, "bg/refreshButton");
            content = UIUtil.FindComponent<Transform>(transform, "bg/content");
            _fastFightSwitchBtn = UIUtil.FindComponent<Transform>(transform, "bg/fastFight").gameObject;
            _fastFightMode = UIUtil.FindComponent<Transform>(_fastFightSwitchBtn.transform, "checkmark").gameObject;
        }

        public override void Open(UIBaseData baseData)
        {
            base.Open(baseData);
            _pageData = baseData as ArenaSelectEnemyPageData;

            RefreshUI();
            RefreshFastFightMode();
            // The tween plays only on Open; OpenRefresh redraws without it.
            gameObject.GetComponent<UITweenAnimationController>().PlayTweenAnimation(1);
        }

        public override void OpenRefresh(UIBaseData baseData)
        {
            _pageData = baseData as ArenaSelectEnemyPageData;

            RefreshUI();
            RefreshFastFightMode();
        }

        protected override void InitEventListener()
        {
            HUSingleton<MMMessageSystem>.Instance.AddListener(HandleUI2UIMessage, "UI2UI");
            HUSingleton<MMMessageSystem>.Instance.AddListener(HandleLogic2UIMessage, "Logic2UI");
        }
        protected override void RemoveEventListener()
        {
            HUSingleton<MMMessageSystem>.Instance.RemoveListener(HandleUI2UIMessage, "UI2UI");
            HUSingleton<MMMessageSystem>.Instance.RemoveListener(HandleLogic2UIMessage, "Logic2UI");
        }

        private void RefreshUI()
        {
            // Sorts the caller's list in place, so the data object keeps the sorted order.
            _pageData.CurrentEnemyInfoList.Sort(new ArenaEnemySorter(true));

            // Every slot is hidden first so that slots beyond the current list do not keep showing
            // stale opponents.
            for (int i = 0; i < Opponents.Length; i++)
            {
                Opponents[i].gameObject.SetActive(false);
            }

            // Stops at the shorter of the two lengths: with 4 slots and 6 enemies, slots 0–3 show
            // the first four sorted entries; with 2 enemies, slots 2 and 3 stay hidden.
            for (int i = 0; i < _pageData.CurrentEnemyInfoList.Count && i < Opponents.Length; i++)
            {
                Opponents[i].gameObject.SetActive(true);
                Opponents[i].RefreshUI(_pageData.CurrentEnemyInfoList[i], _pageData.CurrentEnemyInfoList[i].ArenaListID, _pageData.IsFree);
            }

            myTotalPowerLabel.text = LocalizationHelper.FormatString("Local_CS_JG_16", _pageData.MyTotalPower);
        }

        private void HandleUI2UIMessage(object sender, MMMessageEventArgs eventArgs)
        {
            var id = eventArgs.MsgId;
        }

        private void HandleLogic2UIMessage(object sender, MMMessageEventArgs eventArgs)
        {
            var id = eventArgs.MsgId;

            if (id == 53)
            {
                var pageData = GS2CSHandler.BlackBoard.GetInfo<ArenaSelectEnemyPageData>("ArenaMatchEnemyData", null);
                // Only the enemy list is replaced; MyTotalPower and IsFree keep the values from
                // the last Open or OpenRefresh.
                _pageData.CurrentEnemyInfoList = pageData.CurrentEnemyInfoList;

                RefreshUI();
            }
        }

        private void RefreshFastFightMode()
        {
            // The checkmark is driven from the stored setting, not toggled locally, so it stays in
            // step after Open, OpenRefresh and each switch.
            _fastFightMode.SetActive(User.Me.LocalConfig.ArenaFastFight);
        }
    }
}
