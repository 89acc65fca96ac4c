/*
 * Shows a popup where the player picks heroes for a king task, checks the picks against the task's
 * demands, and sends the start request. LoadContent finds the widgets and gives each country tag a
 * country value. Init wires the buttons and loads two prefabs. Open then takes the data object,
 * applies its saved country filter and draws everything. The selection lives in
 * _uiData.SelectedHeroInfoList and is shared by the slot row, the demand list and the hero scroll
 * list's in-team flags. The selection changes through UI2UI messages (a hero chosen, a slot
 * pressed) or the auto-put button, and each change redraws the affected views.
 */
using MMLib;
using MMLib.UI;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Debug = UnityEngine.Debug;

namespace BELVOLOR
{
    [UIWindow("KingTaskWindow/KingTaskSelectHeroPopup", UIWindowType.Popup, 0, false)]
    public class UIKingTaskSelectHeroPopup : UIBaseWindow
    {
        /// <summary>
        /// Tag components under the top bar; each tag's country is its index cast to
        /// HeroCountryType, so the order of the children decides which country each tag filters.
        /// </summary>
        private UIFightTeamCountryTagO[] _countryTags;
        private Button _closeButton;
        private Button _startButton;
        private Button _autoPutButton;
        private Transform _WaitPositionParent;
        private Transform _heroSelectScroll;
        private Transform _Reward;
        private Text _TimeLabel;
        private Transform _demandParent;
        private Transform _topBarNation;
        private KingTaskSelectHeroPopupData _uiData;
        /// <summary>
        /// Pool of slot widgets: it grows when a task needs more heroes but never shrinks;
        /// RefreshUI hides the slots it does not use.
        /// </summary>
        List<KingTaskWaitPositionPrefabUI> TeamHeros = new List<KingTaskWaitPositionPrefabUI>();
        /// <summary>
        /// Pool of demand rows, reused across refreshes in the same way as TeamHeros.
        /// </summary>
        List<KingTaskDemandItemUI> DemandItems = new List<KingTaskDemandItemUI>();
    
        /// <summary>
        /// Both prefabs are loaded once in Init and only used as templates for
        /// GameObject.Instantiate when a pool has to grow.
        /// </summary>
        GameObject positionItemPrefab;
        GameObject demandItemPrefab;

        protected override void LoadContent()
        {
            _closeButton = UIUtil.FindComponent<Button>(transform, "Bg/closeButton");
            _startButton = UIUtil.FindComponent<Button>(transform, "Bg/startButton");
            _WaitPositionParent = UIUtil.FindComponent<Transform>(transform, "WaitPositionParent");
            _heroSelectScroll = UIUtil.FindComponent<Transform>(transform, "heroShowPanel/heroSelectScroll");
            _Reward = UIUtil.FindComponent<Transform>(transform, "detailInfoPanel/Reward");
            _TimeLabel = UIUtil.FindComponent<Text>(transform, "detailInfoPanel/TimeLabel");
            _demandParent = UIUtil.FindComponent<Transform>(transform, "detailInfoPanel/demandParent");
            _autoPutButton = UIUtil.FindComponent<Button>(transform, "Bg/autoPutButton");
            _topBarNation = UIUtil.FindComponent<Transform>(transform, "heroShowPanel/topBarNation");
            _countryTags = UIUtil.SetComponentsInChildren<UIFightTeamCountryTagO>(_topBarNation);
            for (int i = 0; i < _countryTags.Length; i++)
                _countryTags[i]._countryType = (HeroCountryType)i;
        }

