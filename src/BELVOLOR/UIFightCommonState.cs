/*
 * Drives the shared fight-screen overlay: stage name, boss challenge button or level requirement,
 * idle drop totals, idle chest animation, auto-challenge and fast-fight buttons, and guide
 * fingers. Initialize runs once, finds the child objects by path and wires click handlers. These
 * handlers open windows, toggle auto challenge or send requests through CS2GSHandler. RefreshUI is
 * the full refresh: it reads the current stage and user, then calls the icon, challenge-state and
 * idle-reward refreshes. Idle reward numbers are read from the GS2CSHandler blackboard, not
 * computed here, and a schedule re-checks the challenge finger when the cooldown ends.
 */
using System;
using MMLib;
using MMLib.UI;
using UnityEngine;
using UnityEngine.UI;
using Spine.Unity;

namespace BELVOLOR
{
    public class UIFightCommonState : DecorateMono
    {
        private Text _stageName;
        
        private Transform _bossInfoBar;

        private GameObject _unlockMes;
        private Text _unlockMesLabel;

        private GameObject _challengeBossButton;
        private GameObject _challengeGuiderFinger;
        private GameObject _getDropRewardFinger;

        private Text _goldLabel;

        private Text _expLabel;

        private Text _itemLabel;


        private GameObject _dropHintButton;

        private GameObject _idleDropRewardBtn;

		private GameObject _getBaseIdleRewardBtn;

        private Image _autoChallengeBtn;
        private Image _fastFightBtn;
        

        private UIMinimap _miniMap;

        private GameObject _notEnoughLevelButton;
        private Text _needLevelText;

        private GameObject idleChestSpineObject;
        private SkeletonGraphic chestSpine;
        /// <summary>
        /// Looks up each widget by its path under this transform. The boss bar and the idle drop
        /// button must be found before the lookups that search under them, so those lines cannot
        /// move above their parents.
        /// </summary>
        private void LoadContent()
        {
            _stageName = UIUtil.FindComponent<Text>(transform, "stage/stageName");
            _bossInfoBar = UIUtil.FindComponent<Transform>(transform, "bossInfo");
            _unlockMes = UIUtil.FindComponent<Transform>(transform, "unlockMes").gameObject;
            _unlockMesLabel = UIUtil.FindComponent<Text>(transform, "unlockMes/mes");

            _dropHintButton = UIUtil.FindComponent<Transform>(transform, "dropInfo/dropHint").gameObject;
            _autoChallengeBtn = UIUtil.FindComponent<Image>(transform, "autoChallengeButton/icon");
            _idleDropRewardBtn = UIUtil.FindComponent<Transform>(transform, "getDropRewardBtn").gameObject;
			_getBaseIdleRewardBtn = UIUtil.FindComponent<Transform>(transform, "getBaseIdleRewardBtn").gameObject;

            _fastFightBtn = UIUtil.FindComponent<Image>(transform, "fastFightBtn");

            

            _challengeBossButton = UIUtil.FindComponent<Transform>(_bossInfoBar.transform, "chanllengeButton").gameObject;
            
            _challengeGuiderFinger = UIUtil.FindComponent<Transform>(_idleDropRewardBtn.transform, "finger").gameObject;
            _getDropRewardFinger = UIUtil.FindComponent<Transform>(_idleDropRewardBtn.transform, "finger2").gameObject;

            idleChestSpineObject = UIUtil.FindComponent<Transform>(transform,"getDropRewardBtn/spine").gameObject;
            chestSpine = idleChestSpineObject.GetComponent<SkeletonGraphic>();

			_miniMap = UIUtil.SetComponent<UIMinimap>(transform, "MiniMap");
            _goldLabel = UIUtil.FindComponent<Text>(transform, "dropInfo/goldLine/goldGetLabel");
            _expLabel = UIUtil.FindComponent<Text>(transform, "dropInfo/expLine/expGetLabel");
            _itemLabel = UIUtil.FindComponent<Text>(transform, "dropInfo/itemLine/itemGetLabel");


            _notEnoughLevelButton = UIUtil.FindComponent<Transform>(_bossInfoBar.transform, "notEnoughLevel").gameObject;
            _needLevelText = UIUtil.FindComponent<Text>(_bossInfoBar.transform, "notEnoughLevel/level");
        }

