/*
 * Senior arena team setup window for three teams, with the data object it is opened with. Open
 * binds each team's data to one column, refreshes the columns and builds the hero picker list from
 * all heroes, marking those already in a team. Columns, hero items and popups raise UI2UI
 * messages. HandleUI2UIMessage changes the team data, then refreshes the affected column, the
 * picker cells and the total power. Cancel resets every team to its initial data, while save
 * checks that each team has a hero before sending the teams to the server.
 */
using System.Collections.Generic;
using static BELVOLOR.UIUtil;
using MMLib.UI;
using UnityEngine;
using UnityEngine.UI;
using MMLib;
using UnityEngine.EventSystems;

namespace BELVOLOR
{
        /// <summary>
        /// Window input. TeamDatas holds the teams at the indices GetTeamPosTypeMapIndex gives for
        /// SENIORARENA1 to SENIORARENA3, and LoopDatas is rebuilt by the window from AllHeroDatas.
        /// </summary>
        public class UISeniorArenaSetTeamWindowData : UIBaseData
        {
                public UIBaseTeamData[] TeamDatas = new UIBaseTeamData[3];
                public List<HeroInfo> AllHeroDatas;
                public UISelectFightHeroItemLoopData[] LoopDatas;
                /// <summary>
                /// Index of the team whose pet popup was opened last. It is set before the popup
                /// opens, because the set-pet message carries only the chosen pet.
                /// </summary>
                public int CachedPetSelectTeamIndex;

                /// <summary>
                /// Returns true as soon as any team holds the hero, so every TeamDatas entry must
                /// be non-null.
                /// </summary>
                public bool IsHeroInTeam(int heroUserId)
                {
                        for (int i = 0; i < TeamDatas.Length; i++)
                        {
                                if (TeamDatas[i].IsHeroInTeam(heroUserId))
                                {
                                        return true;
                                }
                        }

                        return false;
                }
        }

        [UIWindow("SeniorArenaWindow/SeniorArenaSetTeamPage", UIWindowType.Popup)]
        public class SeniorArenaSetTeamPageUI : UIBaseWindow
        {
                UISeniorArenaSetTeamWindowData _windowData;
                Text _fightPowerLabel;
                Image _arrow;
                GameObject _closeButton, _cancelButton, _saveButton;
                /// <summary>
                /// One column per team, found under teamSetPanel in child order; column i shows
                /// TeamDatas[i].
                /// </summary>
                SeniorArenaSetTeamColumn[] _teamBanners;
                LoopVerticalScrollRect _heroSelectScroll;

                protected override void Init()
                {
                        base.Init();
                        // Close only closes the window and sends nothing to the server.
                        UIEventListener.Get(_closeButton).OnClick = (_, __) => DQWindowManager.Instance.CloseWindow<SeniorArenaSetTeamPageUI>();
                        UIEventListener.Get(_cancelButton).OnClick = CancelTeamOperation;
                        UIEventListener.Get(_saveButton).OnClick = OnSaveButtonClicked;
                }

                protected override void LoadContent()
                {
                        _fightPowerLabel = UIUtil.FindComponent<Text>(transform, "bg/totalFightPowerBar/fightPowerLabel");
                        _arrow = UIUtil.FindComponent<Image>(transform, "bg/heroShowPanel/arrow");
                        _closeButton = UIUtil.FindComponent<Transform>(transform, "bg/closeButton").gameObject;
                        _cancelButton = UIUtil.FindComponent<Transform>(transform, "bg/cancelButton").gameObject;
                        _saveButton = UIUtil.FindComponent<Transform>(transform, "bg/saveButton").gameObject;
                        _teamBanners = UIUtil.SetComponentsInChildren<SeniorArenaSetTeamColumn>(transform, "bg/teamSetPanel");
                        _heroSelectScroll = UIUtil.FindComponent<LoopVerticalScrollRect>(transform, "bg/heroShowPanel/heroSelectScroll");
                }

                public override void Open(UIBaseData baseData)
                {
                        base.Open(baseData);

                        _windowData = baseData as UISeniorArenaSetTeamWindowData;
                        // Columns are bound in TeamDatas order, so there must be at least as many
                        // columns as teams; each binding comes before that column's refresh.
                        for (int i = 0; i < _windowData.TeamDatas.Length; i++)
                        {
                                _teamBanners[i].InitTeamData(_windowData.TeamDatas[i]);
                                _teamBanners[i].RefreshTeamUI();
                                _teamBanners[i].RefreshPetUI();
                        }
                        RefreshTeamPower();
                        RefreshSelectHeroes();
                }

