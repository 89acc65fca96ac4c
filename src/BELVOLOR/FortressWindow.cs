/*
 * Drives the main screen of a fortress run. A singleton data object holds the run state and the
 * loaded map description, and the window reads it to draw the map, team, coins, items and relics.
 * Open first acts on the run status by opening a popup or sending a request, then calls
 * RefreshFortressGame, which rebuilds the map prefab only when the map id changes and then redraws
 * every panel. After that, ids arriving on the "Fortress_L2U" channel choose which panels to
 * redraw. Ids on "Fortress_U2U" turn node taps and confirmations into server requests or into
 * opening the fight window.
 */
using System;
using System.Collections.Generic;
using MMLib;
using MMLib.UI;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using Gamelogic;

namespace BELVOLOR
{
    /// <summary>
    /// Shared run state reached through UISingletonBaseData&lt;UIFortressWindowData&gt;.Instance,
    /// including from the item popup. UserData carries the status, map id, current node, heroes,
    /// items and relics. UIData holds the map description the client has loaded for that map id.
    /// </summary>
    public class UIFortressWindowData : UISingletonBaseData<UIFortressWindowData>
    {
        public FortressUserData UserData = new FortressUserData ();
        public FortressUIData UIData = new FortressUIData ();

        /// <summary>
        /// Looks the current node id up in the loaded map. CurrentMap must already be set, which
        /// RefreshFortressGame does on Open; while it is null this call throws a
        /// NullReferenceException.
        /// </summary>
        public FortressNodeInfo GetCurrentNode ()
        {
            return UIData.CurrentMap.GetNode (UserData.CurrentNodeId);
        }
    }

    /// <summary>
    /// Client-side cache. RefreshFortressGame compares CurrentMap.MapId with UserData.MapId to
    /// decide whether the map prefab must be rebuilt.
    /// </summary>
    public class FortressUIData
    {
        public FortressMapInfo CurrentMap;
    }

    [UIWindow("FortressWindow/FortressWindow", UIWindowType.Normal, 0, true)]
    public class UIFortressWindow : UIBaseWindow
    {
        #region RealTimeData
        /// <summary>
        /// Assigned in Open with an "as" cast, so it is null until Open runs or if Open receives
        /// another data type. Every refresh and handler dereferences it.
        /// </summary>
        UIFortressWindowData _windowData;
        #endregion

        #region UI Components
        Transform _mapContentParent;
        GameObject _setTeamBtn;
        GameObject _backBtn;
        GameObject _hintBtn;
        GameObject _giveUpBtn;
        GameObject _revivalBtn;
        Text _stageInfoLabel;
        Text _coinLabel;
        Transform _relicBar;
        Transform _usedItemBar;
        Transform _itemBar;
        /// <summary>
        /// Slot i shows the hero whose TeamPosId is i + 1, and the array length bounds the team
        /// loop.
        /// </summary>
        UIFortressMyTeamHeroItem[] _myTeamHeroItems;
        UIFortressMainWindowItem[] _myItemList;
        /// <summary>
        /// Grows as relics are gained but never shrinks; surplus entries are only hidden.
        /// </summary>
        List<UIFortressMainWindowRelic> _myRelicList = new List<UIFortressMainWindowRelic> ();
        #endregion

        GameObject _cachedMap;
        /// <summary>
        /// Stays null until CreateMap runs, and RefreshMap skips node states while it is null.
        /// </summary>
        UIFortressMapInfo _uiMapInfo;
        /// <summary>
        /// Comparer passed to List.Sort in ConfirmFight; the order it produces becomes the order of
        /// the skill buttons in the fight window.
        /// </summary>
        HeroSortBySkillPos<FortressHeroInfo> _heroSkillSorter = new HeroSortBySkillPos<FortressHeroInfo> () {
            Type = TeamPosType.FORTRESS,
        };