        protected override void Init()
        {
            base.Init();
            // The tag is copied into a local inside the loop so each click closure captures its
            // own tag rather than the shared loop index.
            for (int i = 0; i < _countryTags.Length; i++)
            {
                var countryTag = _countryTags[i];
                UIEventListener.Get(countryTag.gameObject).OnClick =
                    (a, b) =>
                    {
                        ChooseCountryTag(countryTag._countryType);
                    };
            }

            UIEventListener.Get(_closeButton.gameObject).OnClick =
                (a, b) =>
                {
                    DQWindowManager.Instance.CloseWindow<UIKingTaskSelectHeroPopup>();
                };

            UIEventListener.Get(_startButton.gameObject).OnClick =
                (a, b) =>
                {

                    // Every demand must be met before the hero count is checked; both failures
                    // show the same message and send nothing.
                    foreach (var item in _uiData.CurrentTaskData.DemandList)
                    {
                        if (!isFullfilled(item))
                        {
                            UIUtil.ShowShortMessage(LocalizationHelper.FormatString("Local_CS_JG_38"));
                            return;
                        }
                    }
                    if (_uiData.SelectedHeroInfoList.Count < _uiData.CurrentTaskData.NeedHeroNum)
                    {
                        UIUtil.ShowShortMessage(LocalizationHelper.FormatString("Local_CS_JG_38"));
                        return;
                    }
                    // Only each selected hero's UserHeroId is sent, in selection order, together
                    // with the task id.
                    List<int> uids = new List<int>();
                    foreach (var item in _uiData.SelectedHeroInfoList)
                    {
                        uids.Add(item.UserData.UserHeroId);
                    }

                    CS2GSHandler.ReqStartKingTask(_uiData.CurrentTaskData.TaskID, uids);
                };
            UIEventListener.Get(_autoPutButton.gameObject).OnClick =
                (a, b) => { DealAutoPut(); };

            demandItemPrefab = MMSingleton<ObjectManager>.Instance.Instantiate("Assets/Contents/Prefab/UIWindowPrefab/KingTaskWindow/KingTaskDemandItem.prefab", null, 300);
            positionItemPrefab = MMSingleton<ObjectManager>.Instance.Instantiate("Assets/Contents/Prefab/UIWindowPrefab/KingTaskWindow/KingTaskWaitPositionPrefab.prefab", null, 300);
        }

        public override void Open(UIBaseData baseData)
        {
            base.Open(baseData);
            // With an "as" cast, data of another type leaves _uiData null, and the next line would
            // then throw.
            _uiData = baseData as KingTaskSelectHeroPopupData;

            // ChooseCountryTag restores the saved filter on the tags and the hero list;
            // RefreshWindow then also rebuilds the slots and the demand rows.
            ChooseCountryTag(_uiData.ChooseType);
            RefreshWindow();
        }
        // Refresh whole window
        private void RefreshWindow()
        {
            RefreshUI();
            RefreshSelectHeroes();
        }