                /// <summary>
                /// Restores each team to its initial data, then redraws the columns, the total
                /// power and the picker so that the in-team marks match the restored teams.
                /// </summary>
                private void CancelTeamOperation(GameObject o, PointerEventData data)
                {
                        for (int i = 0; i < _windowData.TeamDatas.Length; i++)
                        {
                                _windowData.TeamDatas[i].ResetToInitData();
                                _teamBanners[i].RefreshTeamUI();
                                _teamBanners[i].RefreshPetUI();
                        }
                        RefreshTeamPower();
                        RefreshSelectHeroes();
                }

                /// <summary>
                /// The total shown is the sum of every team's GetTeamPower, for example 1200 + 900
                /// + 0 gives 2100, formatted with the same localized key the columns use.
                /// </summary>
                void RefreshTeamPower()
                {
                        //算所有队伍战力
                        int power = 0;
                        for (int i = 0; i < _windowData.TeamDatas.Length; i++)
                        {
                                power += _windowData.TeamDatas[i].GetTeamPower();
                        }
                        _fightPowerLabel.text = LocalizationHelper.FormatString("Local_CS_JG_127", power.ToString());
                }

                HeroCommonOrderSorter _sorter = new HeroCommonOrderSorter(true);
                /// <summary>
                /// Sorts AllHeroDatas in place with the shared sorter. It then builds one loop
                /// entry per hero, with its in-team flag, replacing any earlier LoopDatas array.
                /// </summary>
                void RefreshSelectHeroes()
                {
                        var srcHeroDatas = _windowData.AllHeroDatas;
                        srcHeroDatas.Sort(_sorter);
                        _windowData.LoopDatas = new UISelectFightHeroItemLoopData[srcHeroDatas.Count];
                        for (int i = 0; i < _windowData.LoopDatas.Length; i++)
                        {
                                // IsHeroInTeam scans every team for each hero, so a hero placed in
                                // any team is marked.
                                _windowData.LoopDatas[i] = new UISelectFightHeroItemLoopData(srcHeroDatas[i], _windowData.IsHeroInTeam(srcHeroDatas[i].UserHeroId));
                        }
                        _heroSelectScroll.PrepareData(_windowData.LoopDatas);
                        _heroSelectScroll.SetDataHandler(DataHandler);
                        _heroSelectScroll.RefillCells();
                        // The arrow is hidden once the normalized vertical position reaches 0.95
                        // and is shown below that. This check runs only when the list is rebuilt.
                        if (_heroSelectScroll.verticalNormalizedPosition >= 0.95f)
                        {
                                _arrow.gameObject.SetActive(false);
                        }
                        else
                        {
                                _arrow.gameObject.SetActive(true);
                        }
                }

                /// <summary>
                /// One shared SeniorArenaSelectFightHeroItem instance is rebound to each cell's
                /// transform, then its buttons are wired and it is filled from data[index].
                /// </summary>
                void DataHandler(Transform trans, LoopScrollBaseData[] data, int index)
                {
                        var heroItem = SeniorArenaSelectFightHeroItem.Instance;
                        heroItem.ReloadContent(trans);
                        heroItem.InitButtonEvents(data, index);
                        heroItem.Refresh(data[index]);
                }

                private void OnSaveButtonClicked(GameObject o, PointerEventData data)
                {
                        // Counts non-null heroes per team. The first team with none shows the
                        // localized message and stops the save, so nothing is sent unless every
                        // team has at least one hero.
                        for (int i = 0; i < _windowData.TeamDatas.Length; i++)
                        {
                                int cnt = 0;
                                foreach(var hero in _windowData.TeamDatas[i].CurrentInTeamHero)
                                {
                                        if (hero != null) cnt++;
                                }
                                if (cnt == 0)
                                {
                                        UIUtil.ShowShortMessage(LocalizationHelper.FormatString("Local_CS_JG_64"));
                                        return;
                                }
                        }

                        SendTeamInfoToServer();
                }