        /// <summary>
        /// Caches components by hierarchy path in the window prefab, so renaming or moving a child
        /// means updating the matching string here. Init and the refresh methods use these fields.
        /// </summary>
        protected override void LoadContent ()
        {
            _mapContentParent = UIUtil.FindComponent<Transform> (this.transform, "mapScroll/Viewport/Content");
            _setTeamBtn = UIUtil.FindComponent<Transform> (this.transform, "bottomBar/teamDetailBar/setTeamButton").gameObject;
            _backBtn = UIUtil.FindComponent<Transform> (this.transform, "bottomBar/backbutton").gameObject;
            Transform teamHeroParent = UIUtil.FindComponent<Transform> (transform, "bottomBar/teamDetailBar/heroes");
            _myTeamHeroItems = UIUtil.SetComponentsInChildren<UIFortressMyTeamHeroItem> (teamHeroParent);
            _itemBar = UIUtil.FindComponent<Transform> (transform, "topBar/itemBar");
            _myItemList = UIUtil.SetComponentsInChildren<UIFortressMainWindowItem> (_itemBar);
            _hintBtn = UIUtil.FindComponent<Transform> (transform, "topBar/hintButton").gameObject;
            _giveUpBtn = UIUtil.FindComponent<Transform> (transform, "topBar/exitButton").gameObject;
            _revivalBtn = UIUtil.FindComponent<Transform> (transform, "bottomBar/teamDetailBar/revivalButton").gameObject;
            _stageInfoLabel = UIUtil.FindComponent<Text> (transform, "topBar/levelBar/levelLabel");
            _coinLabel = UIUtil.FindComponent<Text> (transform, "topBar/goldBar/goldLabel");
            _relicBar = UIUtil.FindComponent<Transform> (transform, "relicBar");
            _usedItemBar = UIUtil.FindComponent<Transform> (transform, "usedItemBar");
        }

        protected override void Init ()
        {
            base.Init ();

            // Hands the run's hero list and pet to the team popup with the All country filter.
            // RefreshInTeamHeroes runs before the popup opens so that it starts from the current
            // team.
            UIEventListener.Get (_setTeamBtn).OnClick = (x, y) => {
                UIFortressSetTeamPosData windowData = new UIFortressSetTeamPosData ();
                windowData.HeroDatas = _windowData.UserData.FortressHeros;
                windowData.ChooseType = HeroCountryType.All;
                windowData.CurrentPet = _windowData.UserData.FortressPet;
                windowData.RefreshInTeamHeroes ();
                DQWindowManager.Instance.OpenWindow<UIFortressSetTeamPopup> (windowData);
            };

            UIEventListener.Get (_revivalBtn.gameObject).OnClick = (x, y) => {
                // Counts fallen heroes. With HP values of 0, 4500 and 10000 the count is 1 and the
                // revive cost check is requested; with no fallen hero only a message is shown and
                // nothing is sent.
                int zeroHpNum = _windowData.UserData.FortressHeros.CountAll (h => h.UserData.HpPercent <= 0);

                if (zeroHpNum == 0) {
                    UIUtil.ShowFortressShortMessage (LocalizationHelper.FormatString ("Local_CS_Hypnus_74"));
                } else {
                    CS2GSHandler_Fortress.ReqCheckFortressReviveCost ();
                }
            };

            UIEventListener.Get (_hintBtn.gameObject).OnClick = (x, y) => {
                UIUtil.ShowFortressShortMessage (LocalizationHelper.FormatString ("Local_CS_JG_247"));
            };

            // Opens a Mode 2 confirmation popup. The give-up request goes out only through
            // OnConfirm, so cancelling sends nothing.
            UIEventListener.Get (_giveUpBtn.gameObject).OnClick = (GameObject a, PointerEventData b) => {
                FortressMessagePopupData windowData2 = new FortressMessagePopupData ();
                windowData2.Mode = 2;
                windowData2.Content = LocalizationHelper.FormatString ("Local_CS_JG_252");
                windowData2.OnConfirm = CS2GSHandler_Fortress.ReqGiveUpFortrss;
                DQWindowManager.Instance.OpenWindow<UIFortressMessagePopup> (windowData2);
            };

            UIEventListener.Get (_backBtn).OnClick = (GameObject a, PointerEventData b) => {
                DQWindowManager.Instance.OpenWindow<UICastleWindow> (null);
            };
        }

