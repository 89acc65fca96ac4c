/*
 * Runs the popup for applying to an auto arena battle, where the player fills a five-slot team
 * from a horizontal hero list, may pick a pet, and confirms. Open rebuilds the slots from the
 * saved team, fills the list and recomputes total power. Later adds, removals and pet changes
 * arrive as "UI2UI" messages in HandleUI2UIMessage, which updates the shared popup data (slot map,
 * in-position ids, selected heroes, power) and redraws. Confirm sends the request only when total
 * power lies strictly inside the district's bounds and all five slots are filled.
 */
using System;
using System.Collections.Generic;
using MMLib;
using MMLib.UI;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace BELVOLOR
{
    [UIWindow("AutoArenaWindow/AutoArenaApplyPopup", UIWindowType.Popup)]
    public class UIAutoArenaApplyPopup : UIBaseWindow
    {
        private GameObject _closeBtn;

        private GameObject _cancelBtn;

        private GameObject _confirmBtn;

        private Transform _teamPanel;

        /// <summary>
        /// Team slots, one per child of the team panel in child order; a slot's index is the key
        /// used in teamPosData, and an active slot counts as occupied.
        /// </summary>
        private UIAdventurePageHero[] _heroItems;
        private Text totalPowerText;

        private Text desLabel;

        private LoopHorizontalScrollRect _selectHeroScroll;

        private UIAutoArenaApplyPopupData _data;
        private int _addHeoIndex;
        private int _addHeroUserId;

        private UIChangePetItemPanel _petPanel;

        protected override void Init()
        {
            base.Init();
            LoadContent();
            // The pet panel's button opens the pet chooser, whose choice comes back later as a
            // message rather than being set here.
            _petPanel.InitBtnEvnet(ChangeAutoArenaBattlePet);
            // All slots start hidden; RefreshTeamUI shows the ones the saved team occupies.
            for (int i = 0; i < _heroItems.Length; i++)
            {
                _heroItems[i].gameObject.SetActive(false);
            }
            UIEventListener.Get(_closeBtn).OnClick = delegate(GameObject a, PointerEventData b)
            {
                DQWindowManager.Instance.CloseWindow<UIAutoArenaApplyPopup>();
            };
            UIEventListener.Get(_cancelBtn).OnClick = delegate(GameObject a, PointerEventData b)
            {
                DQWindowManager.Instance.CloseWindow<UIAutoArenaApplyPopup>();
            };
            UIEventListener.Get(_confirmBtn).OnClick = delegate(GameObject a, PointerEventData b)
            {
                // Both bounds are exclusive: with min 1000 and max 5000, power 1000 and 5000 are
                // rejected and 1001 is accepted. The check uses CurrentMaxPower even when the
                // label shows "MAX" for the last district.
                if (_data.TotalHeroPower <= _data.CurrentMinPower || _data.TotalHeroPower >= _data.CurrentMaxPower)
                {
                    MMLogger.Log(_data.TotalHeroPower + "///" + _data.CurrentMinPower + "///" + _data.CurrentMaxPower);
                    UIUtil.ShowShortMessage(LocalizationHelper.FormatString("Local_CS_JG_203"));
                }
                else if (_data.teamPosData.Count == 5)
                {
                    // The request sends -1 as the pet id when no pet is chosen.
                    CS2GSHandler.ReqApplyAutoArenaBattle(_data.MyDistrictID, _data.teamPosData, (_data.CurrentPet == null) ? (-1) : _data.CurrentPet.Template.BaseId);
                }
                else
                {
                    // Reached when power is in range but fewer than five slots are filled.
                    UIUtil.ShowShortMessage(LocalizationHelper.FormatString("Local_CS_ZYY_126"));
                }
            };
        }


        protected override void LoadContent()
        {
            _closeBtn = UIUtil.FindComponent<Transform>(transform, "Bg/closeButton").gameObject;
            _confirmBtn = UIUtil.FindComponent<Transform>(transform, "Bg/openButton").gameObject;
            _cancelBtn = UIUtil.FindComponent<Transform>(transform, "Bg/cancelButton").gameObject;
            totalPowerText = UIUtil.FindComponent<Text>(transform, "Bg/static/totalPower");
            desLabel = UIUtil.FindComponent<Text>(transform, "Bg/content/des");
            _teamPanel = UIUtil.FindComponent<Transform>(transform, "Bg/content/teamPanel/herosPanel");
            _selectHeroScroll = UIUtil.FindComponent<LoopHorizontalScrollRect>(transform, "Bg/content/HeroList/HeroScroll");
            // Cells in the hero list are pooled copies of this prefab, ten kept in the pool.
            _selectHeroScroll.prefabSource = new LoopScrollPrefabSource
            {
                prefabName = "Assets/Contents/Prefab/UIWindowPrefab/AdventureWindow/selectAdvFightHeroItemPrefab.prefab",
                poolSize = 10
            };
            _heroItems = UIUtil.SetComponentsInChildren<UIAdventurePageHero>(_teamPanel);
            _petPanel = UIUtil.SetComponent<UIChangePetItemPanel>(transform, "Bg/petItem");
        }

        public override void Open(UIBaseData baseData)
        {
            base.Open(baseData);
            // Open expects a UIAutoArenaApplyPopupData; every later step reads _data.
            _data = baseData as UIAutoArenaApplyPopupData;
            // RefreshUI runs first so slots and list exist before the label is written.
            // ReNewTotalPower sums selectedHero, which RefreshTeamUI does not fill, so the opening
            // total comes from whatever the caller put in selectedHero.
            RefreshUI();
            ReNewTotalPower();
        }

        /// <summary>
        /// Recomputes power from scratch as the sum over selectedHero (heroes of 1200 and 800 give
        /// 2000), so any running total kept elsewhere is replaced. It also rewrites the range
        /// description, using "MAX" as the upper bound for the last district.
        /// </summary>
        private void ReNewTotalPower()
        {
            _data.TotalHeroPower = 0;
            foreach(HeroInfo info in _data.selectedHero)
            {
                _data.TotalHeroPower += info.Power;
            }

            totalPowerText.text = _data.TotalHeroPower.ToString();
            if(_data.isLastDistrict)
                desLabel.text = LocalizationHelper.FormatString("Local_CS_JG_219", LocalizationHelper.FormatString(_data.DistrictName), _data.CurrentMinPower, "MAX");
            else 
                desLabel.text = LocalizationHelper.FormatString("Local_CS_JG_219", LocalizationHelper.FormatString(_data.DistrictName), _data.CurrentMinPower, _data.CurrentMaxPower);
        }

        /// <summary>
        /// Sorts _data.heroData in place and rebuilds one loop item per hero, each flagged if that
        /// hero is already in a slot. true refills the list from scratch, as on open; false redraws
        /// the existing cells, as after a team change.
        /// </summary>
        private void RefreshAllHeroList(bool needRefresh)
        {
            List<HeroInfo> heroes = _data.heroData;
            heroes.Sort(new HeroCommonOrderSorter(true));
            _data.loopDatas = new UISelectAdvFightHeroItemLoopData[heroes.Count];
            for (int i = 0; i < _data.loopDatas.Length; i++)
            {
                _data.loopDatas[i] = new UISelectAdvFightHeroItemLoopData(heroes[i], _data.InPositionHeroUserId.Contains(heroes[i].UserHeroId));
            }
            _selectHeroScroll.PrepareData(_data.loopDatas);
            _selectHeroScroll.SetDataHandler(DataHandler);

            if (needRefresh)
                _selectHeroScroll.RefillCells();
            else
                _selectHeroScroll.RefreshCells();
        }

        /// <summary>
        /// A single shared item instance is rebound to each cell's transform before that cell's
        /// data is drawn.
        /// </summary>
        private void DataHandler(Transform trans, LoopScrollBaseData[] data, int index)
        {
            UISelectAdvFightHeroItem.Instance.ReloadContent(trans);
            UISelectAdvFightHeroItem.Instance.InitButtonEvents(data, index);
            UISelectAdvFightHeroItem.Instance.Refresh(data[index]);
        }

        private void RefreshUI()
        {
            RefreshTeamUI();
            RefreshAllHeroList(true);
            RefreshPetUI();
        }

        protected override void InitEventListener()
        {
            HUSingleton<MMMessageSystem>.Instance.AddListener(HandleUI2UIMessage, "UI2UI");
        }

        protected override void RemoveEventListener()
        {
            HUSingleton<MMMessageSystem>.Instance.RemoveListener(HandleUI2UIMessage, "UI2UI");
        }
        /// <summary>
        /// Rebuilds the slot map from the saved team, where PositionId is 1-based and becomes slot
        /// index 0 to 4. Saved heroes are shown, mapped and added to InPositionHeroUserId here.
        /// </summary>
        private void RefreshTeamUI()
        {
            for (int i = 0; i < _heroItems.Length; i++)
            {
                _heroItems[i].gameObject.SetActive(false);
            }

            // With no saved team, InPositionHeroUserId and teamPosData keep their earlier contents
            // instead of being cleared.
            if(_data.myTeamHero.Count > 0)
            {
                _data.InPositionHeroUserId.Clear();
                _data.teamPosData.Clear();
                for (int i=0;i<_data.myTeamHero.Count;i++)
                {
                    // PositionId must lie between 1 and the number of slots, otherwise the slot
                    // index is out of range.
                    int posIndex = _data.myTeamHero[i].ReplayOptionData.PositionId - 1;
                    _heroItems[posIndex].gameObject.SetActive(true);
                    ReplayActorInfo info = _data.myTeamHero[i];
                    HeroInfo hero = User.Me.GetHeroes().FindInternal(t => t.UserHeroId == info.UserHeroId);
                    // If the hero is not among the player's heroes, the slot is still shown and
                    // recorded but not drawn.
                    if (hero != null)
                    {
                        _heroItems[posIndex].RefreshFightHeroBtnUI(hero.HeroTemplate, hero.Level, hero.UserHeroId, posIndex, hero.UserData.IsResonance);
                    }
                    _data.InPositionHeroUserId.Add(info.UserHeroId);
                    _data.teamPosData.Add(posIndex, info.UserHeroId);
                }
            }
        }

        private void RefreshPetUI()
        {
            // The pet panel shows only once the player's current stage reaches the stage that
            // unlocks the pet module.
            int stage = HUSingleton<CommonConfig>.Instance.GetUnlockStageByModuleId(ModuleUnlockType.宠物);
            if (User.Me.CurStageId >= stage)
            {
                _petPanel.gameObject.SetActive(true);
                _petPanel.RefreshPetData(_data.CurrentPet);
            }
            else
            {
                _petPanel.gameObject.SetActive(false);
            }
        }


        /// <summary>
        /// Offers only active pets and marks the current one, or -1 for none. The chosen pet is
        /// broadcast as a "UI2UI" event and applied in HandleUI2UIMessage, not set here.
        /// </summary>
        private void ChangeAutoArenaBattlePet(GameObject obj, PointerEventData e)
        {
            UIChoosePetPopupData data = new UIChoosePetPopupData();
            data.CurrentSelectPetId = _data.CurrentPet == null ? -1 : _data.CurrentPet.Template.BaseId;
            data.AvailablePets = User.Me.MyPetList.FindAllInternal(p => p.IsActived);
            data.SelectPetAction = (info) =>
            {
                HUSingleton<MMMessageSystem>.Instance.CastEvent(null,new UITeamSetPetArgs(info,(int)UIEventTypeDef.CHANGE_AUTOARENA_BATTLEPET_EVENT, "UI2UI"));
            };
            DQWindowManager.Instance.OpenWindow<UIChoosePetPopup>(data);
        }

        private void HandleUI2UIMessage(object sender, MMMessageEventArgs eventArgs)
        {
            switch(eventArgs.MsgId)
            {
                case (int)UIEventTypeDef.ADD_HERO_TO_TEAM_EVENT:
                    AdvAddHeroToTeamEventArgs newEventArgs = eventArgs as AdvAddHeroToTeamEventArgs;
                    // A hero already in a slot, or a full team, makes the add a no-op.
                    if (_data.InPositionHeroUserId.Contains(newEventArgs.chooseHero.UserHeroId))
                    {
                        return;
                    }
                    if (_data.teamPosData.Count == 5)
                    {
                        return;
                    }
                    HeroInfo info = User.Me.GetHeroes().FindInternal(t => t.UserHeroId == newEventArgs.chooseHero.UserHeroId);
                    // The hero goes into the lowest-index hidden slot; with slots 0, 1 and 3
                    // filled it lands in slot 2.
                    for (int i = 0; i < _heroItems.Length; i++)
                    {
                        if (!_heroItems[i].gameObject.activeSelf)
                        {
                            _heroItems[i].gameObject.SetActive(true);
                            _heroItems[i].RefreshFightHeroBtnUI(newEventArgs.chooseHero.HeroTemplate, newEventArgs.chooseHero.Level, newEventArgs.chooseHero.UserHeroId, i, newEventArgs.chooseHero.UserData.IsResonance);
                            // This running total is replaced when ReNewTotalPower recomputes it
                            // below.
                            _data.TotalHeroPower += newEventArgs.chooseHero.Power;
                            _data.InPositionHeroUserId.Add(newEventArgs.chooseHero.UserHeroId);
                            _data.teamPosData.Add(i, newEventArgs.chooseHero.UserHeroId);
                            _addHeoIndex = i;
                            _addHeroUserId = newEventArgs.chooseHero.UserHeroId;
                            break;
                        }
                    }

                    // selectedHero holds the matching entry from the player's own hero list, which
                    // ReNewTotalPower sums.
                    _data.selectedHero.Add(info);
                    ReNewTotalPower();
                    RefreshAllHeroList(false);
                    break;
                case (int)UIEventTypeDef.REVERT_ADVADDHERO_TO_ALL_EVENT:
                    RevertAddHeroArgs args = eventArgs as RevertAddHeroArgs;
                    // Reverts are ignored while this popup is hidden, so only a visible popup
                    // changes its team.
                    if (!gameObject.activeSelf)
                        return;
                    _data.InPositionHeroUserId.Remove(args.UserHeroId);
                    // HeroIndex is the slot index, the same key used when the hero was added.
                    _data.teamPosData.Remove(args.HeroIndex);
                    _heroItems[args.HeroIndex].gameObject.SetActive(false);

                    HeroInfo heroInfo = User.Me.GetHeroes().FindInternal(t => t.UserHeroId == args.UserHeroId);
                    // Removes the hero by the instance found in the player's hero list, the same
                    // lookup the add path used.
                    _data.selectedHero.Remove(heroInfo);
                    ReNewTotalPower();
                    RefreshAllHeroList(false);
                    break;
                case (int)UIEventTypeDef.CHANGE_AUTOARENA_BATTLEPET_EVENT:
                    // Stores the chosen pet in the shared data so the confirm request sends its
                    // id.
                    _data.CurrentPet = (eventArgs as UITeamSetPetArgs).NewSelectPet;
                    _petPanel.RefreshPetData(_data.CurrentPet);
                    break;
            }
        }
    }
}