        private void RefreshUI()
        {
            // Every pooled slot is first hidden and cleared, so leftovers from a larger task stay
            // hidden: with 5 pooled slots and NeedHeroNum 3, three are shown and two stay hidden.
            for (int i = 0; i < TeamHeros.Count; i++)
            {
                TeamHeros[i].gameObject.SetActive(false);
                TeamHeros[i].RefreshUI(null);
            }
            for (int i = 0; i < _uiData.CurrentTaskData.NeedHeroNum; i++)
            {
                if (i < TeamHeros.Count)
                {
                    TeamHeros[i].gameObject.SetActive(true);

                }
                else
                {
                    GameObject temp = GameObject.Instantiate(positionItemPrefab);
                    temp.transform.SetParent(_WaitPositionParent);
                    temp.transform.localScale = new Vector3(1f, 1, 1);
                    KingTaskWaitPositionPrefabUI prefabUI = new KingTaskWaitPositionPrefabUI();
                    prefabUI.SetTransform(temp);
                    prefabUI.RefreshUI(null);
                    // Slot ids start at 1 and follow pool order; the MID_PressPositionButton
                    // handler turns them back into list indexes with posId - 1.
                    prefabUI.positionID = TeamHeros.Count + 1;
                    TeamHeros.Add(prefabUI);

                }
            }
            // Selected heroes fill the slots in list order; a hero past the last slot would not be
            // shown.
            for (int i = 0; i < _uiData.SelectedHeroInfoList.Count; i++)
            {
                if (i < TeamHeros.Count)
                {
                    TeamHeros[i].RefreshUI(_uiData.SelectedHeroInfoList[i]);
                }
            }

            // NeedTime is divided by 3600, so the label shows it in hours.
            _TimeLabel.text = LocalizationHelper.FormatString("Local_CS_JG_42", _uiData.CurrentTaskData.NeedTime / 3600);
            UIUtil.SetComponent<CommonRewardItemUI>(_Reward, "").RefreshUI(_uiData.CurrentTaskData.Reward);
            for (int i = 0; i < DemandItems.Count; i++)
            {
                DemandItems[i].gameObject.SetActive(false);
            }
            // Demand rows use the same hide-then-reuse-or-create pattern as the hero slots.
            for (int i = 0; i < _uiData.CurrentTaskData.DemandList.Count; i++)
            {
                if (i < DemandItems.Count)
                {
                    DemandItems[i].gameObject.SetActive(true);
                }
                else
                {
                    GameObject temp = GameObject.Instantiate(demandItemPrefab);
                    temp.transform.SetParent(_demandParent);
                    temp.transform.localScale = new Vector3(1f, 1, 1);
                    KingTaskDemandItemUI prefabUI = new KingTaskDemandItemUI();
                    prefabUI.SetTransform(temp);
                    DemandItems.Add(prefabUI);
                }
            }
            // Each row is drawn with whether the current selection already satisfies its demand,
            // so rows update as heroes are added or removed.
            for (int i = 0; i < _uiData.CurrentTaskData.DemandList.Count; i++)
            {
				if(i < DemandItems.Count)
				{
					var temp = _uiData.CurrentTaskData.DemandList[i];
					DemandItems[i].RefreshUI(temp, isFullfilled(temp));
				}

            }
        }

        private void RefreshSelectHeroes()
        {
            // With no filter the list is ValidHeroInfoList itself, so the sort below reorders the
            // shared list in place.
            var list = _uiData.ValidHeroInfoList;

            if (_uiData.ChooseType != HeroCountryType.NONE)
                list = _uiData.ValidHeroInfoList.FindAllInternal(h => { return h.HeroTemplate.CountryType == _uiData.ChooseType; });

            list.Sort(new HeroKingTaskComparer());
            _uiData.loopSourceData = new SelectTaskHeroItemLoopData[list.Count];
            for (int i = 0; i < _uiData.loopSourceData.Length; i++)
            {
                // The in-team flag is taken from the selected list, so heroes already placed show
                // as chosen in the scroll view.
                _uiData.loopSourceData[i] = new SelectTaskHeroItemLoopData(list[i], _uiData.SelectedHeroInfoList.Contains(list[i]));
            }
            // Tell LoopScrollRect how many cells we have and what are the data for each cell.
            _heroSelectScroll.GetComponent<LoopScrollRect>().PrepareData(_uiData.loopSourceData);
            // The scroll rect calls DataHandler for each cell it shows, passing the whole data
            // array and that cell's index.
            _heroSelectScroll.GetComponent<LoopScrollRect>().SetDataHandler(DataHandler);
            _heroSelectScroll.GetComponent<LoopScrollRect>().RefillCells();
        }


        private void DataHandler(Transform trans, LoopScrollBaseData[] data, int index)
        {
            // One shared item instance serves every cell, so it must be rebound to this cell's
            // transform before its events are wired and it is filled.
            KingTaskSelectHeroItemPrefabUI.Instance.ReloadContent(trans);
            KingTaskSelectHeroItemPrefabUI.Instance.InitButtonEvents(data, index);
            KingTaskSelectHeroItemPrefabUI.Instance.Refresh(data[index]);
        }


