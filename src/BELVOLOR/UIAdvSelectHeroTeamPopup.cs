/*
 * Runs the hero team popup for an adventure in three modes, picked by SetAdvTeamType: 进入冒险选阵容,
 * 灵魂复苏 and 钻石增加英雄. Open stores a UIAdvSelectHeroTeamPopupData. RefreshUI sets the texts for the
 * mode, lays out the current team in the slot views and fills a looping scroll with every hero.
 * Heroes arrive through "UI2UI" messages: an add message places a hero in a slot, a revert message
 * clears a slot, and a pet message replaces the team pet. All of these update teamPosData and
 * InPositionHeroUserId and then rebuild the list. The confirm button checks the team size and
 * sends the request for the mode.
 */
using MMLib;
using MMLib.UI;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace BELVOLOR
{
    public class UIAdvSelectHeroTeamPopupData : UIBaseData
    {
        public int GridIndex;
        public AdvGridInfo GridInfo;
        public SetAdvTeamType setTeamType;

        public PetInfo CurrentPet;
        public int addHeroCost;
        public int addHeroPosId;
        /// <summary>
        /// heroData is sorted in place every time the hero list is rebuilt.
        /// </summary>
        public List<HeroInfo> heroData = new List<HeroInfo>();
        public List<ReplayActorInfo> myTeamHero = new List<ReplayActorInfo>();
        /// <summary>
        /// User hero ids that are currently in a slot. They drive the in-team flag on list entries
        /// and block the same hero from being added twice.
        /// </summary>
        public List<int> InPositionHeroUserId = new List<int>();
        /// <summary>
        /// Maps a zero-based slot index to a user hero id. The server gets slot numbers from one
        /// upward, so slot index 2 is sent as 3.
        /// </summary>
        public Dictionary<int, int> teamPosData = new Dictionary<int, int>();
        public UISelectAdvFightHeroItemLoopData[] loopDatas;
    }

    [UIWindow("AdventureWindow/AdvSelectHeroTeamPopup")]
    public class UIAdvSelectHeroTeamPopup : UIBaseWindow
    {
        Text _title;
        Text _des;
        GameObject _closeBtn;
        GameObject _cancelBtn;
        GameObject _confirmBtn;
        UIChangePetItemPanel _petPanel;
        Text _confirmBtnText;
        GameObject _costPanel;
        Text _costShow;

        Transform _teamPanel;

        /// <summary>
        /// One view per team slot. A view that is active means its slot is occupied. The add
        /// handler relies on this when it looks for an empty slot.
        /// </summary>
        UIAdventurePageHero[] _heroItems;

        private LoopHorizontalScrollRect _selectHeroScroll;

        private UIAdvSelectHeroTeamPopupData _data;
        /// <summary>
        /// Slot index and user hero id of the hero added most recently in this popup. The confirm
        /// request uses both.
        /// </summary>
        private int _addHeoIndex;
        private int _addHeroUserId;
        /// <summary>
        /// Size of the team at open time, set only for the 灵魂复苏 and 钻石增加英雄 modes. Comparing it with
        /// teamPosData.Count shows whether a hero has been added since.
        /// </summary>
        private int _heroTeamCount;

        protected override void Init()
        {
            base.Init();
            LoadContent();
            _petPanel.InitBtnEvnet(ChangeAdvBattlePet);

            for (int i = 0; i < _heroItems.Length; i++)
            {
                _heroItems[i].gameObject.SetActive(false);
            }

            UIEventListener.Get(_closeBtn).OnClick = (GameObject a, PointerEventData b) =>
            {
                DQWindowManager.Instance.CloseWindow<UIAdvSelectHeroTeamPopup>();
                // Closing during team selection for entering an adventure goes back to the
                // entrance popup. The other modes just close.
                if (_data.setTeamType == SetAdvTeamType.进入冒险选阵容)
                {
                    DQWindowManager.Instance.OpenWindow<UIAdvEntrancePopup>();
                }
            };

            UIEventListener.Get(_cancelBtn).OnClick = (GameObject a, PointerEventData b) =>
            {
                DQWindowManager.Instance.CloseWindow<UIAdvSelectHeroTeamPopup>();
                if (_data.setTeamType == SetAdvTeamType.进入冒险选阵容)
                {
                    DQWindowManager.Instance.OpenWindow<UIAdvEntrancePopup>();
                }
            };


            UIEventListener.Get(_confirmBtn).OnClick = (GameObject a, PointerEventData b) =>
            {
                if (_data.setTeamType == SetAdvTeamType.进入冒险选阵容)
                {
                    // In this mode, confirm sends a request only when GridInfo is null and all
                    // five slots are filled. With fewer slots filled it shows a message instead.
                    // With a non-null GridInfo it does nothing.
                    if (_data.GridInfo == null)
                    {
                        if (_data.teamPosData.Count == 5)
                        {
                            // The pet is sent as its template BaseId, or -1 when no pet is chosen.
                            CS2GSHandler.ReqSetAdvFighters(_data.teamPosData, _data.CurrentPet == null ? -1 : _data.CurrentPet.Template.BaseId);
                        }
                        else
                        {
                            UIUtil.ShowShortMessage(LocalizationHelper.FormatString("Local_CS_ZYY_126"));
                        }
                    }
                }
                else
                {
                    switch (_data.setTeamType)
                    {
                        case SetAdvTeamType.灵魂复苏:
                        case SetAdvTeamType.钻石增加英雄:
                            {
                                // Adding is refused when the team was already full at open. It is
                                // also refused when no hero has been added yet, which is the case
                                // when the count still equals _heroTeamCount. Example: a team of 3
                                // with one hero added gives a teamPosData.Count of 4, and the
                                // request is sent.
                                if (_heroTeamCount == 5)
                                {
                                    UIUtil.ShowShortMessage(LocalizationHelper.FormatString("Local_CS_ZYY_128"));
                                }
                                else
                                {
                                    if (_heroTeamCount == _data.teamPosData.Count)
                                    {
                                        UIUtil.ShowShortMessage(LocalizationHelper.FormatString("Local_CS_ZYY_131"));
                                    }
                                    else
                                    {
                                        if (_data.setTeamType == SetAdvTeamType.钻石增加英雄)
                                        {
                                            // _addHeoIndex is zero-based, so one is added to match
                                            // the slot numbering in PositionId.
                                            CS2GSHandler.ReqAddAdvHeroCostItem(_addHeroUserId, _addHeoIndex + 1);
                                        }
                                        else if(_data.setTeamType == SetAdvTeamType.灵魂复苏)
                                        {
                                            CS2GSHandler.ReqAddAdvHero(_addHeroUserId, _addHeoIndex+1, _data.GridIndex);
                                        }
                                    }
                                }
                            }
                            break;
                    }
                }
            };
        }

        protected override void LoadContent()
        {
            _closeBtn = UIUtil.FindComponent<Transform>(this.transform, "Bg/closeButton").gameObject;
            _confirmBtn = UIUtil.FindComponent<Transform>(this.transform, "Bg/openButton").gameObject;
            _confirmBtnText = UIUtil.FindComponent<Text>(this.transform, "Bg/openButton/buttonText");
            _cancelBtn = UIUtil.FindComponent<Transform>(this.transform, "Bg/cancelButton").gameObject;

            _petPanel = UIUtil.SetComponent<UIChangePetItemPanel>(this.transform, "Bg/petItem");

            _teamPanel = UIUtil.FindComponent<Transform>(this.transform, "Bg/content/teamPanel/herosPanel");

            _selectHeroScroll = UIUtil.FindComponent<LoopHorizontalScrollRect>(this.transform, "Bg/content/HeroList/HeroScroll");
            // The looping scroll creates its cells from this prefab with a pool of 10. Cell
            // contents are filled through DataHandler.
            _selectHeroScroll.prefabSource = new LoopScrollPrefabSource()
            { prefabName = "Assets/Contents/Prefab/UIWindowPrefab/AdventureWindow/selectAdvFightHeroItemPrefab.prefab", poolSize = 10 };

            _title = UIUtil.FindComponent<Text>(this.transform, "Bg/title");
            _des = UIUtil.FindComponent<Text>(this.transform, "Bg/content/des");

            // The slot views are taken from the children of the team panel. Their count sets how
            // many slots exist and the range of valid slot indexes.
            _heroItems = UIUtil.SetComponentsInChildren<UIAdventurePageHero>(_teamPanel);

            _costPanel = UIUtil.FindComponent<Transform>(this.transform, "Bg/itemCostPanel").gameObject;
            _costShow = UIUtil.FindComponent<Text>(this.transform, "Bg/itemCostPanel/value");
        }

        public override void Open(UIBaseData baseData)    
        {
            base.Open(baseData);
            _data = baseData as UIAdvSelectHeroTeamPopupData;
            RefreshUI();
        }

        void RefreshAllHeroList()
        {
            List<HeroInfo> heroInfos = _data.heroData;
            // The list is sorted before the loop data is built, so the loop data indexes follow
            // the sorted order.
            heroInfos.Sort(new HeroCommonOrderSorter(true));

            _data.loopDatas = new UISelectAdvFightHeroItemLoopData[heroInfos.Count];
            for (int i = 0; i < _data.loopDatas.Length; i++)
            {
                // Each entry is flagged when its hero is already in a slot, so the list shows the
                // current team after every add or revert.
                _data.loopDatas[i] = new UISelectAdvFightHeroItemLoopData(heroInfos[i], _data.InPositionHeroUserId.Contains(heroInfos[i].UserHeroId));
            }

            _selectHeroScroll.PrepareData(_data.loopDatas);
            _selectHeroScroll.SetDataHandler(DataHandler);
            // Refilling from index 0 redraws the list starting at its first cell.
            _selectHeroScroll.RefillCells(0);
        }

        void DataHandler(Transform trans, LoopScrollBaseData[] data, int index)
        {
            // One shared item instance is rebound to each cell's transform before that cell is
            // refreshed, so nothing is kept per cell between calls.
            UISelectAdvFightHeroItem.Instance.ReloadContent(trans);
            UISelectAdvFightHeroItem.Instance.InitButtonEvents(data, index);
            UISelectAdvFightHeroItem.Instance.Refresh(data[index]);
        }

        void RefreshUI()
        {
            // The cost panel is hidden by default and shown only by the 钻石增加英雄 case. The pet panel
            // is shown only in 进入冒险选阵容, and only once pets are unlocked.
            _costPanel.SetActive(false);
            switch (_data.setTeamType)
            {
                case SetAdvTeamType.进入冒险选阵容:
                    {
                        _title.text = LocalizationHelper.FormatString("Local_CS_ZYY_115");
                        _des.text = LocalizationHelper.FormatString("Local_CS_ZYY_116");
                        _confirmBtnText.text = LocalizationHelper.FormatString("Local_CS_ZYY_129");
                        _petPanel.gameObject.SetActive(true);
                        RefreshPetPanelUI();
                    }
                    break;
                case SetAdvTeamType.灵魂复苏:
                    {
                        // _heroTeamCount is taken before RefreshTeamUI rebuilds teamPosData from
                        // the same myTeamHero list, so at first the two counts match.
                        _heroTeamCount = _data.myTeamHero.Count;
                        _title.text = LocalizationHelper.FormatString("Local_CS_ZYY_117");
                        _des.text = LocalizationHelper.FormatString("Local_CS_ZYY_118");
                        _confirmBtnText.text = LocalizationHelper.FormatString("Local_CS_ZYY_130");
                        _petPanel.gameObject.SetActive(false);
                    }
                    break;
                case SetAdvTeamType.钻石增加英雄:
                    {
                        _heroTeamCount = _data.myTeamHero.Count;
                        _title.text = LocalizationHelper.FormatString("Local_CS_ZYY_117");
                        // The add cost goes both into the description text and into the cost
                        // panel.
                        _des.text = LocalizationHelper.FormatString("Local_CS_ZYY_170", _data.addHeroCost);
                        _confirmBtnText.text = LocalizationHelper.FormatString("Local_CS_ZYY_169");
                        _costPanel.SetActive(true);
                        _costShow.text = _data.addHeroCost.ToString();
                        _petPanel.gameObject.SetActive(false);
                    }
                    break;
            }
            RefreshTeamUI();
            RefreshAllHeroList();
        }

        protected override void InitEventListener()
        {
            HUSingleton<MMMessageSystem>.Instance.AddListener(this.HandleUI2UIMessage, "UI2UI");

        }

        protected override void RemoveEventListener()
        {
            HUSingleton<MMMessageSystem>.Instance.RemoveListener(HandleUI2UIMessage, "UI2UI");
        }

        void ChangeAdvBattlePet(GameObject obj, PointerEventData e)
        {
            UIChoosePetPopupData changePetData = new UIChoosePetPopupData();

            // The chooser gets the current pet's BaseId, or -1 when there is none, together with
            // every activated pet the user owns.
            changePetData.CurrentSelectPetId = _data.CurrentPet == null ? -1 : _data.CurrentPet.Template.BaseId;
            changePetData.AvailablePets = User.Me.MyPetList.FindAllInternal((p) => p.IsActived);
            changePetData.SelectPetAction = (PetInfo info) =>
            {
                // The selected pet is not applied directly. It is broadcast as a UITeamSetPet
                // message on "UI2UI", which this window's own handler receives, and that handler
                // updates CurrentPet.
                HUSingleton<MMMessageSystem>.Instance.CastEvent(null, new UITeamSetPetArgs(info, (int)UIMessageID.UITeamSetPet, "UI2UI"));
            };

            DQWindowManager.Instance.OpenWindow<UIChoosePetPopup>(changePetData);
        }

        void RefreshTeamUI()
        {
            for (int i = 0; i < _heroItems.Length; i++)
            {
                _heroItems[i].gameObject.SetActive(false);
            }

            // With an empty team the old slot and id data is not cleared and the slots simply stay
            // hidden. Otherwise both collections are rebuilt from myTeamHero.
            if (_data.myTeamHero.Count > 0)
            {
                _data.InPositionHeroUserId.Clear();
                _data.teamPosData.Clear();
                for (int i = 0; i < _data.myTeamHero.Count; i++)
                {
                    // PositionId starts at one and slot indexes start at zero. Each PositionId
                    // must be distinct and must fall within the slot count. Otherwise the array
                    // index or Dictionary.Add throws.
                    int index = _data.myTeamHero[i].ReplayOptionData.PositionId - 1;

                    _heroItems[index].gameObject.SetActive(true);
                    var hero = _data.myTeamHero[i];

                    _data.teamPosData.Add(index, hero.UserHeroId);
                    // Slot content is drawn only in the 灵魂复苏 and 钻石增加英雄 modes. In 进入冒险选阵容 the
                    // slots are activated and recorded but their views are not refreshed here.
                    if (_data.setTeamType == SetAdvTeamType.灵魂复苏 || _data.setTeamType == SetAdvTeamType.钻石增加英雄)
                    {
                        _heroItems[index].RefreshFightHeroUI(hero.HeroTemplate, hero.Level, false);
                    }
                }
            }
        }

        void RefreshPetPanelUI()
        {
            int unlockStageVlaue = HUSingleton<CommonConfig>.Instance.GetUnlockStageByModuleId(ModuleUnlockType.宠物);

            // The pet panel shows only once the user's current stage reaches the unlock stage for
            // the 宠物 module.
            if (User.Me.CurStageId >= unlockStageVlaue)
            {
                _petPanel.gameObject.SetActive(true);
                _petPanel.RefreshPetData(_data.CurrentPet);
            }
            else
            {
                _petPanel.gameObject.SetActive(false);
            }
        }

        //UI2UI 消息监听
        void HandleUI2UIMessage(object sender, MMMessageEventArgs eventArgs)
        {
            int msgId = eventArgs.MsgId;
            switch (msgId)
            {
                case (int)UIMessageID.UIAdvAddHeroToTeam:
                    {
                        AdvAddHeroToTeamEventArgs args = eventArgs as AdvAddHeroToTeamEventArgs;

                        // A hero that is already in a slot is ignored without a message.
                        if (_data.InPositionHeroUserId.Contains(args.chooseHero.UserHeroId))
                        {
                            return;
                        }

                        if (_data.setTeamType == SetAdvTeamType.灵魂复苏 || _data.setTeamType == SetAdvTeamType.钻石增加英雄)
                        {
                            // In these modes only one hero can be added per open. Once teamPosData
                            // has grown past the original team size, a second add shows a message
                            // and stops.
                            if (_heroTeamCount < _data.teamPosData.Count)
                            {
                                UIUtil.ShowShortMessage(LocalizationHelper.FormatString("Local_CS_ZYY_127"));
                                return;
                            }
                        }

                        if (_data.setTeamType == SetAdvTeamType.钻石增加英雄)
                        {
                            // In 钻石增加英雄 the target slot is fixed by addHeroPosId, not searched
                            // for. If that slot is already a key in teamPosData, Dictionary.Add
                            // throws.
                            _addHeoIndex = _data.addHeroPosId;
                            _heroItems[_addHeoIndex].gameObject.SetActive(true);
                            _heroItems[_addHeoIndex].RefreshFightHeroBtnUI(args.chooseHero.HeroTemplate, args.chooseHero.Level, args.chooseHero.UserHeroId, _addHeoIndex, args.chooseHero.UserData.IsResonance);
                            _data.InPositionHeroUserId.Add(args.chooseHero.UserHeroId);
                            _data.teamPosData.Add(_addHeoIndex, args.chooseHero.UserHeroId);
                            _addHeroUserId = args.chooseHero.UserHeroId;
                        }
                        else
                        {
                            // The other modes put the hero in the first inactive slot view. If
                            // every view is active, the hero is not placed, but the list is still
                            // rebuilt.
                            for (int i = 0; i < _heroItems.Length; i++)
                            {
                                if (!_heroItems[i].gameObject.activeSelf)
                                {
                                    _heroItems[i].gameObject.SetActive(true);
                                    _heroItems[i].RefreshFightHeroBtnUI(args.chooseHero.HeroTemplate, args.chooseHero.Level, args.chooseHero.UserHeroId, i, args.chooseHero.UserData.IsResonance);
                                    _data.InPositionHeroUserId.Add(args.chooseHero.UserHeroId);
                                    _data.teamPosData.Add(i, args.chooseHero.UserHeroId);
                                    _addHeoIndex = i;
                                    _addHeroUserId = args.chooseHero.UserHeroId;
                                    break;
                                }
                            }
                        }

                        RefreshAllHeroList();
                    }
                    break;
                case (int)UIMessageID.UIAdvRevertAddHeroToTeam:
                    {
                        RevertAddHeroArgs args = eventArgs as RevertAddHeroArgs;
                        // Slot data is cleared only when GridInfo is null or the mode is one of
                        // the two add modes, and only while this window is active. The hero list
                        // is rebuilt in every case.
                        if (_data.GridInfo == null || _data.setTeamType == SetAdvTeamType.灵魂复苏 || _data.setTeamType == SetAdvTeamType.钻石增加英雄)
                        {
                            if (!this.gameObject.activeSelf)
                            {
                                return;
                            }
                            // Both removals are keyed by what the message carries: the user hero
                            // id and the zero-based slot index.
                            _data.InPositionHeroUserId.Remove(args.UserHeroId);
                            _data.teamPosData.Remove(args.HeroIndex);
                            _heroItems[args.HeroIndex].gameObject.SetActive(false);
                        }
                        RefreshAllHeroList();
                    }
                    break;
                case (int)UIMessageID.UITeamSetPet:
                    {
                            UITeamSetPetArgs updateTeamPetArgs = eventArgs as UITeamSetPetArgs;
                            _data.CurrentPet = updateTeamPetArgs.NewSelectPet;
                            _petPanel.RefreshPetData(_data.CurrentPet);
                        }
                    break;
                default:
                    break;
            }
        }
    }

    public class RevertAddHeroArgs : MMMessageEventArgs
    {
        public int HeroIndex;
        public int UserHeroId;
        /// <summary>
        /// Message for clearing a hero from a slot. The constructor takes the user hero id first
        /// and the slot index second.
        /// </summary>
        public RevertAddHeroArgs(int userHeroId, int heroIndex) : base((int)UIMessageID.UIAdvRevertAddHeroToTeam, "UI2UI")
        {
            this.UserHeroId = userHeroId;
            this.HeroIndex = heroIndex;
        }
    }
}