        /// <summary>
        /// Subscribes to both fortress channels. Any channel added here must also be removed in
        /// RemoveEventListener.
        /// </summary>
        protected override void InitEventListener ()
        {
            HUSingleton<MMMessageSystem>.Instance.AddListener (HandleFortressL2UMessage, "Fortress_L2U");
            HUSingleton<MMMessageSystem>.Instance.AddListener (HandleFortressU2UMessage, "Fortress_U2U");
        }

        protected override void RemoveEventListener ()
        {
            HUSingleton<MMMessageSystem>.Instance.RemoveListener (HandleFortressL2UMessage, "Fortress_L2U");
            HUSingleton<MMMessageSystem>.Instance.RemoveListener (HandleFortressU2UMessage, "Fortress_U2U");
        }

        /// <summary>
        /// Each message id selects which panels to redraw. Id 0 also triggers the current node, id
        /// 6 does a full refresh and resets the scroll position, and ids not listed are ignored.
        /// </summary>
        void HandleFortressL2UMessage (object sender, MMMessageEventArgs e)
        {
            switch (e.MsgId) {
            case 0:
                RefreshMap ();
                TriggerCurrentNode ();
                break;
            case 1:
                RefreshMyTeamHeroes ();
                break;
            case 7:
            case 8:
                RefreshOtherUI ();
                RefreshMyTeamHeroes ();
                break;
            case 2:
            case 9:
                RefreshOtherUI ();
                break;
            case 3:
                RefreshMap ();
                break;
            case 4:
                RefreshMyTeamHeroes ();
                break;
            case 5:
                RefreshOtherUI ();
                break;
            case 6:
                RefreshFortressGame ();
                ScrollToStartPos ();
                break;
            }
        }

        /// <summary>
        /// Uses the same anchored position (0, 630) as CreateMap, so the two values have to change
        /// together.
        /// </summary>
        void ScrollToStartPos ()
        {
            _mapContentParent.GetComponent<RectTransform> ().anchoredPosition = new Vector2 (0f, 630f);
        }

        /// <summary>
        /// The nested ifs act as a switch. Id 2 is a node selection, id 7 confirms a fight, id 11
        /// depends on the status, and every other id returns.
        /// </summary>
        void HandleFortressU2UMessage (object sender, MMMessageEventArgs e)
        {
            int msgId = e.MsgId;
            if (msgId != 2) {
                if (msgId != 7) {
                    if (msgId != 11) {
                        return;
                    }
                    // Id 11 acts only in 选择BOSS奖励, where it asks for the reward again, or in
                    // 游戏结束阶段, where it asks to exit; in any other status it does nothing.
                    if (_windowData.UserData.Status == FortressStatus.选择BOSS奖励) {
                        CS2GSHandler_Fortress.ReqFortressBattleReward ();
                    } else if (_windowData.UserData.Status == FortressStatus.游戏结束阶段) {
                        CS2GSHandler_Fortress.ReqExitFortressGame ();
                    }
                } else {
                    ConfirmFight ();
                }
            } else {
                // The args must be a SelectFortressNodeArgs, otherwise the cast yields null and
                // reading Node throws. If the current node is already triggered, the tap asks to
                // move to the chosen node; if not, it re-triggers the current node, so a node has
                // to be resolved before the player can leave it.
                FortressNodeInfo node = ((e as SelectFortressNodeArgs)).Node;
                if (_windowData.UserData.IsCurrentNodeTriggered) {
                    CS2GSHandler_Fortress.ReqGotoNextNode (node.NodeId, (int)node.NodeType);
                } else {
                    TriggerCurrentNode ();
                }
            }
        }