        private void ChooseCountryTag(HeroCountryType type)
        {
           // The filter is kept in _uiData, so Open can restore it the next time the popup is
           // shown.
           _uiData.ChooseType = type;
            for (int i = 0; i < _countryTags.Length; i++)
            {
                if (_countryTags[i]._countryType == type)
                    _countryTags[i].SetState(true);
                else
                    _countryTags[i].SetState(false);
            }
            RefreshSelectHeroes();
        }

        #region 处理Message

        /// <summary>
        /// Clears the selection and sorts the valid heroes. For each demand that is still unmet, it
        /// scans from the end of the sorted list and adds the first hero that fits. A hero that is
        /// already selected and fits would have met that demand already, so no hero is added twice.
        /// One hero can also cover later demands, which are then skipped.
        /// </summary>
        private void DealAutoPut()
        {
          _uiData.SelectedHeroInfoList.Clear();
            _uiData.ValidHeroInfoList.Sort(new HeroKingTaskComparer());
            for (int i = 0; i < _uiData.CurrentTaskData.DemandList.Count; i++)
            {
                KingTaskDemand temp = _uiData.CurrentTaskData.DemandList[i];
                if (!isFullfilled(temp))
                {
                    for (int j = _uiData.ValidHeroInfoList.Count - 1; j >= 0; j--)
                    {
                        if (isHeroFit(temp, _uiData.ValidHeroInfoList[j]))
                        {
                            _uiData.SelectedHeroInfoList.Add(_uiData.ValidHeroInfoList[j]);
                            break;
                        }
                    }
                }
            }
            // If some demand has no fitting hero, the partial selection is still shown along with
            // the warning, and no filler heroes are added.
            foreach (var item in _uiData.CurrentTaskData.DemandList)
            {
                if (!isFullfilled(item))
                {
                    UIUtil.ShowShortMessage(LocalizationHelper.FormatString("Local_CS_JG_38"));
                    RefreshWindow();
                    return;
                }
            }
            // Remaining slots are filled from the end of the list: with NeedHeroNum 4 and two
            // heroes already placed for demands, two more unselected heroes are added. The loop
            // stops early once no unselected hero is left.
            while (_uiData.SelectedHeroInfoList.Count < _uiData.CurrentTaskData.NeedHeroNum)
            {
                if (getLowestHero(_uiData.ValidHeroInfoList) != null)
                {
                    _uiData.SelectedHeroInfoList.Add(getLowestHero(_uiData.ValidHeroInfoList));
                }
                else
                {
                    RefreshWindow();
                    return;
                }
            }
            RefreshWindow();
        }
        #endregion

        /// <summary>
        /// Subscribes to both channels; RemoveEventListener removes the same handlers from the same
        /// channels, so the two must stay paired.
        /// </summary>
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

