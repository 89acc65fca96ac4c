/*
 * Lets the player fill the five slots of a training team, either their own or the enemy's, from a
 * country-filtered hero list. The player also picks the level preset for newly placed heroes and
 * saves the team to the local training config. Open takes a UISelectTrainTeamData and draws from
 * it. Picks arrive as CHOOSETRAINTEAMHERO messages from the list rows and removals as
 * PRESS_POSITION_BUTTON messages, both over "UI2UI" and handled in HandleUI2UIMessage. Slot state
 * lives in _uiData.PositionInfo at indexes 0 to 4, while slot widgets and UserData use position
 * ids 1 to 5.
 */
using System.Collections.Generic;
using MMLib;
using MMLib.UI;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

namespace BELVOLOR
{

    [MMLib.UI.UIWindow("TrainFieldWindow/SelectTrainTeamPopup", MMLib.UI.UIWindowType.Popup, 0, false)]
    public class UISelectTrainTeamPopup : MMLib.UI.UIBaseWindow
    {

        /// <summary>
        /// Reused by GetCurrentTeamPosData, which clears and refills it on each call, so the
        /// dictionary it hands out changes on the next call.
        /// </summary>
        Dictionary<int, int> _currentHeroPosData = new Dictionary<int, int>();
        /// <summary>
        /// Filled only by RefreshHaloFocus, which runs when a hero is added or removed and on
        /// Reset.
        /// </summary>
        List<ITeamPosHero> _tempInTeamHeroes = new List<ITeamPosHero>();

        GameObject _closeButton;
        GameObject _resetButton;
        GameObject _saveButton;
        GameObject _skillOrderBtn;
        UIFightTeamCountryTagO[] _countryTags;
        UITrainLevelOption[] _levelOptionTags;

        UnityEngine.UI.LoopVerticalScrollRect _selectHeroScroll;
        Text _totalFightPowerLabel;

        FightPositionHeroItemPrefabUI _heroPosition1;
        FightPositionHeroItemPrefabUI _heroPosition2;
        FightPositionHeroItemPrefabUI _heroPosition3;
        FightPositionHeroItemPrefabUI _heroPosition4;
        FightPositionHeroItemPrefabUI _heroPosition5;
        GameObject _arrow;

        UIHaloPanel _haloPanel;

        Transform _levelOptionPanel;

        UISelectTrainTeamData _uiData;
        /// <summary>
        /// Fetched once in Init; country filtering in RefreshAllAvailableHeroes always starts from
        /// this full list.
        /// </summary>
        List<ITeamPosHero> _allAvailableHeroes; //所有可用的英雄数据

        /// <summary>
        /// Uses the widgets found in LoadContent, so LoadContent must have run first. The
        /// PRESS_POSITION_BUTTON handler subtracts 1 from the reported id to get a PositionInfo
        /// index, which matches the ids 1 to 5 set here.
        /// </summary>
        protected override void Init()
        {
            base.Init();
            _heroPosition1.positionID = 1;
            _heroPosition2.positionID = 2;
            _heroPosition3.positionID = 3;
            _heroPosition4.positionID = 4;
            _heroPosition5.positionID = 5;
            _allAvailableHeroes = HUSingleton<HeroManager>.Instance.GetAllAvailableHeroes();
            // Builds the level buttons that ChooseLevelOption highlights, so it must come before
            // any ChooseLevelOption call.
            CreateLevelOptions();

            _haloPanel.CreateHalos(HUSingleton<HaloManager>.Instance.GetAllHalo());

            //国家选择
            for (int i = 0; i < _countryTags.Length; ++i)
            {
                // A tag's country is its child index cast to HeroCountryType, so the tags must be
                // laid out in enum order. The tag is held in a per-iteration local so each click
                // handler keeps its own tag.
                var tag = _countryTags[i];
                tag._countryType = (HeroCountryType)i;
                UIEventListener.Get(tag.gameObject).OnClick = (go, data) =>
                {
                    ChooseCountryTag(tag._countryType);
                };
            }

            //滚动
            _selectHeroScroll.onValueChanged.AddListener((v) =>
            {
                RefreshArrow();
            });

            UIEventListener.Get(_closeButton.gameObject).OnClick = (go, data) =>
            {
                DQWindowManager.Instance.CloseWindow<UISelectTrainTeamPopup>();
            };

            // Clears all slots, redraws and rebuilds the skill-order heroes.
            UIEventListener.Get(_resetButton.gameObject).OnClick = (go, data) =>
            {
                for (int i = 0; i < _uiData.PositionInfo.Length; ++i)
                {
                    _uiData.PositionInfo[i] = null;
                    RefreshInTeamHeroData();
                }
                RefreshHaloFocus();
            };
            UIEventListener.Get(_skillOrderBtn).OnClick = (go, data) =>
            {
                UISkillOrderData uiskillorderdata = new UISkillOrderData();
                // Hands the skill-order popup the UserHeroId-to-position map, the TRAIN type and
                // the in-team list; the CHANGESKILLORDER message, handled below, saves the team
                // and closes both popups.
                uiskillorderdata.CurrentHeroPosData = GetCurrentTeamPosData();
                uiskillorderdata.Type = TeamPosType.TRAIN;
                uiskillorderdata.BaseHeroData = _tempInTeamHeroes;
                DQWindowManager.Instance.OpenWindow<UISkillOrderPopup>(uiskillorderdata);
            };

            UIEventListener.Get(_saveButton.gameObject).OnClick = (go, data) =>
            {
                SaveTeam();
                UIUtil.ShowShortMessage(LocalizationHelper.FormatString("Local_CS_Hypnus_7"));
                DQWindowManager.Instance.CloseWindow<UISelectTrainTeamPopup>();
            };

        }