        /// <summary>
        /// Acts on the stored status first, then always refreshes the whole screen and closes the
        /// menu window; Close reopens that menu window.
        /// </summary>
        public override void Open (UIBaseData baseData)
        {
            base.Open (baseData);
            _windowData = baseData as UIFortressWindowData;

            switch (_windowData.UserData.Status) {
            case FortressStatus.选择英雄阶段:
                UIFortressApplyPopupData popupUIData = new UIFortressApplyPopupData ();
                popupUIData.AllHeroData = User.Me.GetHeroes ();
                DQWindowManager.Instance.OpenWindow<UIFortressApplyPopup> (popupUIData);
                break;
            case FortressStatus.普通阶段:
                // The cached coin reward is shown once and then removed from the BlackBoard, so
                // opening the window again does not show it twice.
                FortressRewardData rewardData = GS2CSHandler.BlackBoard.GetInfo<FortressRewardData> ("CachedFortressCoinReward", null);
                if (rewardData != null) {
                    UIUtil.ShowFortressCommonReward (rewardData, null);
                    GS2CSHandler.BlackBoard.RemoveInfo ("CachedFortressCoinReward");
                }
                break;
            case FortressStatus.领取BOSS击杀奖励:
                DQWindowManager.Instance.OpenWindow<UIFortressBossChestPopup> (null);
                break;
            case FortressStatus.选择精英怪奖励:
                CS2GSHandler_Fortress.ReqFortressBattleReward ();
                break;
            case FortressStatus.选择BOSS奖励:
                CS2GSHandler_Fortress.ReqFortressBattleReward ();
                break;
            case FortressStatus.游戏结束阶段:
                CS2GSHandler_Fortress.ReqExitFortressGame ();
                break;
            }

            RefreshFortressGame ();

            DQWindowManager.Instance.CloseWindow<UIMenuWindow> ();
        }

        /// <summary>
        /// Redraws coins, item slots, relics and used items. The item loop stops at the shorter of
        /// the slot array and the items array, and a null item hides its slot. With 4 slots and 3
        /// items, slot 3 keeps whatever it showed before.
        /// </summary>
        void RefreshOtherUI ()
        {
            _coinLabel.text = _windowData.UserData.FortressCoin.ToString ();
            for (int i = 0; i < _myItemList.Length && i < _windowData.UserData.FortressItems.Length; i++) {
                FortressItemInfo item = _windowData.UserData.FortressItems [i];
                if (item == null) {
                    _myItemList [i].gameObject.SetActive (false);
                } else {
                    _myItemList [i].gameObject.SetActive (true);
                    _myItemList [i].RefreshUI (item);
                }
            }
            List<FortressRelicInfo> fortressRelicList = _windowData.UserData.FortressRelics;
            // Adds only the missing relic views. With 2 views and 5 relics, 3 are instantiated; if
            // the relics later drop to 1, 4 views are hidden and none are destroyed.
            int relicDiff = fortressRelicList.Count - _myRelicList.Count;
            if (relicDiff > 0) {
                for (int i = 0; i < relicDiff; i++) {
                    GameObject obj = ObjectManager.Instance.Instantiate ("Assets/Contents/Prefab/UIWindowPrefab/FortressWindow/FortressMainWindowRelicPrefab.prefab", _relicBar);
                    UIFortressMainWindowRelic cachedRelic = new UIFortressMainWindowRelic ();
                    cachedRelic.SetTransform (obj);
                    cachedRelic.transform.localPosition = new Vector3 (0f, 0f, 0f);
                    cachedRelic.transform.localScale = new Vector3 (0.9f, 0.9f, 0.9f);
                    _myRelicList.Add (cachedRelic);
                }
            }

            for (int i = 0; i < _myRelicList.Count; i++) {
                if (i < fortressRelicList.Count) {
                    _myRelicList [i].gameObject.SetActive (true);
                    _myRelicList [i].RefreshUI (fortressRelicList [i]);
                } else {
                    _myRelicList [i].gameObject.SetActive (false);
                }
            }

            // The used-item bar is cleared and then rebuilt with one view per entry in
            // ActivedItems on every refresh.
            for (int i = 0; i < _usedItemBar.childCount; i++) {
                Transform tmpRes = _usedItemBar.GetChild (i);
                ObjectManager.Instance.ReleaseObject (tmpRes.gameObject);
            }

            for (int i = 0; i < _windowData.UserData.ActivedItems.Count; i++) {
                GameObject obj = ObjectManager.Instance.Instantiate ("Assets/Contents/Prefab/UIWindowPrefab/FortressWindow/FortressMainWindowRelicPrefab.prefab", _usedItemBar);
                UIFortressMainWindowUsedItem cachedUsedItem = new UIFortressMainWindowUsedItem ();
                cachedUsedItem.SetTransform (obj);
                cachedUsedItem.RefreshUI (_windowData.UserData.ActivedItems [i]);
                cachedUsedItem.transform.localPosition = new Vector3 (0f, 0f, 0f);
                cachedUsedItem.transform.localScale = new Vector3 (0.9f, 0.9f, 0.9f);
            }
        }

