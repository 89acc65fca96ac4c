/*
 * Lets the player place up to five heroes in the fortress team and save their positions.
 * UIFortressSetTeamPosData holds the five slots as zero-based indices, and a hero in slot i is
 * saved with position id i + 1. The popup reads and writes those slots directly. Picks and
 * removals arrive as Fortress_U2U messages; each one changes a slot, redraws the slot items and
 * power total, and flips the matching scroll row's IsInTeam flag. Cancel rebuilds the slots from
 * each hero's saved TeamPosId, and save compares the slots against those saved ids, sending a
 * request only when something differs.
 */
using MMLib;
using MMLib.UI;
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace BELVOLOR
{
    /// <summary>
    /// Shared state between the caller and the popup: the full hero list, the country filter, the
    /// rows for the hero scroll, the current pet and the five team slots.
    /// </summary>
    public class UIFortressSetTeamPosData : UIBaseData
    {
        /// <summary>
        /// When the filter is ALL, RefreshSelectHeroes sorts this very list in place, because it
        /// does not copy it first.
        /// </summary>
        public List<FortressHeroInfo> HeroDatas;
        public HeroCountryType ChooseType;
        /// <summary>
        /// Replaced with a new array each time RefreshSelectHeroes runs; the message handler flips
        /// IsInTeam on these rows without rebuilding them.
        /// </summary>
        public UIFortressSetTeamHeroItemLoopData[] LoopDatas;
        public PetInfo CurrentPet;

        /// <summary>
        /// Index i holds the hero whose position id is i + 1; null marks an empty slot.
        /// </summary>
        public FortressHeroInfo[] InTeamHeroSlots = new FortressHeroInfo[5];

        /// <summary>
        /// Scratch list reused by GetCurrentActiveHalo and cleared at the start of each call.
        /// </summary>
        private List<FortressHeroInfo> _tempHeroList = new List<FortressHeroInfo>();

        /// <summary>
        /// Refills every slot from saved TeamPosId values; a slot whose position id no hero has
        /// becomes null.
        /// </summary>
        public void RefreshInTeamHeroes()
        {
            for (int i = 0; i < InTeamHeroSlots.Length; ++i)
            {
                var posId = i + 1;
                InTeamHeroSlots[i] = HeroDatas.FindInternal(h => h.UserData.TeamPosId == posId);
            }
        }

        /// <summary>
        /// Returns the zero-based slot index, not the 1-based position id, or -1 when all five are
        /// filled; for slots [A, null, B, null, null] it returns 1.
        /// </summary>
        public int GetNextEmptyPositionId()
        {
            for (int i = 0; i < InTeamHeroSlots.Length; ++i)
            {
                // 找到一个空缺位置
                if (InTeamHeroSlots[i] == null)
                {
                    return i;
                }
            }
            return -1;
        }

        /// <summary>
        /// Matches on FortressUserHeroId and skips empty slots, so an empty team always gives
        /// false.
        /// </summary>
        public bool IsHeroInTeam(int uId)
        {
            for (int i = 0; i < InTeamHeroSlots.Length; ++i)
            {
                if (InTeamHeroSlots[i] != null && InTeamHeroSlots[i].UserData.FortressUserHeroId == uId)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Sums Power over filled slots only; heroes with 1200 and 800 in two slots give 2000, and
        /// an empty team gives 0.
        /// </summary>
        public int GetInTeamTotalPower()
        {
            var total = 0;
            for (int i = 0; i < InTeamHeroSlots.Length; ++i)
            {
                if (InTeamHeroSlots[i] != null)
                {
                    total += InTeamHeroSlots[i].Power;
                }
            }
            return total;
        }

        /// <summary>
        /// 获取当前队伍激活的光环
        /// </summary>
        /// <returns></returns>
        public HaloInfo[] GetCurrentActiveHalo()
        {
            // Cleared first so heroes from an earlier call are not counted, then only filled slots
            // are handed to the halo check.
            _tempHeroList.Clear();
            for (int i = 0; i < InTeamHeroSlots.Length; ++i)
            {
                if (InTeamHeroSlots[i] != null)
                {
                    _tempHeroList.Add(InTeamHeroSlots[i]);
                }
            }
            return HUSingleton<HaloManager>.Instance.CheckValidHalos(_tempHeroList);
        }
    }

    /// <summary>
    /// Team-selection popup; it keeps no slot state of its own and works on the
    /// UIFortressSetTeamPosData passed to Open.
    /// </summary>
    [UIWindow("FortressWindow/FortressTeamSelectWindow", UIWindowType.Popup, escCallbackType: 0, autoDestroy: false)]
    public class UIFortressSetTeamPopup : UIBaseWindow
    {
        private Transform _topBarNation;
        private UIFightTeamCountryTagO[] _countryTags;
        private LoopVerticalScrollRect _selectHeroScroll;
        private UIHaloScrollComponent _haloComponent;
        private UITeamSetPetPanel _petPanel;

        /// <summary>
        /// These five items map to slot indices 0 to 4 through SetPosId in Init; by their paths the
        /// first two sit in the front row and the last three in the back row.
        /// </summary>
        private UIFortressInTeamHeroItem _inTeamHero1;
        private UIFortressInTeamHeroItem _inTeamHero2;
        private UIFortressInTeamHeroItem _inTeamHero3;
        private UIFortressInTeamHeroItem _inTeamHero4;
        private UIFortressInTeamHeroItem _inTeamHero5;
        private Text _totalFightPowerLabel;

        private GameObject _closeButton;
        private GameObject _cancelButton;
        private GameObject _saveButton;
        private GameObject _skillOrderBtn;
        private GameObject _arrow;
        private UIFortressSetTeamPosData _uiData;

        /// <summary>
        /// Reused dictionaries: both builder methods clear and return these same instances, so a
        /// result handed out earlier is overwritten by the next call.
        /// </summary>
        private Dictionary<int, int> _currentHeroPosData = new Dictionary<int, int>();
        private Dictionary<int, int> _currentSkillPosData = new Dictionary<int, int>();

        private TeamPosHeroOrderSorter<FortressHeroInfo> _sorter = new TeamPosHeroOrderSorter<FortressHeroInfo>(true);

        protected override void Init()
        {
            base.Init();
            // Each slot item gets the same zero-based index used by InTeamHeroSlots.
            _inTeamHero1.SetPosId(0);
            _inTeamHero2.SetPosId(1);
            _inTeamHero3.SetPosId(2);
            _inTeamHero4.SetPosId(3);
            _inTeamHero5.SetPosId(4);

            _countryTags = _topBarNation.SetComponentsInChildren<UIFightTeamCountryTagO>();
            for (int i = 0; i < _countryTags.Length; i++)
            {
                var countryTag = _countryTags[i];
                // Country type comes from child order, so the i-th tag under the nation bar gets
                // enum value i.
                countryTag._countryType = (HeroCountryType)i;
                // Each closure captures its own countryTag variable, so every tag filters by its
                // own type.
                countryTag.gameObject.Get().OnClick = (obj, eventData) =>
                {
                    ChooseCountryTag(countryTag._countryType);
                };
            }

            _selectHeroScroll.onValueChanged.AddListener(ValueChangeCheck);

            _closeButton.gameObject.Get().OnClick = (a, b) =>
            {
                DQWindowManager.Instance.CloseWindow<UIFortressSetTeamPopup>();
            };
            _cancelButton.gameObject.Get().OnClick = (a, b) =>
            {
                CancelTeamOperate();
            };
            _skillOrderBtn.Get().OnClick = (a, b) =>
            {
                var data = new UISkillOrderData();
                bool anyChange;
                // The change flag is not needed here; the skill-order popup only gets the current
                // positions and the heroes now in the team.
                data.CurrentHeroPosData = GetCurrentTeamPosData(out anyChange);
                data.Type = TeamPosType.FORTRESS;
                data.BaseHeroData = GetNowInTeamHero();
                
                DQWindowManager.Instance.OpenWindow<UISkillOrderPopup>(data);

            };
            _saveButton.gameObject.Get().OnClick = (a, b) =>
            {
                // Saving a team with no heroes shows a message and sends nothing.
                var haveHeroCount = 0;
                for (int i = 0; i < _uiData.InTeamHeroSlots.Length; ++i)
                {
                    if (_uiData.InTeamHeroSlots[i] != null)
                    {
                        haveHeroCount++;
                    }
                }
                if (haveHeroCount == 0)
                {
                    UIUtil.ShowShortMessage(LocalizationHelper.FormatString("Local_CS_JG_64"));
                    return;
                }
                SaveTeamOperate();
            };
        }

        protected override void LoadContent()
        {
            _selectHeroScroll = transform.FindComponent<LoopVerticalScrollRect>("Bg/heroShowPanel/heroSelectScroll");
            _totalFightPowerLabel = transform.FindComponent<Text>("Bg/teamSelectPanel/totalFightPowerBar/fightPowerLabel");
            _topBarNation = transform.FindComponent<Transform>("Bg/heroShowPanel/topBarNation");
            _haloComponent = transform.SetComponent<UIHaloScrollComponent>("Bg/halosShowPanel/halosListScroll");
            _closeButton = transform.FindComponent<Transform>("Bg/closeButton").gameObject;
            _skillOrderBtn = transform.FindComponent<Transform>("Bg/skillOrder").gameObject;
            _cancelButton = transform.FindComponent<Transform>("Bg/cancelButton").gameObject;
            _saveButton = transform.FindComponent<Transform>("Bg/saveButton").gameObject;
            _arrow = transform.FindComponent<Transform>("Bg/heroShowPanel/arrow").gameObject;

            _petPanel = transform.SetComponent<UITeamSetPetPanel>("Bg/teamSelectPanel/petPanel");

            _inTeamHero1 = transform.SetComponent<UIFortressInTeamHeroItem>("Bg/teamSelectPanel/frontRowBlock/FrontAddHeroButton1");
            _inTeamHero2 = transform.SetComponent<UIFortressInTeamHeroItem>("Bg/teamSelectPanel/frontRowBlock/FrontAddHeroButton2");
            _inTeamHero3 = transform.SetComponent<UIFortressInTeamHeroItem>("Bg/teamSelectPanel/backRowPanel/BackAddHeroButton3");
            _inTeamHero4 = transform.SetComponent<UIFortressInTeamHeroItem>("Bg/teamSelectPanel/backRowPanel/BackAddHeroButton4");
            _inTeamHero5 = transform.SetComponent<UIFortressInTeamHeroItem>("Bg/teamSelectPanel/backRowPanel/BackAddHeroButton5");
        }

        /// <summary>
        /// Expects UIFortressSetTeamPosData; any other type leaves _uiData null, which the refresh
        /// calls below then dereference.
        /// </summary>
        public override void Open(UIBaseData baseData)
        {
            base.Open(baseData);
            _uiData = baseData as UIFortressSetTeamPosData;
            RefreshAllUI();
            // Also runs RefreshSelectHeroes, this time after highlighting the tag of the stored
            // filter.
            ChooseCountryTag(_uiData.ChooseType);
            gameObject.GetComponent<UITweenAnimationController>().PlayTweenAnimation(1);
        }

        protected override void InitEventListener()
        {
            // Listeners are added and removed in matching pairs on the same two channels.
            HUSingleton<MMMessageSystem>.Instance.AddListener(HandleFortressL2UMessage, "Fortress_L2U");
            HUSingleton<MMMessageSystem>.Instance.AddListener(HandleFortressU2UMessage, "Fortress_U2U");
        }

        protected override void RemoveEventListener()
        {
            HUSingleton<MMMessageSystem>.Instance.RemoveListener(HandleFortressL2UMessage, "Fortress_L2U");
            HUSingleton<MMMessageSystem>.Instance.RemoveListener(HandleFortressU2UMessage, "Fortress_U2U");

        }

        private void HandleFortressL2UMessage(object sender, MMMessageEventArgs e)
        {
            int msgId = e.MsgId;
        }

        private void HandleFortressU2UMessage(object sender, MMMessageEventArgs e)
        {
            int msgId = e.MsgId;
            switch (msgId)
            {
                case (int)FortressUIMessage.UIM_ChooseTeamPosHero:
                    var eventArgs = e as FortressChooseTeamPosHeroEventArgs;
                    // A picked hero goes into the first empty slot; the pick is ignored when all
                    // slots are full or the hero is already placed.
                    var emptyPos = _uiData.GetNextEmptyPositionId();
                    // 有空位且英雄不在队伍中
                    if (emptyPos != -1 && !_uiData.IsHeroInTeam(eventArgs.SelectHero.UserData.FortressUserHeroId))
                    {
                        _uiData.InTeamHeroSlots[emptyPos] = eventArgs.SelectHero;

                        RefreshInTeamHeroesUI();
                        // Only the first matching row is flagged; RefreshCells then redraws the
                        // visible cells from the existing row data.
                        foreach (var data in _uiData.LoopDatas)
                        {
                            if (data.FortressHero.UserData.FortressUserHeroId == eventArgs.SelectHero.UserHeroId)
                            {
                                data.IsInTeam = true;
                                break;
                            }
                        }
                        _selectHeroScroll.RefreshCells();

                        HUSingleton<CommonConfig>.Instance.PlayCommonSoundEffect(ECommonSound.英雄上阵);
                    }

                    break;
                case (int)FortressUIMessage.UIM_CancelTeamPosHero:
                    var eventArgs2 = e as FortressSetTeamCancelHero;
                    // PositionID is used directly as the zero-based slot index.
                    var position = eventArgs2.PositionID;
                    if (_uiData.InTeamHeroSlots[position] != null)
                    {
                        // The id is read before the slot is cleared so the matching row can still
                        // be found and unflagged.
                        var uId = _uiData.InTeamHeroSlots[position].UserData.FortressUserHeroId;
                        _uiData.InTeamHeroSlots[position] = null;
                        RefreshInTeamHeroesUI();
                        foreach (var data in _uiData.LoopDatas)
                        {
                            if (data.FortressHero.UserData.FortressUserHeroId == uId)
                            {
                                data.IsInTeam = false;
                                break;
                            }
                        }
                        _selectHeroScroll.RefreshCells();

                        HUSingleton<CommonConfig>.Instance.PlayCommonSoundEffect(ECommonSound.英雄下阵);
                    }
                    break;
            }
        }

        private void RefreshAllUI()
        {
            RefreshInTeamHeroesUI();
            RefreshSelectHeroes();
            _petPanel.RefreshUI(_uiData.CurrentPet, TeamPosType.FORTRESS);


        }

        private void RefreshInTeamHeroesUI()
        {
            _inTeamHero1.RefreshUI(_uiData.InTeamHeroSlots[0]);
            _inTeamHero2.RefreshUI(_uiData.InTeamHeroSlots[1]);
            _inTeamHero3.RefreshUI(_uiData.InTeamHeroSlots[2]);
            _inTeamHero4.RefreshUI(_uiData.InTeamHeroSlots[3]);
            _inTeamHero5.RefreshUI(_uiData.InTeamHeroSlots[4]);
            // The total is recomputed from the slots after every change.
            _totalFightPowerLabel.text = LocalizationHelper.FormatString("Local_CS_JG_16", _uiData.GetInTeamTotalPower());
        }

        private void RefreshSelectHeroes()
        {
            // With ALL, filteredHeroes is HeroDatas itself; otherwise it is a filtered list, and
            // either one is sorted with _sorter below.
            var filteredHeroes = _uiData.HeroDatas;
            if (_uiData.ChooseType != HeroCountryType.ALL)
            {
                filteredHeroes = _uiData.HeroDatas.FindAllInternal(h => h.HeroTemplate.CountryType == _uiData.ChooseType);
            }
            filteredHeroes.Sort(_sorter);

            _uiData.LoopDatas = new UIFortressSetTeamHeroItemLoopData[filteredHeroes.Count];
            for (int i = 0; i < _uiData.LoopDatas.Length; i++)
            {
                // Each row's IsInTeam flag is taken from the current slots, so the flags hold
                // after a filter change.
                _uiData.LoopDatas[i] = new UIFortressSetTeamHeroItemLoopData(filteredHeroes[i], _uiData.IsHeroInTeam(filteredHeroes[i].UserHeroId));
            }

            // The data and the cell handler are set before RefillCells, which builds cells from
            // them.
            _selectHeroScroll.PrepareData(_uiData.LoopDatas);
            _selectHeroScroll.SetDataHandler(DataHandler);
            _selectHeroScroll.RefillCells();

            // Same 0.95 threshold as ValueChangeCheck, applied once right after refilling.
            if (_selectHeroScroll.verticalNormalizedPosition >= 0.95f)
            {
                _arrow.SetActive(false);
            }
            else
            {
                _arrow.SetActive(true);
            }
        }

        /// <summary>
        /// One shared UIFortressSetTeamHeroLoopScroll instance is rebound to each cell transform in
        /// turn: reload its parts, wire its buttons for this index, then fill it.
        /// </summary>
        private void DataHandler(Transform trans, LoopScrollBaseData[] data, int index)
        {
            UIFortressSetTeamHeroLoopScroll.Instance.ReloadContent(trans);
            UIFortressSetTeamHeroLoopScroll.Instance.InitButtonEvents(data, index);
            UIFortressSetTeamHeroLoopScroll.Instance.Refresh(data[index]);
        }

        /// <summary>
        /// Stores the filter, highlights only the tag whose type matches, then rebuilds the hero
        /// list.
        /// </summary>
        private void ChooseCountryTag(HeroCountryType type)
        {
            _uiData.ChooseType = type;
            for (int i = 0; i < _countryTags.Length; ++i)
            {
                if (_countryTags[i]._countryType == type)
                {
                    _countryTags[i].SetState(true);
                }
                else
                {
                    _countryTags[i].SetState(false);
                }
            }
            RefreshSelectHeroes();
        }

        /// <summary>
        /// The scroll value argument is unused; the arrow shows below 0.95 and hides at or above
        /// it.
        /// </summary>
        private void ValueChangeCheck(Vector2 value)
        {
            if (_selectHeroScroll.verticalNormalizedPosition >= 0.95f)
            {
                _arrow.gameObject.SetActive(false);
            }
            else
            {
                _arrow.gameObject.SetActive(true);
            }
        }

        /// <summary>
        /// Drops unsaved changes by reloading slot i from the hero saved at position i + 1, then
        /// redraws everything, including the row flags.
        /// </summary>
        private void CancelTeamOperate()
        {
            for (int i = 0; i < _uiData.InTeamHeroSlots.Length; i++)
            {
                var hero = _uiData.HeroDatas.FindInternal(t => t.UserData.TeamPosId == i + 1);
                _uiData.InTeamHeroSlots[i] = hero;
            }
            RefreshAllUI();
        }

        /// <summary>
        /// With no change the window just closes; otherwise it sends the hero and skill positions
        /// and stays open.
        /// </summary>
        private void SaveTeamOperate()
        {
            bool anyChange;
            _currentHeroPosData = GetCurrentTeamPosData(out anyChange);
            if (!anyChange)
            {
                DQWindowManager.Instance.CloseWindow<UIFortressSetTeamPopup>();
                return;
            }
            _currentSkillPosData = GetCurrentSkillPosData();
            CS2GSHandler_Fortress.ReqUpdateFortressTeam(_currentHeroPosData, _currentSkillPosData);
        }

        /// <summary>
        /// Example: saved A at 1 and B at 3, slots [A, null, B, null, null] give {A:1, B:3} with
        /// anyChange false; moving B to index 1 gives {A:1, B:2} with anyChange true.
        /// </summary>
        private Dictionary<int, int> GetCurrentTeamPosData(out bool anyChange)
        {
            anyChange = false;
            _currentHeroPosData.Clear();
            for (int i = 0; i < _uiData.InTeamHeroSlots.Length; ++i)
            {
                var fHero = _uiData.InTeamHeroSlots[i];
                if (fHero != null)
                {
                    // Keyed by UserHeroId with a 1-based position; Dictionary.Add throws if the
                    // same hero sits in two slots.
                    _currentHeroPosData.Add(fHero.UserHeroId, i + 1);
                    if(fHero.UserData.TeamPosId != i + 1)
                    {
                        anyChange = true;
                    }
                }
                else
                {
                    // Emptying a slot that held a saved hero also counts as a change.
                    if(_uiData.HeroDatas.Exists(h => h.UserData.TeamPosId == i + 1))
                    {
                        anyChange = true;
                    }
                }
            }

            return _currentHeroPosData;
        }

        /// <summary>
        /// Same slots as the position data, but keyed by FortressUserHeroId, still with the 1-based
        /// position as the value.
        /// </summary>
        private Dictionary<int, int> GetCurrentSkillPosData()
        {
            _currentSkillPosData.Clear();
            for (int i = 0; i < _uiData.InTeamHeroSlots.Length; ++i)
            {
                if (_uiData.InTeamHeroSlots[i] != null)
                {
                    _currentSkillPosData.Add(_uiData.InTeamHeroSlots[i].UserData.FortressUserHeroId, i + 1);
                }
            }

            return _currentSkillPosData;
        }
        /// <summary>
        /// Builds a new list on each call, holding filled slots in slot order.
        /// </summary>
        private List<ITeamPosHero> GetNowInTeamHero()
        {
            var tempList = new List<ITeamPosHero>();
            for (int i = 0; i < _uiData.InTeamHeroSlots.Length; i++)
            {
                if (_uiData.InTeamHeroSlots[i] != null)
                {
                    tempList.Add(_uiData.InTeamHeroSlots[i]);
                }
            }
            return tempList;
        }
    }
}