        /// <summary>
        /// 首次加载
        /// </summary>
        protected override void Initialize()
        {
            LoadContent();
            // The fast-fight button is shown or hidden once from the version config; later
            // refreshes never change it.
            _fastFightBtn.gameObject.SetActive(GameConfig.VersionConfig.Enable_IdleFastFight);
            // Opens the drop popup for the current stage's DropGroupId. The stage is looked up at
            // click time, so the popup follows stage changes.
            UIEventListener.Get(_dropHintButton.gameObject).OnClick = (go, eventData) =>
                                                                          {
                                                                              int groupId =
                                                                                  HUSingleton<StageManager>.Instance.GetStageInfoById(
                                                                                      User.Me.CurStageId).DropGroupId;
                                                                              UIStageDropPopupData data = new UIStageDropPopupData
                                                                                                              {
                                                                                                                  groupId =
                                                                                                                      groupId
                                                                                                              };
                                                                              DQWindowManager.Instance.OpenWindow<UIStageDropPopup>(
                                                                                  data);
                                                                          };


            UIEventListener.Get(_challengeBossButton).OnClick =
                (go, eventData) => StartChallengeBoss();

            // Auto challenge can be toggled once the current stage reaches the module's unlock
            // stage, or earlier if the user holds the listed extra privilege. Otherwise a short
            // message names the unlock stage. Example: with unlock stage 20, current stage 15 and
            // no privilege, the message shows.
            UIEventListener.Get(_autoChallengeBtn.gameObject).OnClick = (go, data) =>
                                                                            {
                                                                                int unlockStage =
    HUSingleton
        <CommonConfig>.Instance.GetUnlockStageByModuleId(
            ModuleUnlockType.自动挑战);
                         if (User.Me.CurStageId >= unlockStage||User.Me.HasPbExtraPrivilege(PbExtraBonusType.高级召唤宝箱解锁) )
                                                                                {

                                                                                    // Toggle first, then repaint, so the icon matches
                                                                                    // the new flag.
                                                                                    User.Me.SwitchAutoChallenge();
                                                                                    RefreshAutoChallengeIcon();
                                                                                }
                                                                                else
                                                                                {
                                                                                    UIUtil.ShowShortMessage(
                                                                                        LocalizationHelper.
                                                                                            FormatString(
                                                                                                "Local_CS_Hypnus_53",
                                                                                                HUSingleton
                                                                                                    <StageManager>.
                                                                                                    Instance.
                                                                                                    GetStageInfoById(
                                                                                                        unlockStage).
                                                                                                    LocalName));
                                                                                    //提示解锁关卡
                                                                                }
                                                                            };

            // Both buttons only send requests; their results come back through server handlers,
            // not through this class.
            UIEventListener.Get(_idleDropRewardBtn).OnClick = (go, data) => CS2GSHandler.ReqGetBasicIdleReward();

            UIEventListener.Get(_fastFightBtn.gameObject).OnClick =
                (go, data) => CS2GSHandler.ReqFastFightPageData();

            // Publishes the canvas position of the base idle reward button on the blackboard under
            // "OfflineRewardStartPoint" for other code to read. It is written only once, here
            // during initialization.
            GS2CSHandler.BlackBoard.WriteVector3("OfflineRewardStartPoint", UIUtil.GetFixedCanvasPosition(DQWindowManager.Instance.UICanvas, _getBaseIdleRewardBtn.GetComponent<RectTransform>()));
        }