                void SendTeamInfoToServer()
                {
                        // Builds exactly three proto teams from TeamDatas[0] to TeamDatas[2], so
                        // the window data must hold three teams.
                        Gamelogic.BattleTeamData[] protoBattleTeams = new Gamelogic.BattleTeamData[3];
                        for (int i = 0; i < protoBattleTeams.Length; i++)
                        {
                                var tData = _windowData.TeamDatas[i];
                                protoBattleTeams[i] = new Gamelogic.BattleTeamData();
                                // -1 means no pet; otherwise the pet's template base id is sent.
                                protoBattleTeams[i].PetId = tData.CurrentPet == null ? -1 : tData.CurrentPet.Template.BaseId;
                                protoBattleTeams[i].TeamType = (int)tData.TeamType;
                                // The team data itself writes the hero positions and the skill
                                // order into the proto.
                                tData.UpdateProtoTeamPosData(protoBattleTeams[i]);
                                tData.UpdateProtoTeamSkillOrderData(protoBattleTeams[i]);
                        }

                        CS2GSHandler.ReqSetSeniorArenaTeam(protoBattleTeams);
                }

                /// <summary>
                /// Listeners are added here and removed in RemoveEventListener, with the same
                /// handlers and channels.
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

                void HandleUI2UIMessage(object sender, MMMessageEventArgs eventArgs)
                {
                        int msgEnum = eventArgs.MsgId;
                        switch ((EnumMessageCenterComm)msgEnum)
                        {
                                // Teams are tried in order, and the first one that accepts the
                                // hero takes it; the break after a success keeps the hero out of
                                // later teams. If no team accepts, nothing changes.
                                case EnumMessageCenterComm.SeniorArenaSetTeamHero:
                                        ITeamPosHero hero = (eventArgs as ChooseSeniorArenaTeamPosHeroEventArgs).ChooseHero;
                                        for (int i = 0; i < _windowData.TeamDatas.Length; i++)
                                        {
                                                if (_windowData.TeamDatas[i].TryInsertHero(hero))
                                                {
                                                        _teamBanners[i].RefreshTeamUI();
                                                        // The first loop entry with the same user hero id is
                                                        // flagged, then the visible cells are redrawn.
                                                        for (int j = 0; j < _windowData.LoopDatas.Length; j++)
                                                        {
                                                                if (_windowData.LoopDatas[j].HeroData.UserHeroId == hero.UserHeroId)
                                                                {
                                                                        _windowData.LoopDatas[j].IsInTeam = true;
                                                                        break;
                                                                }
                                                        }
                                                        _heroSelectScroll.RefreshCells();

                                                        RefreshTeamPower();
                                                        break;
                                                }
                                        }
                                        break;
                              
                                // Maps the clicked slot's team type to a TeamDatas index, removes
                                // the hero at the slot index and unflags that hero's picker entry.
                                case EnumMessageCenterComm.SeniorArenaQuitTeamHero:
                                        var clickArgs = eventArgs as InTeamHeroClickArgs;
                                        int clickTeamPosIndex = GetTeamPosTypeMapIndex(clickArgs.TeamType);
                                        _windowData.TeamDatas[clickTeamPosIndex].KickHeroByIndex(clickArgs.Index);
                                        _teamBanners[clickTeamPosIndex].RefreshTeamUI();
                                        for (int j = 0; j < _windowData.LoopDatas.Length; j++)
                                        {
                                                if (_windowData.LoopDatas[j].HeroData.UserHeroId == clickArgs.HeroData.UserHeroId)
                                                {
                                                        _windowData.LoopDatas[j].IsInTeam = false;
                                                        break;
                                                }
                                        }
                                        _heroSelectScroll.RefreshCells();

                                        RefreshTeamPower();
                                        break;

                                case EnumMessageCenterComm.SeniorArenaTeamTryOpenPetChoose:
                                        UIBaseTeamData teamData = (eventArgs as SeniorTryOpenPetChooseArgs).TeamData;
                                        HandleTryOpenPetChooseWindow(teamData);
                                        break;

                                // Applies the pet to the team cached when the pet popup was
                                // opened, then refreshes only that column's pet display.
                                case EnumMessageCenterComm.SeniorArenaTeamSetPet:
                                        var newPetSelect = (eventArgs as UITeamSetPetArgs).NewSelectPet;
                                        UIBaseTeamData setPetTeamData = _windowData.TeamDatas[_windowData.CachedPetSelectTeamIndex];
                                        SeniorArenaSetTeamColumn oldColumn = _teamBanners[_windowData.CachedPetSelectTeamIndex];
                                        setPetTeamData.CurrentPet = newPetSelect;
                                        oldColumn.RefreshPetUI();
                                        break;

                                // Only the team data is updated; no column is redrawn for a skill
                                // order change.
                                case EnumMessageCenterComm.SeniorArenaChangeTeamSkillOrder:
                                        var order = eventArgs as SeniorTeamSkillOrderChangeArgs;
                                        int teamPosIndex = GetTeamPosTypeMapIndex(order.TeamType);
                                        _windowData.TeamDatas[teamPosIndex].UpdateSkillOrderMapData(order.FinalSkillOrderData);
                                        break;
                        }
                }