        /// <summary>
        /// The map is rebuilt when none is loaded or the map id has changed. CurrentMap is assigned
        /// before CreateMap because CreateMap reads its PrefabPath and node data. The map, team and
        /// other panels are redrawn on every call.
        /// </summary>
        void RefreshFortressGame ()
        {
            // 如果地图与之前不一样
            if (_windowData.UIData.CurrentMap == null || _windowData.UIData.CurrentMap.MapId != _windowData.UserData.MapId) {
                _windowData.UIData.CurrentMap = HUSingleton<FortressManager>.Instance.GetMapInfo (_windowData.UserData.MapId);
                ClearMap ();
                CreateMap ();
            }
            RefreshMap ();
            RefreshMyTeamHeroes ();
            RefreshOtherUI ();
        }

        public override void Close ()
        {
            base.Close ();
            DQWindowManager.Instance.OpenWindow<UIMenuWindow> (null);
        }

        /// <summary>
        /// The label is formatted with the floor id and the number of steps in MovePath. If the
        /// status is 游戏结束阶段 or 选择英雄阶段, every node is drawn as normal. If there is no current node
        /// (id &lt;= 0), MovePath is drawn with the map's start nodes. Otherwise a triggered
        /// current node passes its ParentNodes and an untriggered one passes itself. When the map
        /// view is null, only the label changes.
        /// </summary>
        void RefreshMap ()
        {
            _stageInfoLabel.text = LocalizationHelper.FormatString ("Local_CS_JG_225", _windowData.UserData.FloorId, _windowData.UserData.MovePath.Length);

            if (_uiMapInfo != null) {
                if (_windowData.UserData.Status == FortressStatus.游戏结束阶段 || _windowData.UserData.Status == FortressStatus.选择英雄阶段) {
                    _uiMapInfo.RefreshAllNodesToNormal ();
                } else if (_windowData.UserData.CurrentNodeId <= 0) {
                    _uiMapInfo.RefreshAllNodesState (_windowData.UserData.MovePath, _windowData.UIData.CurrentMap.GetStartNodes ());
                } else {
                    FortressNodeInfo node = UISingletonBaseData<UIFortressWindowData>.Instance.GetCurrentNode ();
                    if (_windowData.UserData.IsCurrentNodeTriggered) {
                        _uiMapInfo.RefreshAllNodesState (_windowData.UserData.MovePath, node.ParentNodes);
                    } else {
                        _uiMapInfo.RefreshAllNodesState (_windowData.UserData.MovePath, node);
                    }
                }
            }
        }