        /// <summary>
        /// 开始挑战BOSS
        /// </summary>
        public void StartChallengeBoss()
        {
            //打开阵型界面
            UISetTeamPosData inputInfo = new UISetTeamPosData();
            // Sets up the formation popup for an attack on the current stage's bosses, offering
            // all of the user's heroes with no country filter.
            inputInfo.ChooseType = HeroCountryType.All;
            inputInfo.HeroDatas = CommonUtil.GetTeamPosList(User.Me.GetHeroes());

            inputInfo.Type = TeamPosType.ATTACK;
            inputInfo.OpenSource = TeamPosSourceType.STAGE_FIGHT;
            inputInfo.enemyType = SetTeamPosDataEnemyTeamType.VSEnemyTeam;
            StageInfo stageInfo = HUSingleton<StageManager>.Instance.GetStageInfoById(User.Me.CurStageId);
            // Boss i fills enemy slot i, all at the stage's single BossLevel. The popup's enemy
            // arrays must therefore hold at least as many slots as the stage has bosses.
            for (int i = 0; i < stageInfo.BossIds.Length; i++)
            {
                BossInfoTemplate bossInfo = HUSingleton<MonsterManager>.Instance.GetTemplateBossInfo(stageInfo.BossIds[i]);
                inputInfo.EnemyTeamHero[i] = bossInfo;
                inputInfo.EnemyTeamLevel[i] = stageInfo.BossLevel;
                inputInfo.EnemyTeamCountry[i] = bossInfo.CountryType;
            }
            //伙伴
            inputInfo.InitPet = User.Me.GetPetBattleInfo(TeamPosType.ATTACK);
            inputInfo.CurrentPet = inputInfo.InitPet;
            // Positions 1 to 5 map to slots 0 to 4. Each slot gets the hero whose attack position
            // equals that number; empty positions stay null and add no ID to the in-position list.
            for (int i = 1; i < 6; i++)
            {
                ITeamPosHero info = inputInfo.HeroDatas.FindInternal(t => t.GetTeamPosId(TeamPosType.ATTACK) == i);
                inputInfo.positionInfo[i - 1] = info;
                if (info != null)
                {
                    inputInfo.InPositionHeroUserId.Add(info.UserHeroId);
                }
            }
            DQWindowManager.Instance.OpenWindow<UISetTeamPosPopup>(inputInfo);

            // && binds tighter than ||, so the fight window closes when no guide is running, or
            // when the user has advanced summon tickets and tutorial 29 is unfinished. During any
            // other guide the window stays open.
            if (!HUSingleton<TutoManager>.Instance.IsGuidering() || User.Me.AdvanSummonTicket > 0 && !HUSingleton<TutoManager>.Instance.CheckIsFinished(29))
            {
                DQWindowManager.Instance.CloseWindow<UIFightWindow>();
            }
        }

        /// <summary>
        /// 刷新UI
        /// </summary>
        public void RefreshUI()
        {
            
            // unlockInfo is non-null only when the current stage unlocks a module. The label text
            // is filled in that case, but the message object is set inactive in both branches.
            ModuleUnlockInfo unlockInfo = HUSingleton<CommonConfig>.Instance.GetUnlockModuleByStage(User.Me.CurStageId);
            StageInfo stageInfo = HUSingleton<StageManager>.Instance.GetStageInfoById(User.Me.CurStageId);

            if (unlockInfo != null)
            {
                _unlockMes.SetActive(false);
                _unlockMesLabel.text = LocalizationHelper.FormatString("Local_CS_ZYY_62", stageInfo.LocalName,unlockInfo.LocalName);
            }
            else
            {
                _unlockMes.SetActive(false);
            }
            int needLevel = stageInfo.LvLimit;
            // With enough level the challenge button shows; otherwise the not-enough-level button
            // replaces it and shows the required level. Example: LvLimit 30 at level 28 shows that
            // button with 30.
            if (User.Me.Level >= needLevel)
            {
                _challengeBossButton.SetActive(true);
                _notEnoughLevelButton.SetActive(false);
            }
            else
            {
                _challengeBossButton.SetActive(false);
                _notEnoughLevelButton.SetActive(true);
                _needLevelText.text = LocalizationHelper.FormatString("Local_CS_JG_287", needLevel);
            }
            // After the name and minimap, the auto-challenge icon, challenge finger and idle
            // rewards are refreshed in turn.
            _stageName.text = stageInfo.LocalName;
            _miniMap.RefreshUI(stageInfo);
            RefreshAutoChallengeIcon();
            SetChallengeState();
            RefreshIdleRewards();
        }