                void HandleLogic2UIMessage(object sender, MMMessageEventArgs e)
                {
                        int msgEnum = e.MsgId;
                }


                /// <summary>
                /// Maps the three senior arena team types to TeamDatas and column indices 0, 1 and
                /// 2; any other type gives -1.
                /// </summary>
                int GetTeamPosTypeMapIndex(TeamPosType teamType)
                {
                        switch (teamType)
                        {
                                case TeamPosType.SENIORARENA1:
                                        return 0;
                                case TeamPosType.SENIORARENA2:
                                        return 1;
                                case TeamPosType.SENIORARENA3:
                                        return 2;
                                default:
                                        return -1;
                        }
                }

                /// <summary>
                /// Caches the team index, then opens the pet popup. The popup gets the team's
                /// current pet id, or -1 if none, and the player's activated pets minus those set
                /// on the other two teams.
                /// </summary>
                void HandleTryOpenPetChooseWindow(UIBaseTeamData teamData)
                {
                        _windowData.CachedPetSelectTeamIndex = GetTeamPosTypeMapIndex(teamData.TeamType);
                        UIChoosePetPopupData petSelectData = new UIChoosePetPopupData();
                        petSelectData.CurrentSelectPetId = teamData.CurrentPet == null ? -1 : teamData.CurrentPet.Template.BaseId;
                        // The popup's pick comes back as a SeniorArenaTeamSetPet UI2UI message,
                        // which is handled above using the cached index.
                        petSelectData.SelectPetAction = (info) =>
                        {
                                HUSingleton<MMMessageSystem>.Instance.CastEvent(null, new UITeamSetPetArgs(info, (int)EnumMessageCenterComm.SeniorArenaTeamSetPet, "UI2UI"));
                        };
                        //过滤出来已激活的宠物
                        petSelectData.AvailablePets = ListExtension.FindAllInternal(User.Me.MyPetList, p => p.IsActived);
                        //如果这个宠物已经出现在相同父组件的列表中，那么将不能设置这个宠物，剔除出宠物设置列表
                        switch (teamData.TeamType)
                        {
                                // For example, opening the popup for team 1 removes the pets set
                                // on teams 2 and 3.
                                case TeamPosType.SENIORARENA1:
                                        TryFixAvailablePets(petSelectData.AvailablePets, TeamPosType.SENIORARENA2);
                                        TryFixAvailablePets(petSelectData.AvailablePets, TeamPosType.SENIORARENA3);
                                        break;
                                case TeamPosType.SENIORARENA2:
                                        TryFixAvailablePets(petSelectData.AvailablePets, TeamPosType.SENIORARENA1);
                                        TryFixAvailablePets(petSelectData.AvailablePets, TeamPosType.SENIORARENA3);
                                        break;
                                case TeamPosType.SENIORARENA3:
                                        TryFixAvailablePets(petSelectData.AvailablePets, TeamPosType.SENIORARENA1);
                                        TryFixAvailablePets(petSelectData.AvailablePets, TeamPosType.SENIORARENA2);
                                        break;
                        }

                        DQWindowManager.Instance.OpenWindow<UIChoosePetPopup>(petSelectData);
                }

                /// <summary>
                /// Removes the pet set on kickType's team from initList, in place, if that team has
                /// a pet and the list contains it.
                /// </summary>
                void TryFixAvailablePets(List<PetInfo> initList, TeamPosType kickType)
                {
                        int index = GetTeamPosTypeMapIndex(kickType);
                        var cachedSelectPet = _windowData.TeamDatas[index].CurrentPet;
                        if (cachedSelectPet != null && initList.Contains(cachedSelectPet))
                        {
                                initList.Remove(cachedSelectPet);
                        }
                }
        }
}