        /// <summary>
        /// Slot 0 looks for TeamPosId 1, slot 1 for TeamPosId 2, and so on; Find returns the first
        /// match. A position with no hero hides its slot, and heroes whose position is outside the
        /// slot range are never shown.
        /// </summary>
        void RefreshMyTeamHeroes ()
        {
            for (int i = 0; i < _myTeamHeroItems.Length; i++) {
                int posId = i + 1;
                FortressHeroInfo heroInfo = _windowData.UserData.FortressHeros.Find (h => h.UserData.TeamPosId == posId);
                if (heroInfo == null) {
                    _myTeamHeroItems [i].gameObject.SetActive (false);
                } else {
                    _myTeamHeroItems [i].gameObject.SetActive (true);
                    _myTeamHeroItems [i].RefreshUI (heroInfo);
                }
            }
        }

        /// <summary>
        /// In either reward status the battle reward is requested again. In 普通阶段 the action depends
        /// on the current node type: the three monster types request a monster, the store and
        /// barrack types request their data, a random event sends the node id, and 宝箱 and 温泉 open
        /// the event popup locally with event data 1 and 2. Other statuses do nothing.
        /// </summary>
        void TriggerCurrentNode ()
        {
            if (_windowData.UserData.Status == FortressStatus.选择精英怪奖励 || _windowData.UserData.Status == FortressStatus.选择BOSS奖励) {
                CS2GSHandler_Fortress.ReqFortressBattleReward ();
            } else if (_windowData.UserData.Status == FortressStatus.普通阶段) {
                FortressNodeType type = UISingletonBaseData<UIFortressWindowData>.Instance.GetCurrentNode ().NodeType;
                switch (type) {
                case FortressNodeType.普通怪物:
                case FortressNodeType.精英怪物:
                case FortressNodeType.首领:
                    CS2GSHandler_Fortress.ReqFortressGetMonster ();
                    break;
                case FortressNodeType.商店:
                    CS2GSHandler_Fortress.ReqGetFortressStoreData ();
                    break;
                case FortressNodeType.宝箱:
                    FortressEventPopupData popupData = new FortressEventPopupData ();
                    popupData.EventInfo = HUSingleton<FortressManager>.Instance.GetEventData (1);
                    DQWindowManager.Instance.OpenWindow<UIFortressEventPopup> (popupData);
                    break;
                case FortressNodeType.温泉:
                    FortressEventPopupData popupData2 = new FortressEventPopupData ();
                    popupData2.EventInfo = HUSingleton<FortressManager>.Instance.GetEventData (2);
                    DQWindowManager.Instance.OpenWindow<UIFortressEventPopup> (popupData2);
                    break;
                case FortressNodeType.随机事件:
                    CS2GSHandler_Fortress.ReqFortressTriggerRandomEvent (_windowData.UserData.CurrentNodeId);
                    break;
                case FortressNodeType.雇佣兵营地:
                    CS2GSHandler_Fortress.ReqGetFortressBarrackData ();
                    break;
                }
            }
        }

        /// <summary>
        /// Instantiates the map prefab under the scroll content, resets the scroll position, and
        /// then builds the node views from the same map info that RefreshMap later updates.
        /// </summary>
        void CreateMap ()
        {
            _cachedMap = ObjectManager.Instance.InstantiateWithoutCache (_windowData.UIData.CurrentMap.PrefabPath, _mapContentParent);
            _mapContentParent.GetComponent<RectTransform> ().anchoredPosition = new Vector2 (0, 630);
            _uiMapInfo = new UIFortressMapInfo ();
            _uiMapInfo.SetTransform (_cachedMap);
            _uiMapInfo.InitUINodesData (_windowData.UIData.CurrentMap);
        }