        private void HandleUI2UIMessage(object sender, MMMessageEventArgs eventArgs)
        {
            int msgId = eventArgs.MsgId;
            switch ((MessageId)msgId)
            {
                case MessageId.MID_ChooseFightHero:
                    var args = eventArgs as ChooseFightHeroEventArgs;
                    // The pick is ignored when NextEmptyPositonID is -1 or when the hero is
                    // already selected.
                    if (_uiData.NextEmptyPositonID == -1 || _uiData.SelectedHeroInfoList.Contains(args.chooseHero))
                        break;
                    _uiData.SelectedHeroInfoList.Add(args.chooseHero);
                    RefreshUI();
                    var allItemsList = _uiData.loopSourceData;

                    foreach (var item in allItemsList)
                    {
                        // Heroes are matched by UserHeroId, and RefreshCells redraws the visible
                        // cells from the updated flags without rebuilding the data.
                        if (item.HeroData.UserData.UserHeroId == args.chooseHero.UserData.UserHeroId)
                            item.IsInTeam = true;
                    }
                    _heroSelectScroll.GetComponent<LoopScrollRect>().RefreshCells();



                    break;
                case MessageId.MID_PressPositionButton:
                    // The slot press is ignored while this popup's GameObject is inactive.
                    if (!gameObject.activeSelf)
                        break;
                    int posId = ((PressPositionButtonEventArgs)eventArgs).positionID;
                    // Slot ids start at 1, so slot 1 is index 0; pressing a slot past the number
                    // of selected heroes does nothing. Removing a hero shifts the later ones
                    // forward: after removing slot 1 of 3, the hero from slot 2 shows in slot 1.
                    if (posId <= _uiData.SelectedHeroInfoList.Count && _uiData.SelectedHeroInfoList[posId - 1] != null)
                    {
                        int tempUID = _uiData.SelectedHeroInfoList[posId - 1].UserData.UserHeroId;
                        _uiData.SelectedHeroInfoList.Remove(_uiData.SelectedHeroInfoList[((PressPositionButtonEventArgs)eventArgs).positionID - 1]);
                        RefreshUI();

                        var allItemsL = _uiData.loopSourceData;

                        foreach (var item in allItemsL)
                        {
                            if (item.HeroData.UserData.UserHeroId == tempUID)
                                item.IsInTeam = false;
                        }
                        _heroSelectScroll.GetComponent<LoopScrollRect>().RefreshCells();

                    }
                    break;
            }

        }

        private void HandleLogic2UIMessage(object sender, MMMessageEventArgs eventArgs)
        {
        }


        /// <summary>
        /// Returns true when at least one selected hero meets the demand. DetailID is the minimum
        /// star for Star, and the compared int value for Country or HeroType. Any other demand type
        /// returns false, so such a demand can never be met here.
        /// </summary>
        private bool isFullfilled(KingTaskDemand demand)
        {
            switch (demand.DemandType)
            {
                case KingTaskDemandType.Star:
                    {
                        if (_uiData.SelectedHeroInfoList.FindInternal(t => { return t.HeroTemplate.Star >= demand.DetailID; }
                            ) != null)
                            return true;
                    }
                    break;
                case KingTaskDemandType.Country:
                    {
                        if (_uiData.SelectedHeroInfoList.FindInternal(
                            t => { return (int)t.HeroTemplate.CountryType == (int)demand.DetailID; }) != null)
                            return true;
                    }
                    break;
                case KingTaskDemandType.HeroType:
                    {
                        if (_uiData.SelectedHeroInfoList.FindInternal(
                            t => { return (int)t.HeroTemplate.MajorType == (int)demand.DetailID; }) != null)
                            return true;
                    }
                    break;
            }
            return false;

        }

        /// <summary>
        /// Single-hero version of the same three checks; auto-put uses it to pick a hero for an
        /// unmet demand.
        /// </summary>
        private bool isHeroFit(KingTaskDemand demand, HeroInfo hero)
        {
            switch (demand.DemandType)
            {
                case KingTaskDemandType.Star:
                    {
                        if (hero.HeroTemplate.Star >= demand.DetailID)
                            return true;
                    }
                    break;
                case KingTaskDemandType.Country:
                    {
                        if (hero.HeroTemplate.CountryType == (HeroCountryType)demand.DetailID)
                            return true;
                    }
                    break;
                case KingTaskDemandType.HeroType:
                    {
                        if (hero.HeroTemplate.MajorType == (HeroMajorType)demand.DetailID)
                            return true;
                    }
                    break;
            }
            return false;
        }


        /// <summary>
        /// Returns the last hero in list order that is not yet selected, or null when every hero in
        /// the list is selected.
        /// </summary>
        private HeroInfo getLowestHero(List<HeroInfo> list)
        {
            for (int i = list.Count - 1; i >= 0; i--)
            {
                if (!_uiData.SelectedHeroInfoList.Contains(list[i]))
                {
                    return list[i];
                }
            }
            return null;
        }
    }
}
