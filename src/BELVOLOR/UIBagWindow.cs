/*
 * Shows the player's bag in one shared vertical loop scroll with four tabs: equipment not worn by
 * any hero, items and boxes, fragments, and pet fragments. LoadContent resolves widgets by
 * hierarchy path, Init wires click handlers, and Open builds or receives a UIBagWindowData and
 * then enters the equipment tab through SwitchTag. SwitchTag is the central path: it restyles the
 * tab sprites, toggles the equipment-only controls, and calls one Create method, which clears the
 * scroll, sets its prefab source, builds loop data from _uiBagData and refills the cells. Messages
 * on three channels change filters or rebuild lists, and _curPageTag records the shown tab so most
 * handlers rebuild only when their tab is visible. _uiBagData is shared by every path, so Open
 * must run before any handler fires.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DG.Tweening;
using MMLib;
using MMLib.UI;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Debug = UnityEngine.Debug;

namespace BELVOLOR
{
    [UIWindow("BagWindow/BagWindow", UIWindowType.Normal, -900)]
    public class UIBagWindow : UIBaseWindow
    {
        /// <summary>
        /// The four tab images are both click targets and the visible tab state: SwitchTag sets all
        /// of them to the unselected sprite, then gives the clicked one the selected sprite.
        /// </summary>
        private Image _tagEquip;
        private Image _tagItem;
        private Image _tagFragment;
        private Image _tagPetFrag;
        /// <summary>
        /// One scroll serves all four tabs; each Create method swaps in its own prefab source and
        /// data handler before refilling it.
        /// </summary>
        private LoopVerticalScrollRect _contentScroll;
        private GameObject _backBtn;
        /// <summary>
        /// Per-open window state holding the lists, loop data and current suit/slot filter;
        /// assigned in Open and read or rewritten by nearly every method below.
        /// </summary>
        private UIBagWindowData _uiBagData;
        private GameObject _sortBtn;
        private GameObject _emptyContent;
        private GameObject _moreArrow;
        private Image _sortIcon;
        private Text _sortLabel;
        /// <summary>
        /// Index into SuitSelectLoopData of the suit entry currently marked selected;
        /// RefreshSuitSelectItem uses it to clear the old flag before setting the new one.
        /// </summary>
        private int _suitScreenSelectedIndex;
        /// <summary>
        /// Recomputed in RefreshUI as the number of equipment pieces with no hero owner, ignoring
        /// suit and slot filters.
        /// </summary>
        private int _equipCount;

        private NewDotHelper _fragTagNew;
        private NewDotHelper _itemTagNew;
        private NewDotHelper _petTagFragNew;

        /// <summary>
        /// Holds the GameObject name of the last tab passed to SwitchTag ("equipmentTag",
        /// "itemTag", "fragTag" or "petFragTag"); it stays null until Open's first SwitchTag.
        /// </summary>
        private string _curPageTag;

        /// <summary>
        /// Every path is relative to this window's transform, so renaming or moving a child in the
        /// prefab breaks the lookup. Several fields declared below this method are also assigned
        /// here. The NewDotHelper fields and the filter items come from SetComponent calls rather
        /// than FindComponent.
        /// </summary>
        protected override void LoadContent() 
        {
            var tagBar = UIUtil.FindComponent<Transform>(transform, "content/bg/tagBar");
            _tagEquip = UIUtil.FindComponent<Image>(tagBar, "equipmentTag");
            _tagItem = UIUtil.FindComponent<Image>(tagBar, "itemTag");
            _itemTagNew = UIUtil.SetComponent<NewDotHelper>(tagBar, "itemTag");
            _tagFragment = UIUtil.FindComponent<Image>(tagBar, "fragTag");
            _sortBtn = UIUtil.FindComponent<Transform>(transform, "content/bg/sortBtn").gameObject;
            _sortIcon = UIUtil.FindComponent<Image>(_sortBtn.transform, "btnIcon");
            _sortLabel = UIUtil.FindComponent<Text>(_sortBtn.transform, "btnLabel");
            _emptyContent = UIUtil.FindComponent<Transform>(transform, "content/bg/noContent").gameObject;
            _tagPetFrag = UIUtil.FindComponent<Image>(tagBar, "petFragTag");
            _petTagFragNew = UIUtil.SetComponent<NewDotHelper>(tagBar, "petFragTag");
            _contentScroll = UIUtil.FindComponent<LoopVerticalScrollRect>(transform, "content/bg/contentBg/bagScrollView");
            _backBtn = UIUtil.FindComponent<Transform>(transform, "content/backButton").gameObject;
            _fragTagNew = UIUtil.SetComponent<NewDotHelper>(transform, "content/bg/tagBar/fragTag");
            _moreArrow = UIUtil.FindComponent<Transform>(transform, "content/bg/moreArrow").gameObject;
            _equipCapacity = UIUtil.FindComponent<Transform>(transform, "content/bg/capacity").gameObject;
            _equipCapacityText = UIUtil.FindComponent<Text>(transform, "content/bg/capacity/capacityNumShow/Text");
            _addEquipCapacityBtn = UIUtil.FindComponent<Transform>(transform, "content/bg/capacity/capacityNumShow/addButton").gameObject;
            _suitSelectPanel = UIUtil.FindComponent<Transform>(transform, "content/bg/suitSortPanel").gameObject;
            _suitSelectScroll = UIUtil.FindComponent<LoopHorizontalScrollRect>(transform, "content/bg/suitSortPanel/suitSortScroll");
            _equipBreakBtn = UIUtil.FindComponent<Transform>(transform, "content/breakButton").gameObject;
            _convertBtn = UIUtil.FindComponent<Transform>(transform, "content/convertButton").gameObject;
            
            _itemShow = UIUtil.FindComponent<Transform>(transform, "content/itemShow").gameObject;
            _itemNum = UIUtil.FindComponent<Text>(transform, "content/itemShow/Iconpanel/Value");
            filterBar = UIUtil.FindComponent<Transform>(transform, "content/EquipPositionChooseBar").gameObject;
            filterMask = UIUtil.FindComponent<Image>(transform, "content/EquipPositionChooseBar/mask");
            filterParent = UIUtil.FindComponent<Transform>(transform, "content/EquipPositionChooseBar/parent");
            // Init assigns each filter item the EquipType whose numeric value equals its array
            // index, so the child order under "parent" has to follow the EquipType values from 0
            // upward.
            filters = UIUtil.SetComponentsInChildren<BagFilterItemUI>(filterParent);
        }

        private Image filterMask;
        private GameObject filterBar;
        private Transform filterParent;
        private GameObject _equipCapacity;
        private Text _equipCapacityText;
        private GameObject _addEquipCapacityBtn;
        private GameObject _suitSelectPanel;
        private LoopHorizontalScrollRect _suitSelectScroll;
        private GameObject _equipBreakBtn;
        private GameObject _convertBtn;
        private GameObject _itemShow;
        private Text _itemNum;
        private BagFilterItemUI[] filters;

        /// <summary>
        /// All four tabs share SwitchTag as their click handler; SwitchTag tells them apart by
        /// comparing the sender GameObject.
        /// </summary>
        protected override void Init() 
        {
            base.Init();
            UIEventListener.Get(_tagEquip.gameObject).OnClick = SwitchTag;
            UIEventListener.Get(_tagItem.gameObject).OnClick = SwitchTag;
            UIEventListener.Get(_tagFragment.gameObject).OnClick = SwitchTag;
            UIEventListener.Get(_tagPetFrag.gameObject).OnClick = SwitchTag;
            UIEventListener.Get(_backBtn).OnClick = (go,e) =>
            {
                DQWindowManager.Instance.OpenWindow<UICastleWindow>(null);             
            };
            UIEventListener.Get(_sortBtn).OnClick = (go,e) =>
            {
                // The sort button only opens the slot filter bar. Clicking its mask closes it, and
                // so does RefreshUI after a filter is chosen.
                filterBar.gameObject.SetActive(true);
            };
            UIEventListener.Get(_equipBreakBtn).OnClick = (go,e) =>
            {
                // The altar is gated by stage progress: below the unlock stage for that module, a
                // localized short message is shown and no window opens.
                var stageUnlock = HUSingleton<CommonConfig>.Instance
                    .GetUnlockStageByModuleId(ModuleUnlockType.祭坛);

                if (User.Me.CurStageId < stageUnlock)
                {
                    UIUtil.ShowShortMessage(LocalizationHelper.FormatString("Local_CS_JG_179"));
                    return;
                }

                var data = new AltarWindowData();
                data.CurrentStarFilterID = 0;

                // The altar receives every hero but only the equipment that no hero owns, with the
                // star filter at 0.
                data.HeroDatas = User.Me.GetHeroes();
                data.isInHeroPage = false;
                data.EquipDatas = User.Me.GetEquips().FindAllInternal(t => t.HeroOwner == null);
                DQWindowManager.Instance.OpenWindow<UIAltarWindow>(data);
            };
            UIEventListener.Get(_addEquipCapacityBtn).OnClick = (go,e) =>
            {
                // Only sends the capacity-extension request; nothing in this handler changes the
                // display.
                CS2GSHandler.ReqEquipCapExtendPageData();
            };
            UIEventListener.Get(filterMask.gameObject).OnClick = (go,e) =>
            {
                filterBar.gameObject.SetActive(false);
            };
            UIEventListener.Get(_convertBtn).OnClick = (go,e) =>
            {
                CS2GSHandler.ReqEquipConvertPageData();
            };
            // Re-evaluates the "more" arrow on every scroll movement.
            _contentScroll.onValueChanged.AddListener(ValueChangeCheck);
            
            // For example, filters[0] receives the EquipType whose value is 0, and filters[1]
            // receives the one whose value is 1.
            for (int i = 0; i < filters.Length; i++)
            {
                filters[i].RefreshUI((EquipType)i);
            }
        }


        /// <summary>
        /// Three message channels feed this window; RemoveEventListener must pass the same handler
        /// methods so the subscriptions are dropped when the window closes.
        /// </summary>
        protected override void InitEventListener()
        {
            HUSingleton<MMMessageSystem>.Instance.AddListener(HandleUI2UIMessage, "UI2UI");
            HUSingleton<MMMessageSystem>.Instance.AddListener(HandleLogic2UIMessage, "Logic2UI");
            HUSingleton<MMMessageSystem>.Instance.AddListener(HandleNewLogic2UIMessage, "NewLogic2UI");
        }

        protected override void RemoveEventListener()
        {
            HUSingleton<MMMessageSystem>.Instance.RemoveListener(HandleUI2UIMessage, "UI2UI");
            HUSingleton<MMMessageSystem>.Instance.RemoveListener(HandleLogic2UIMessage, "Logic2UI");
            HUSingleton<MMMessageSystem>.Instance.RemoveListener(HandleNewLogic2UIMessage, "NewLogic2UI");
        }

        /// <summary>
        /// Both cases change one criterion in _uiBagData, rebuild EquipList and re-enter the
        /// equipment tab. Each case leaves the other criterion as it was, so a chosen suit and a
        /// chosen slot type combine.
        /// </summary>
        private void HandleUI2UIMessage(object sender, MMMessageEventArgs e)
        {
            var msgID = e.MsgId;
            switch (msgID)
            {
                case (int)MMMessageExtension.UI2UIMsgID.UIBagSuitSelectButtonClick:
                    var suitEventArgs = e as SuitSelectItemEventArgs;
                    // The highlight moves before CurrentSuitID changes; the index is the position
                    // in SuitSelectLoopData, while SuitId is the value that SetValidEquipList
                    // compares against.
                    RefreshSuitSelectItem(suitEventArgs.Index);
                    _uiBagData.CurrentSuitID = suitEventArgs.SuitId;
                    SetValidEquipList();
                    SwitchTag(_tagEquip.gameObject, null);
                    break;
                case (int)MMMessageExtension.UI2UIMsgID.EQUIP_BAG_FILTER_SELECT:
                    var selectEventArgs = e as SelectEquipBagFilterEventArgs;
                    _uiBagData.CurrentFilterType = selectEventArgs.type;
                    SetValidEquipList();
                    SwitchTag(_tagEquip.gameObject, null);
                    break;
            }
        }

        private void HandleLogic2UIMessage(object sender, MMMessageEventArgs e)
        {
            var msgID = e.MsgId;
            switch (msgID)
            {
                // This rebuilds the fragment list into the shared scroll view only while the
                // fragment tab is showing.
                case (int)MMMessageExtension.Logic2UIMsgID.ADD_FRAG_MSG:
                    if (_curPageTag == "fragTag")
                    {
                        CreateFrags();
                    }
                    break;
                case (int)MMMessageExtension.Logic2UIMsgID.EQUIP_ADD_LIST_UPDATE_MSG:
                    SetValidEquipList();
                    CreateEquips();
                    RefreshUI();
                    break;
                // EquipList is recomputed on every new piece of equipment, but the scroll is
                // rebuilt only while the equipment tab is shown.
                case (int)MMMessageExtension.Logic2UIMsgID.ADD_EQUIP_MSG:
                    SetValidEquipList();
                    if (_curPageTag == "equipmentTag")
                    {
                        CreateEquips();
                        RefreshUI();
                    }
                    break;
                case (int)MMMessageExtension.Logic2UIMsgID.ADD_ITEM_MSG:
                case (int)MMMessageExtension.Logic2UIMsgID.ADD_EQUIP_BOX_MSG:
                case (int)MMMessageExtension.Logic2UIMsgID.ADD_PETFRAG_BOX_MSG:
                case (int)MMMessageExtension.Logic2UIMsgID.ADD_HANGUP_BOX_MSG:
                    {
                        // GetBagItemList builds a new list from the four User.Me dictionaries, so
                        // the items tab reflects the latest counts once CreateItems runs.
                        _uiBagData.ItemData = GetBagItemList();
                        CreateItems();
                    }
                    break;
                case (int)MMMessageExtension.Logic2UIMsgID.RESOLVE_SUCCESS_MSG:
                    {
                        SetValidEquipList();
                        CreateEquips();
                        RefreshUI();
                    }
                    break;
                case (int)MMMessageExtension.Logic2UIMsgID.EQUIP_BGA_EXPAND_MSG:
                    {
                        SetValidEquipList();
                        CreateEquips();
                        RefreshUI();
                    }
                    break;
                case (int)MMMessageExtension.Logic2UIMsgID.REMIND_FRAG_UPDATE_MSG:
                    // Unlike ADD_FRAG_MSG, this case also requires the window's GameObject to be
                    // active before it rebuilds.
                    if (gameObject.activeSelf && _curPageTag == "fragTag")
                    {
                        CreateFrags();
                    }
                    break;
            }
        }

        /// <summary>
        /// Turns the tab badges on or off from the flags that NewLogicManager holds when it reports
        /// a change.
        /// </summary>
        private void HandleNewLogic2UIMessage(object sender, MMMessageEventArgs e)
        {
            var msgID = e.MsgId;
            switch (msgID)
            {
                case (int)MMMessageExtension.NewLogic2UIMsgID.NEW_FRAG_UPDATE_MSG:
                    _fragTagNew.SetNewDot(HUSingleton<NewLogicManager>.Instance.NewFragment);
                    break;
                case (int)MMMessageExtension.NewLogic2UIMsgID.NEW_EQUIP_BOX_UPDATE_MSG:
                    _itemTagNew.SetNewDot(HUSingleton<NewLogicManager>.Instance.NewEquipBox);
                    break;
            }
        }

        /// <summary>
        /// Filters in two stages. First it keeps equipment with no hero owner, and when
        /// CurrentSuitID is not -1 it keeps only that suit. Then, if CurrentFilterType is not NONE,
        /// it narrows the result to that equipment type. Example: suit -1 with one slot type chosen
        /// yields every unowned piece of that type from all suits. The result replaces EquipList;
        /// sorting happens later in CreateEquips.
        /// </summary>
        private void SetValidEquipList()
        {
            if (_uiBagData.CurrentSuitID != -1)
            {
                _uiBagData.EquipList = User.Me.GetEquips().FindAllInternal(equip =>
                    {
                        if (equip.HeroOwner == null)
                        {
                            return equip.EquipTemplate.SuitId == _uiBagData.CurrentSuitID;
                        }

                        return false;
                    });   
            }
            else
            {
                _uiBagData.EquipList = User.Me.GetEquips().FindAllInternal(equip => equip.HeroOwner == null);
            }
            if (_uiBagData.CurrentFilterType != EquipType.NONE)
            {
                _uiBagData.EquipList =
                    _uiBagData.EquipList.FindAllInternal(equip => equip.EquipTemplate.EquipType == _uiBagData.CurrentFilterType);
            }
        }

        /// <summary>
        /// Called by tab clicks, by Open, and by the suit and filter message handlers. The sender
        /// decides which list is built and which tab receives the selected sprite.
        /// </summary>
        private void SwitchTag(GameObject sender, PointerEventData data)
        {
            _tagEquip.sprite = MMSingleton<UISpriteManager>.Instance.GetSprite("Common","1_8_1_1");
            _tagItem.sprite = MMSingleton<UISpriteManager>.Instance.GetSprite("Common","1_8_1_1");
            _tagFragment.sprite = MMSingleton<UISpriteManager>.Instance.GetSprite("Common","1_8_1_1");
            _tagPetFrag.sprite = MMSingleton<UISpriteManager>.Instance.GetSprite("Common", "1_8_1_1");
            // The sort, capacity, suit strip, break and convert controls apply only to equipment,
            // so they are visible only on that tab.
            _sortBtn.SetActive(sender == _tagEquip.gameObject);
            _equipCapacity.SetActive(sender == _tagEquip.gameObject);
            _suitSelectPanel.SetActive(sender == _tagEquip.gameObject);
            _equipBreakBtn.SetActive(sender == _tagEquip.gameObject);
            _convertBtn.SetActive(sender == _tagEquip.gameObject);
            // The suit selection resets to the first entry and the list drops its suit and slot
            // filters only when arriving from another tab. Calls from the filter and suit message
            // handlers find _curPageTag already set to "equipmentTag", so the filtered list they
            // just built is kept. CurrentSuitID and CurrentFilterType are cleared as well, so the
            // next SetValidEquipList keeps the unfiltered list.
            if (_curPageTag != "equipmentTag" && sender == _tagEquip.gameObject)
            {
                // On the first entry after Open with no data, _suitScreenSelectedIndex is 0, so
                // this call does nothing. That keeps it from indexing SuitSelectLoopData before
                // CreateSuitSelectItem below has filled it.
                RefreshSuitSelectItem(0);
                _uiBagData.CurrentSuitID = -1;
                _uiBagData.CurrentFilterType = EquipType.NONE;
                _uiBagData.EquipList = User.Me.GetEquips().FindAllInternal(e => e.HeroOwner == null);
            }
            // Set only after the reset check above, because that check compares against the tab
            // shown before this call.
            _curPageTag = sender.name;
            if (sender == _tagEquip.gameObject)
            {
                CreateEquips();
                RefreshUI();
                // The suit strip is built once; SuitSelectLoopData stays filled afterwards, so
                // later visits only move the highlight.
                if (_uiBagData.SuitSelectLoopData.Count == 0)
                {
                    CreateSuitSelectItem();
                }
            }
            else if (sender == _tagItem.gameObject)
            {
                CreateItems();
            }
            else if (sender == _tagFragment.gameObject)
            {
                // The tutorial check runs before the fragment list is built.
                MMLib.HUSingleton<TutoManager>.Instance.DoFrameEndTutoCheck();
                CreateFrags();
            }
            else if (sender == _tagPetFrag.gameObject)
            {
                CreatePetFrags();
            }

            sender.GetComponent<Image>().sprite = MMSingleton<UISpriteManager>.Instance.GetSprite("Common","1_8_1_2");
        }

        /// <summary>
        /// Sorts EquipList in place, so _uiBagData keeps the sorted order; each loop-data entry
        /// wraps the piece at the same index.
        /// </summary>
        private void CreateEquips()
        {
            _uiBagData.EquipList.Sort(new EquipValueComparer(true));
            // Cells left from another tab use a different prefab, so they are cleared before the
            // prefab source changes.
            _contentScroll.ClearCells();
            _contentScroll.prefabSource = new LoopScrollPrefabSource()
            {
                prefabName = @"Assets/Contents/Prefab/UIWindowPrefab/BagWindow/bagEquipItem.prefab",
                poolSize = 10
            };

            _uiBagData.BagEquipLoopData = new UIBagEquipItemLoopData[_uiBagData.EquipList.Count];
            for (var i = 0; i < _uiBagData.EquipList.Count; i++)
            {
                _uiBagData.BagEquipLoopData[i] = new UIBagEquipItemLoopData(_uiBagData.EquipList[i]);
            }


            _contentScroll.PrepareData(_uiBagData.BagEquipLoopData);
            _contentScroll.SetDataHandler(EquipDataHandler);
            _contentScroll.RefillCells();
            // Scrolling is enabled only above 25 entries: 25 pieces give a fixed list, 26 a
            // scrollable one. The same threshold is used on every tab.
            _contentScroll.vertical = _uiBagData.BagEquipLoopData.Length > 25;
            // The arrow needs scrolling enabled and a normalized vertical position below 0.95;
            // with 25 or fewer entries it stays hidden wherever the scroll sits.
            if (_contentScroll.verticalNormalizedPosition < 0.95f && _contentScroll.vertical)
            {
                _moreArrow.gameObject.SetActive(true);
            }
            else
            {
                _moreArrow.gameObject.SetActive(false);
            }
            // With no entries the scroll is left empty and the placeholder panel is shown instead.
            _emptyContent.SetActive(_uiBagData.BagEquipLoopData.Length == 0);
            
        }

        /// <summary>
        /// The scroll calls this for each cell it fills. One shared UIBagEquipItem.Instance is
        /// rebound to the given cell by ReloadContent first, so the button wiring and Refresh that
        /// follow act on that cell.
        /// </summary>
        private void EquipDataHandler(Transform trans, LoopScrollBaseData[] data, int index)
        {
            var item = UIBagEquipItem.Instance;
            item.ReloadContent(trans);
            item.InitButtonEvents(data, index);
            item.Refresh(data[index]);
        }
        /// <summary>
        /// Uses _uiBagData.ItemData as it stands; callers that need fresh counts rebuild ItemData
        /// first, as the item message handler does.
        /// </summary>
        private void CreateItems()
        {
            _contentScroll.ClearCells();
            _contentScroll.prefabSource = new LoopScrollPrefabSource()
            {
                prefabName = @"Assets/Contents/Prefab/UIWindowPrefab/BagWindow/bagItemPrefab.prefab",
                poolSize = 10
            };

            
            // BagItemLoopData is reused between calls, so it is cleared before the wrappers are
            // rebuilt, which prevents duplicates.
            _uiBagData.BagItemLoopData.Clear();
            foreach (var item in _uiBagData.ItemData)
            {
                _uiBagData.BagItemLoopData.Add(new UIBagItemLoopData(item));
            }

            _contentScroll.PrepareData(_uiBagData.BagItemLoopData.ToArray());
            _contentScroll.SetDataHandler(ItemDataHandler);
            _contentScroll.RefillCells();
            _contentScroll.vertical = _uiBagData.BagItemLoopData.Count > 25;
            if (_contentScroll.verticalNormalizedPosition < 0.95f && _contentScroll.vertical)
            {
                _moreArrow.gameObject.SetActive(true);
            }
            else
            {
                _moreArrow.gameObject.SetActive(false);
            }
            _emptyContent.SetActive(_uiBagData.BagItemLoopData.Count == 0);

        }
        private void ItemDataHandler(Transform trans, LoopScrollBaseData[] data, int index)
        {
            var item = UIBagItem.Instance;
            item.ReloadContent(trans);
            item.InitButtonEvents(data, index);
            item.Refresh(data[index]);
        }
        /// <summary>
        /// Applies the same arrow rule as the Create methods each time the scroll position changes.
        /// </summary>
        public void ValueChangeCheck(Vector2 value)
        {
            if (_contentScroll.verticalNormalizedPosition < 0.95f && _contentScroll.vertical)
            {
                _moreArrow.gameObject.SetActive(true);
            }
            else
            {
                _moreArrow.gameObject.SetActive(false);
            }
        }

        /// <summary>
        /// FragData maps a fragment id to its count; each id is resolved through
        /// GoodDataManager.GetFragInfo and paired with the count in one loop-data entry.
        /// </summary>
        private void CreateFrags()
        {
            _contentScroll.ClearCells();
            _contentScroll.prefabSource = new LoopScrollPrefabSource()
            {
                prefabName = @"Assets/Contents/Prefab/UIWindowPrefab/BagWindow/bagFragItem.prefab",
                poolSize = 10,
                preferName = "fragItem"
            };

            // Cleared before refilling for the same reason as BagItemLoopData: the list object is
            // reused across rebuilds.
            _uiBagData.BagFragLoopData.Clear();
            foreach (var item in _uiBagData.FragData)
            {
                _uiBagData.BagFragLoopData.Add(new UIBagFragItemLoopData(
                    HUSingleton<GoodDataManager>.Instance.GetFragInfo(item.Key),
                    item.Value));
            }


            _contentScroll.PrepareData(_uiBagData.BagFragLoopData.ToArray());
            _contentScroll.SetDataHandler(FragDataHandler);
            _contentScroll.RefillCells();
            _contentScroll.vertical = _uiBagData.BagFragLoopData.Count > 25;
            if (_contentScroll.verticalNormalizedPosition < 0.95f && _contentScroll.vertical)
            {
                _moreArrow.gameObject.SetActive(true);
            }
            else
            {
                _moreArrow.gameObject.SetActive(false);
            }
            _emptyContent.SetActive(_uiBagData.BagFragLoopData.Count == 0);
        }

        private void FragDataHandler(Transform trans, LoopScrollBaseData[] data, int index)
        {
            var item = UIBagFragItem.Instance;
            item.ReloadContent(trans);
            item.InitButtonEvents(data, index);
            item.Refresh(data[index]);
        }

        /// <summary>
        /// Same pattern as CreateFrags, with ids resolved through PetManager and a separate prefab
        /// and loop-data list.
        /// </summary>
        private void CreatePetFrags()
        {
            _contentScroll.ClearCells();
            _contentScroll.prefabSource = new LoopScrollPrefabSource()
            {
                prefabName = @"Assets/Contents/Prefab/UIWindowPrefab/BagWindow/petFragItem.prefab",
                poolSize = 10,
                preferName = "petFragItem"
            };

            _uiBagData.BagPetFragLoopData.Clear();
            foreach (var item in _uiBagData.PetFragData)
            {
                _uiBagData.BagPetFragLoopData.Add(new UIBagPetFragItemLoopData(
                    HUSingleton<PetManager>.Instance.GetPetFratInfo(item.Key),
                    item.Value));
            }


            _contentScroll.PrepareData(_uiBagData.BagPetFragLoopData.ToArray());
            _contentScroll.SetDataHandler(PetFragDataHandler);
            _contentScroll.RefillCells();
            _contentScroll.vertical = _uiBagData.BagPetFragLoopData.Count > 25;
            if (_contentScroll.verticalNormalizedPosition < 0.95f && _contentScroll.vertical)
            {
                _moreArrow.gameObject.SetActive(true);
            }
            else
            {
                _moreArrow.gameObject.SetActive(false);
            }
            _emptyContent.SetActive(_uiBagData.BagPetFragLoopData.Count == 0);
        }

        private void PetFragDataHandler(Transform trans, LoopScrollBaseData[] data, int index)
        {
            var item = UIBagPetFragItem.Instance;
            item.ReloadContent(trans);
            item.InitButtonEvents(data, index);
            item.Refresh(data[index]);
        }

        /// <summary>
        /// Builds the horizontal suit strip from suitSelectItemList and records the index of the
        /// entry flagged isSelect. If several are flagged, the last one wins; if none is, the index
        /// stays 0. The refill starts at that index, and horizontal scrolling is enabled only above
        /// 4 entries.
        /// </summary>
        private void CreateSuitSelectItem()
        {
            _suitSelectScroll.ClearCells();
            _suitSelectScroll.prefabSource = new LoopScrollPrefabSource()
            {
                prefabName = @"Assets/Contents/Prefab/UIWindowPrefab/BagWindow/suitSortItem.prefab",
                poolSize = 10,
                preferName = "suitSortItem"
            };
            
            _uiBagData.SuitSelectLoopData.Clear();
            var index = 0;
            _suitScreenSelectedIndex = index;
            foreach (var item in _uiBagData.suitSelectItemList)
            {
                if(item.isSelect)
                {
                    _suitScreenSelectedIndex = index;
                }
                _uiBagData.SuitSelectLoopData.Add(new UISuitSelectItemLoopData(item));
                ++index;
            }
            _suitSelectScroll.PrepareData(_uiBagData.SuitSelectLoopData.ToArray());
            _suitSelectScroll.SetDataHandler(SuitSelectDataHandler);
            _suitSelectScroll.RefillCells(_suitScreenSelectedIndex);
            _suitSelectScroll.horizontal = _uiBagData.SuitSelectLoopData.Count > 4;

        }

        private void SuitSelectDataHandler(Transform trans, LoopScrollBaseData[] data, int index)
        {
            var item = UISuitSelectItem.Instance;
            item.ReloadContent(trans);
            item.InitButtonEvents(data, index);
            item.Refresh(data[index]);
        }

        /// <summary>
        /// Does nothing when the index is already selected. Otherwise it clears the old flag and
        /// sets the new one, which requires both indices to lie inside SuitSelectLoopData.
        /// </summary>
        private void RefreshSuitSelectItem(int index)
        {
            if(_suitScreenSelectedIndex != index)
            {
                _uiBagData.SuitSelectLoopData[_suitScreenSelectedIndex].SuitSortData.isSelect = false;
                _uiBagData.SuitSelectLoopData[index].SuitSortData.isSelect = true;
                // Index 0 triggers a full refill positioned at the start of the strip; any other
                // index only redraws the existing cells in place.
                if(index == 0)
                {
                    _suitSelectScroll.RefillCells(index);
                }
                else
                {
                    _suitSelectScroll.RefreshCells();
                }
            
                _suitScreenSelectedIndex = index;
            }
        }

        /// <summary>
        /// Updates the equipment-tab header. The sort label comes from the current filter type, and
        /// the capacity text counts all unowned equipment against EquipBagCap, so 37 free pieces
        /// with a cap of 100 show "37/100". The stone count is refreshed and the filter bar is
        /// closed.
        /// </summary>
        private void RefreshUI()
        {
            _sortLabel.text = _uiBagData.CurrentFilterType.GetEquipDes();
            _equipCount = User.Me.GetEquips().FindAllInternal(e=>e.HeroOwner == null).Count;
            _equipCapacityText.text = string.Format("{0}/{1}", _equipCount, User.Me.EquipBagCap);
            _itemNum.text = User.Me.EquipStone.ToString();
            filterBar.SetActive(false);
        }

        /// <summary>
        /// Flattens four id-to-count dictionaries into one list in a fixed order: items, equipment
        /// boxes, pet fragment boxes, then hang-up boxes. Each entry is tagged with its server
        /// goods type, and only equipment boxes get a star value from GoodDataManager.
        /// </summary>
        private List<UIBagItemData> GetBagItemList()
        {
            var itemList = new List<UIBagItemData>();
            var itemData = User.Me.ItemData;
            var equipBoxData = User.Me.EquipBoxData;
            var pretFragBoxData =  User.Me.PetFragBoxData;
            var hangUpBoxData = User.Me.HangUpBoxData;
            foreach (var item in itemData)
            {
                var bagItem = new UIBagItemData();
                bagItem.ItemType = ServerGoodDataType.道具;
                bagItem.ItemId = item.Key;
                bagItem.Num = item.Value;
                itemList.Add(bagItem);
            }
            foreach (var item in equipBoxData)
            {
                var bagItem = new UIBagItemData();
                bagItem.ItemType = ServerGoodDataType.装备宝箱;
                bagItem.ItemId = item.Key;
                bagItem.Num = item.Value;
                bagItem.Star = HUSingleton<GoodDataManager>.Instance.GetEquipBoxInfo(item.Key).Star;
                itemList.Add(bagItem);
            }
            foreach (var item in pretFragBoxData)
            {
                var bagItem = new UIBagItemData();
                bagItem.ItemType = ServerGoodDataType.宠物碎片宝箱;
                bagItem.ItemId = item.Key;
                bagItem.Num = item.Value;
                itemList.Add(bagItem);
            }
            foreach (var item in hangUpBoxData)
            {
                var bagItem = new UIBagItemData();
                bagItem.ItemType = ServerGoodDataType.挂机宝箱;
                bagItem.ItemId = item.Key;
                bagItem.Num = item.Value;
                itemList.Add(bagItem);
            }
            return itemList;
        }

        /// <summary>
        /// With null data, builds a fresh UIBagWindowData from User.Me and resets the suit index to
        /// 0; otherwise it takes the passed data as UIBagWindowData. Either way the window then
        /// opens on the equipment tab, sets the two tab badges, plays the opening tween with a
        /// tutorial check on completion, and plays the open sound.
        /// </summary>
        public override void Open(UIBaseData baseData)
        {
            base.Open(baseData);
            if (baseData == null)
            {
                _uiBagData = new UIBagWindowData();
                _uiBagData.EquipList = User.Me.GetEquips().FindAllInternal(e=>e.HeroOwner == null);
                _uiBagData.ItemData = GetBagItemList();
                _uiBagData.FragData = User.Me.FragData;
                _uiBagData.PetFragData = User.Me.PetFragData;
                _uiBagData.suitSelectItemList = HUSingleton<EquipManager>.Instance.GetAllSuitSelectListData();
                _suitScreenSelectedIndex = 0;
            }
            else
            {
                _uiBagData = baseData as UIBagWindowData;
            }

            // If _curPageTag still holds "equipmentTag" from an earlier visit, the reset block in
            // SwitchTag is skipped and EquipList is used as found in _uiBagData.
            SwitchTag(_tagEquip.gameObject, null);

            _fragTagNew.SetNewDot(HUSingleton<NewLogicManager>.Instance.NewFragment);
            _itemTagNew.SetNewDot(HUSingleton<NewLogicManager>.Instance.NewEquipBox);

            gameObject.GetComponent<UITweenAnimationController>().PlayTweenAnimation(1, false,()=>
            {
                //可能是在点击物品阵营过来自动打开之此页面触发的，需要推到触发条件
                MMLib.HUSingleton<TutoManager>.Instance.DoFrameEndTutoCheck();
            });
            
            MMLib.HUSingleton<CommonConfig>.Instance.PlayCommonSoundEffect(ECommonSound.背包页面开启);
        }
        
    }
}