        /// <summary>
        /// Uses Destroy because CreateMap creates the map with InstantiateWithoutCache.
        /// </summary>
        void ClearMap ()
        {
            if (_cachedMap != null) {
                MMLogger.Log ("释放旧地图");
                GameObject.Destroy (_cachedMap);
            }
        }

        /// <summary>
        /// Stops quietly when the fight operation is unavailable, and shows a message when no hero
        /// is in the fortress team. Otherwise it writes the team array and the pet to the
        /// BlackBoard and opens the fight window.
        /// </summary>
        void ConfirmFight ()
        {
            if (!User.Me.IsOperationAvailable (UserGameOperation.FIGHT_FORTRESS)) {
                return;
            }

            List<FortressHeroInfo> teamHeros = _windowData.UserData.FortressHeros.FindAll (h => h.CheckIsInTeam (TeamPosType.FORTRESS));
            if (teamHeros.Count == 0) {
                UIUtil.ShowFortressShortMessage (LocalizationHelper.FormatString ("Local_CS_Hypnus_75"));
                return;
            }

            GS2CSHandler.BlackBoard.WriteInfo ("FortressMyTeam", teamHeros.ToArray ());
            GS2CSHandler.BlackBoard.WriteInfo ("FortressMyPetInfo", _windowData.UserData.FortressPet);

            UIFightWindowData windowData = new UIFightWindowData ();
            // The array is sized to the team, and the list is sorted before the loop so that
            // button i belongs to sorted hero i. Each team hero needs a non-null ManualCastSkill,
            // or filling its button throws.
            windowData.SkillDataList = new UISkillBtnData[teamHeros.Count];
            windowData.CurrentPet = _windowData.UserData.FortressPet;

            teamHeros.Sort (_heroSkillSorter);

            for (int i = 0; i < windowData.SkillDataList.Length && i < teamHeros.Count; i++) {
                FortressHeroInfo hero = teamHeros [i];
                SkillInfoTemplate skillTemplate = hero.ManualCastSkill;
                windowData.SkillDataList [i] = new UISkillBtnData () {
                    BelongedUserId = User.Me.UserId,
                    UserHeroId = hero.UserHeroId,
                    OwnerHeroTemplate = hero.HeroTemplate,
                    SkillId = skillTemplate.SkillId,
                    SkillName = skillTemplate.LocalName,
                    SkillCost = skillTemplate.SkillCost,
                    IconPath = skillTemplate.SkillIconName,
                };
            }
            DQWindowManager.Instance.OpenWindow<UIFightWindow> (windowData);

            // After the fight window opens, it closes the popup that matches the node type and
            // casts an event on "UI2Battle". A 宝箱 node sends the same id as 精英怪物 (24), and any
            // other node type opens the fight window without sending an event.
            FortressNodeInfo node = UISingletonBaseData<UIFortressWindowData>.Instance.GetCurrentNode ();
            if (node.NodeType == FortressNodeType.普通怪物) {
                DQWindowManager.Instance.CloseWindow<UIFortressGuardPopup> ();
                HUSingleton<MMMessageSystem>.Instance.CastEvent (23, "UI2Battle");
            } else if (node.NodeType == FortressNodeType.精英怪物) {
                DQWindowManager.Instance.CloseWindow<UIFortressGuardPopup> ();
                HUSingleton<MMMessageSystem>.Instance.CastEvent (24, "UI2Battle");
            } else if (node.NodeType == FortressNodeType.首领) {
                DQWindowManager.Instance.CloseWindow<UIFortressBossPopup> ();
                HUSingleton<MMMessageSystem>.Instance.CastEvent (25, "UI2Battle");
            } else if (node.NodeType == FortressNodeType.宝箱) {
                DQWindowManager.Instance.CloseWindow<UIFortressEventPopup> ();
                HUSingleton<MMMessageSystem>.Instance.CastEvent (24, "UI2Battle");
            }
        }
    }
}