        public void RefreshIdleRewards()
        {
            // Gold, experience and item counts are read from the blackboard as integers. Gold is
            // also kept for the finger threshold below.
            int goldValue = GS2CSHandler.BlackBoard.GetInt("IdleGold");
            _goldLabel.text = goldValue.ToString();
            _expLabel.text = GS2CSHandler.BlackBoard.GetInt("IdleExp").ToString();
            _itemLabel.text = GS2CSHandler.BlackBoard.GetInt("IdleExpItemNum").ToString();           
            int offlineTime = GS2CSHandler.BlackBoard.GetInt("IdleRewardTimeCount");
            // The chest animation steps up with idle time. Below 300 it plays "1"; the boundaries
            // 1200, 3600, 14400 and 28800 choose "2" to "5"; 28800 and above plays "6". Example:
            // 4000 is not below 3600 but is below 14400, so "4" loops on track 0.
            if ( offlineTime < 300)
                {
                    chestSpine.AnimationState.SetAnimation(0, "1", true);    
                }
                else if (offlineTime < 1200)
                {
                    chestSpine.AnimationState.SetAnimation(0, "2", true);    
                }
                else if (offlineTime < 3600)
                {
                    chestSpine.AnimationState.SetAnimation(0, "3", true);    
                }
                else if (offlineTime < 14400)
                {
                    chestSpine.AnimationState.SetAnimation(0, "4", true);    
                }
                else if (offlineTime < 28800)
                {
                    chestSpine.AnimationState.SetAnimation(0, "5", true);    
                }
                else
                {
                    chestSpine.AnimationState.SetAnimation(0, "6", true);    
                }
                
                
                // The collect finger is managed only for stages above 5 while the user is below
                // level 40. Outside that range it keeps whatever state it had.
                if (User.Me.CurStageId > 5 && User.Me.Level < 40)
                {
                    int threshold = 2000;
                    // The gold threshold rises with progress: 2000 before stage 31, 5000 for
                    // stages 31 to 80, and 12000 from stage 81. Example: stage 50 with 6000 gold
                    // exceeds 5000, so the finger shows.
                    if (User.Me.CurStageId < 31)
                    {
                        threshold = 2000;
                    }
                    else if (User.Me.CurStageId < 81)
                    {
                        threshold = 5000;
                    }
                    else
                    {
                        threshold = 12000;
                    }
                    if (goldValue > threshold)
                    {
                        _getDropRewardFinger.SetActive(true);
                    }
                    else
                    {
                        _getDropRewardFinger.SetActive(false);
                    }
                }

            
            
            
        }

        public void RefreshAutoChallengeIcon()
        {
            // Picks one of two sprites from the "Menu" set by the saved AutoChallenge flag.
            _autoChallengeBtn.sprite = MMSingleton<UISpriteManager>.Instance.GetSprite("Menu", User.Me.LocalConfig.AutoChallenge ? "AFK_2_2_1" : "AFK_2_2_2");
        }

        /// <summary>
        /// Schedule callback that applies the same finger rule as SetChallengeState once the
        /// cooldown has passed and the level meets the stage limit. Otherwise it leaves the finger
        /// unchanged.
        /// </summary>
        private void UpdateChallengeState()
        {
            if (User.Me.NextChallengeTime - HUSingleton<ScheduleManager>.Instance.ServerTime <= 0 && User.Me.Level >= HUSingleton<StageManager>.Instance.GetStageInfoById(User.Me.CurStageId).LvLimit)
            {
                // The guide finger appears only on stages 2 to 5, after tutorial group 24 is
                // finished.
                _challengeGuiderFinger.SetActive(User.Me.CurStageId > 1 && User.Me.CurStageId <= 5 && User.Me.FinishedTutoGroups.Contains(24));
            }
        }
        public void SetChallengeState()
        {
            // Remaining cooldown is next challenge time minus server time; zero or less means a
            // challenge is allowed now.
            long timeCd = User.Me.NextChallengeTime - HUSingleton<ScheduleManager>.Instance.ServerTime;
            // If the cooldown has passed but the level is below the stage limit, neither branch
            // runs and the finger is left as it was.
            if (timeCd <= 0 && User.Me.Level >= HUSingleton<StageManager>.Instance.GetStageInfoById(User.Me.CurStageId).LvLimit)
            {
                _challengeGuiderFinger.SetActive(User.Me.CurStageId > 1 && User.Me.CurStageId <= 5 && User.Me.FinishedTutoGroups.Contains(24));
            }
            else if (timeCd > 0 && !HUSingleton<ScheduleManager>.Instance.ContainSchedule("StageChallengeTime"))
            {
                ScheduleInfo schedule = new ScheduleInfo();
                schedule.STime = User.Me.NextChallengeTime;
                schedule.UpdateAction = UpdateChallengeState;
                schedule.ArriveAction = UpdateChallengeState;
                HUSingleton<ScheduleManager>.Instance.AddSchedule(schedule);
            }
        }
    }
}