        protected override void LoadContent()
        {
            _selectHeroScroll = UIUtil.FindComponent<UnityEngine.UI.LoopVerticalScrollRect>(transform, "Bg/heroShowPanel/heroSelectScroll");
            _totalFightPowerLabel = UIUtil.FindComponent<Text>(transform, "Bg/teamSelectPanel/totalFightPowerBar/fightPowerLabel");
            _closeButton = UIUtil.FindComponent<Transform>(transform, "Bg/closeButton").gameObject;
            _skillOrderBtn = UIUtil.FindComponent<Transform>(transform, "Bg/skillOrder").gameObject;
            _resetButton = UIUtil.FindComponent<Transform>(transform, "Bg/resetButton").gameObject;
            _saveButton = UIUtil.FindComponent<Transform>(transform, "Bg/saveButton").gameObject;
            _levelOptionPanel = UIUtil.FindComponent<Transform>(transform, "Bg/setLevelPanel");

            _heroPosition1 = UIUtil.SetComponent<FightPositionHeroItemPrefabUI>(transform, "Bg/teamSelectPanel/frontRowBlock/FrontAddHeroButton1");
            _heroPosition2 = UIUtil.SetComponent<FightPositionHeroItemPrefabUI>(transform, "Bg/teamSelectPanel/frontRowBlock/FrontAddHeroButton2");
            _heroPosition3 = UIUtil.SetComponent<FightPositionHeroItemPrefabUI>(transform, "Bg/teamSelectPanel/backRowPanel/BackAddHeroButton3");
            _heroPosition4 = UIUtil.SetComponent<FightPositionHeroItemPrefabUI>(transform, "Bg/teamSelectPanel/backRowPanel/BackAddHeroButton4");
            _heroPosition5 = UIUtil.SetComponent<FightPositionHeroItemPrefabUI>(transform, "Bg/teamSelectPanel/backRowPanel/BackAddHeroButton5");

            var countryRect = UIUtil.FindComponent<Transform>(transform, "Bg/heroShowPanel/topBarNation");
            _countryTags = UIUtil.SetComponentsInChildren<UIFightTeamCountryTagO>(countryRect);

            _haloPanel = UIUtil.SetComponent<UIHaloPanel>(transform, "Bg/halosShowPanel/halosListScroll");
            _arrow = UIUtil.FindComponent<Transform>(transform, "Bg/heroShowPanel/arrow").gameObject;
        }

        protected override void InitEventListener()
        {
            // Pairs with RemoveEventListener; both pass the same handler and "UI2UI" channel,
            // which removal needs to match.
            HUSingleton<MMMessageSystem>.Instance.AddListener(HandleUI2UIMessage, "UI2UI");
        }

        protected override void RemoveEventListener()
        {
            HUSingleton<MMMessageSystem>.Instance.RemoveListener(HandleUI2UIMessage, "UI2UI");
        }

        private void HandleUI2UIMessage(System.Object sender, MMMessageEventArgs eventArgs)
        {
            switch ((UIMsgRef)eventArgs.MsgId)
            {
                case UIMsgRef.CHOOSETRAINTEAMHERO:
                    ChooseTrainTeamHeroEventArgs args = eventArgs as ChooseTrainTeamHeroEventArgs;
                    {
                        //英雄上位
                        int nextIndex = _uiData.GetNextEmptyPositionId();
                        // A result of -1 means every slot is taken, so the pick is ignored and
                        // nothing else changes. Otherwise nextIndex is a zero-based PositionInfo
                        // index.
                        if (nextIndex == -1)
                        {
                            break;
                        }
                        TrainHeroInfo chooseInfo = HUSingleton<HeroManager>.Instance.GetNewTrainHero(args.ChooseHero.HeroTemplate.HeroId);

                        // Level and rank come from the preset at the chosen level option; that
                        // index lines up with TrainHeroConfig because CreateLevelOptions made one
                        // button per entry.
                        var levelRank = GameConfig.TrainingConfig.TrainHeroConfig[_uiData.LevelOptionIndex];
                        chooseInfo.UserData.Level = levelRank.Level;
                        chooseInfo.UserData.Rank = levelRank.Rank;
                        // Slot-derived ids: with slots 0 and 1 filled, nextIndex is 2, so
                        // PositionId and SkillPosId become 3 and UserHeroId becomes 1003. Each
                        // slot therefore gets its own UserHeroId, from 1001 to 1005.
                        chooseInfo.UserData.PositionId = nextIndex + 1;
                        chooseInfo.UserData.SkillPosId = nextIndex + 1;
                        chooseInfo.UserData.UserHeroId = 1000 + nextIndex + 1;
                        // The enemy side is tagged with the literal "Enemy" instead of a real user
                        // id.
                        chooseInfo.UserData.UserId = _uiData.SelectTeamType == UISelectTrainTeamData.TeamType.MyTeam ? User.Me.UserId : "Enemy";
                        chooseInfo.UpdateAllInfo();
                        _uiData.PositionInfo[nextIndex] = chooseInfo;
                        RefreshHaloFocus();//刷新光环
                        RefreshInTeamHeroData();//刷新已上阵数据
                        HUSingleton<CommonConfig>.Instance.PlayCommonSoundEffect(ECommonSound.英雄上阵);
                    }
                    break;
                // The message is ignored while this window's GameObject is inactive, so position
                // presses cast while it is hidden leave its slots alone.
                case UIMsgRef.PRESS_POSITION_BUTTON:
                    //英雄下位
                    if (gameObject.activeSelf == false)
                    {
                        break;
                    }
                    PressPositionButtonEventArgs pressSelectPositionArgs = eventArgs as PressPositionButtonEventArgs;
                    // positionID is 1-based, so id 3 clears PositionInfo[2]. Pressing an empty
                    // slot does nothing, not even the sound.
                    int tempIndex = pressSelectPositionArgs.positionID;
                    if (_uiData.PositionInfo[tempIndex - 1] != null)
                    {
                        _uiData.PositionInfo[tempIndex - 1] = null;
                        RefreshHaloFocus();//刷新光环
                        RefreshInTeamHeroData();//刷新已上阵数据
                        HUSingleton<CommonConfig>.Instance.PlayCommonSoundEffect(ECommonSound.英雄下阵);
                    }
                    break;
                case UIMsgRef.CHANGESKILLORDER:
                    // Records the team-position source on the shared blackboard before saving.
                    // SaveTeam closes no window itself, so both popups are closed here.
                    GS2CSHandler.BlackBoard.WriteInfo("SetTeamPosSource", null);
                    GS2CSHandler.BlackBoard.WriteInt("SetTeamPosSourcePara", (int)TeamPosType.FIGHT);
                    SaveTeam();
                    UIUtil.ShowShortMessage(LocalizationHelper.FormatString("Local_CS_Hypnus_7"));
                    DQWindowManager.Instance.CloseWindow<UISelectTrainTeamPopup>();
                    DQWindowManager.Instance.CloseWindow<UISkillOrderPopup>();
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// baseData must be a UISelectTrainTeamData, because the as-cast yields null otherwise and
        /// the first refresh would then throw. The country and level choices are restored from the
        /// data, and the list is filled with the chosen country's heroes.
        /// </summary>
        public override void Open(UIBaseData baseData)
        {
            base.Open(baseData);
            _uiData = baseData as UISelectTrainTeamData;
            RefreshInTeamHeroData();
            ChooseCountryTag(_uiData.ChooseType);
            ChooseLevelOption(_uiData.LevelOptionIndex);
            RefreshAllAvailableHeroes();
        }

        /// <summary>
        /// Collects the filled slots, in slot order and skipping empty ones, into the list the
        /// skill-order popup receives.
        /// </summary>
        void RefreshHaloFocus()
        {
            _tempInTeamHeroes.Clear();
            for (int i = 0; i < _uiData.PositionInfo.Length; ++i)
            {
                if (_uiData.PositionInfo[i] != null)
                {
                    _tempInTeamHeroes.Add(_uiData.PositionInfo[i]);
                }
            }
            //光环效果已经不需要了，现在这里只需要刷新技能排序就好了。
        }

        /// <summary>
        /// Reads PositionInfo[0] to [4] directly, so the array needs at least five entries. Fight
        /// power sums only filled slots: heroes of 1200 and 800 with three empty slots show 2000.
        /// </summary>
        void RefreshInTeamHeroData()
        {
            _heroPosition1.RefreshUI(_uiData.PositionInfo[0]);
            _heroPosition2.RefreshUI(_uiData.PositionInfo[1]);
            _heroPosition3.RefreshUI(_uiData.PositionInfo[2]);
            _heroPosition4.RefreshUI(_uiData.PositionInfo[3]);
            _heroPosition5.RefreshUI(_uiData.PositionInfo[4]);

            int addupFightPower = 0;
            for (int i = 0; i < _uiData.PositionInfo.Length; ++i)
            {
                if (_uiData.PositionInfo[i] != null)
                {
                    addupFightPower += _uiData.PositionInfo[i].Power;
                }
            }
            _totalFightPowerLabel.text = LocalizationHelper.FormatString("Local_CS_JG_16", addupFightPower);
        }

        /// <summary>
        /// Stores the filter in _uiData, where Open reads it back, highlights only the matching
        /// tag, and rebuilds the hero list.
        /// </summary>
        void ChooseCountryTag(HeroCountryType type)
        {
            _uiData.ChooseType = type;

            //取高亮显示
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

            RefreshAllAvailableHeroes();
        }

        void RefreshAllAvailableHeroes()
        {
            List<ITeamPosHero> TempHeroList = _allAvailableHeroes;
            // With ALL selected, the full list is shown as is.
            if (_uiData.ChooseType != HeroCountryType.ALL)
            {
                //如果筛选项不是“全部”，从全部列表里取出对应国家
                TempHeroList = _allAvailableHeroes.FindAllInternal<ITeamPosHero>(h =>
                {
                    return h.HeroTemplate.CountryType == _uiData.ChooseType;
                });
            }

            // Each hero is wrapped in fresh loop data. The list then redraws from index 0 and the
            // arrow is rechecked for the new content.
            UISelectTrainHeroLoopData[] _tempLoopData = new UISelectTrainHeroLoopData[TempHeroList.Count];
            for (int i = 0; i < _tempLoopData.Length; ++i)
            {
                _tempLoopData[i] = new UISelectTrainHeroLoopData(TempHeroList[i]);
            }
            _selectHeroScroll.PrepareData(_tempLoopData);

            _selectHeroScroll.SetDataHandler(DataHandler);
            _selectHeroScroll.RefillCells(0);

            RefreshArrow();
        }

        /// <summary>
        /// Runs for each visible cell through the one shared row item, keeping the ReloadContent,
        /// InitButtonEvents, Refresh order that item needs.
        /// </summary>
        void DataHandler(Transform trans, LoopScrollBaseData[] data, int index)
        {
            UISelectTrainHeroItem.Instance.ReloadContent(trans);
            UISelectTrainHeroItem.Instance.InitButtonEvents(data, index);
            UISelectTrainHeroItem.Instance.Refresh(data[index]);
        }

        /// <summary>
        /// Called on each scroll change and after every list rebuild. The arrow hides at a
        /// normalized position of 0.95 or more, e.g. 0.97, and shows below it, e.g. 0.5.
        /// </summary>
        void RefreshArrow()
        {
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
        /// Adds one level button under the level panel for each TrainHeroConfig entry, so button i
        /// stands for config entry i.
        /// </summary>
        void CreateLevelOptions()
        {
            List<TrainingHeroConfig> allConfig = GameConfig.TrainingConfig.TrainHeroConfig;
            _levelOptionTags = new UITrainLevelOption[allConfig.Count];
            for (int i = 0; i < allConfig.Count; ++i)
            {
                GameObject instance = MMSingleton<ObjectManager>.Instance.InstantiateWithoutCache("Assets/Contents/Prefab/UIWindowPrefab/TrainFieldWindow/setLvBtn.prefab", _levelOptionPanel);
                _levelOptionTags[i] = new UITrainLevelOption();
                _levelOptionTags[i].SetTransform(instance);
                _levelOptionTags[i].SetOptionData(allConfig[i]);
                // Copies the loop counter, since a lambda capturing the for-loop's i would see its
                // final value, allConfig.Count, in every handler.
                int index = i;
                UIEventListener.Get(instance).OnClick = (go, data) =>
                {
                    ChooseLevelOption(index);
                };
            }
        }

        /// <summary>
        /// Stores the choice for later picks and highlights only the button at index; heroes
        /// already placed keep their levels.
        /// </summary>
        void ChooseLevelOption(int index)
        {
            _uiData.LevelOptionIndex = index;
            //取高亮显示
            for (int i = 0; i < _levelOptionTags.Length; ++i)
            {
                _levelOptionTags[i].RefreshIcon(index == i);
            }
        }

        /// <summary>
        /// Maps each filled slot's UserHeroId to its 1-based position: heroes 1001 in slot 0 and
        /// 1003 in slot 2 give {1001: 1, 1003: 3}. Dictionary.Add throws if two slots share a
        /// UserHeroId.
        /// </summary>
        Dictionary<int, int> GetCurrentTeamPosData()
        {
            _currentHeroPosData.Clear();
            for (int i = 0; i < _uiData.PositionInfo.Length; ++i)
            {
                ITeamPosHero trainInfo = _uiData.PositionInfo[i];
                if (trainInfo != null)
                {
                    _currentHeroPosData.Add(trainInfo.UserHeroId, i + 1);
                }
            }
            return _currentHeroPosData;
        }

        /// <summary>
        /// Replaces either the player's or the enemy's stored training team with the filled slots
        /// in slot order, dropping empty ones. It then casts CHANGETRAINTEAM_MY or
        /// CHANGETRAINTEAM_ENEMY on "UI2UI".
        /// </summary>
        void SaveTeam()
        {
            if (_uiData.SelectTeamType == UISelectTrainTeamData.TeamType.MyTeam)
            {
                User.Me.LocalTrainConfig.MyTrainTeam.Clear();
                for (int i = 0; i < _uiData.PositionInfo.Length; ++i)
                {
                    var trainInfo = _uiData.PositionInfo[i];
                    if (trainInfo != null)
                    {
                        User.Me.LocalTrainConfig.MyTrainTeam.Add(trainInfo as TrainHeroInfo);
                    }
                }
                HUSingleton<MMMessageSystem>.Instance.CastEvent((int)UIMsgRef.CHANGETRAINTEAM_MY, "UI2UI");
            }
            else
            {
                User.Me.LocalTrainConfig.EnemyTrainTeam.Clear();
                for (int i = 0; i < _uiData.PositionInfo.Length; ++i)
                {
                    var trainInfo = _uiData.PositionInfo[i];
                    if (trainInfo != null)
                    {
                        User.Me.LocalTrainConfig.EnemyTrainTeam.Add(trainInfo as TrainHeroInfo);
                    }
                }
                HUSingleton<MMMessageSystem>.Instance.CastEvent((int)UIMsgRef.CHANGETRAINTEAM_ENEMY, "UI2UI");
            }
        }
    }
}
