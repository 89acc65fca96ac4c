/*
 * One tower floor card: it shows the floor number and either a boss or a row of enemy heroes.
 * Before the floor is passed it also shows the rewards with challenge and fast-fight controls, and
 * after that only a reward-received icon. RefreshFloorUI is the entry point, and its first call
 * runs Init, which looks up the child objects, collects the enemy and reward slots and wires three
 * buttons. The click handlers read the stored _floorData when clicked, so they act on the floor
 * last passed to RefreshFloorUI.
 */
using BELVOLOR;
using MMLib;
using MMLib.UI;
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

namespace BELVOLOR
{
    public class UITrainTowerFloor : DecorateMono
    {
        private Text _curLayer;

        private Transform _enemyListPanel;

        private UITowerHeroItem[] _enemyList;

        private GameObject _bossPanel;

        private UITowerBossItem _bossItem;

        private Transform _rewardsListPanel;

        private CommonRewardItemUI[] _rewardsList;

        private GameObject _challengeBtn;

        private GameObject _isGetRewardIcon;

        private GameObject _fastFightMark;

        private GameObject _switchFastFightBtn;

        private GameObject _detailBtn;

        private UITrainTowerFloorData _floorData;

        private bool _isInit = false;


        private void Init()
        {
            LoadContent();
            // Slot arrays are fixed at init from the panels' children; refreshes fill them by
            // index and never resize them.
            _enemyList = UIUtil.SetComponentsInChildren<UITowerHeroItem>(_enemyListPanel);
            _rewardsList = UIUtil.SetComponentsInChildren<CommonRewardItemUI>(_rewardsListPanel);
            // Reward slots start hidden until a refresh shows the ones in use.
            for (int i = 0; i < _rewardsList.Length; i++) {
				_rewardsList[i].gameObject.SetActive(false);
            }
            UIEventListener.Get(_challengeBtn).OnClick = delegate (GameObject a, UnityEngine.EventSystems.PointerEventData b)
            {
                //检查门票数量
                if (User.Me.TrainTowerTicket > 0) {
                    //检查装备背包
                    var emptyCount = User.Me.GetEquips().FindAllInternal((EquipInfo e) => { return e.HeroOwner == null; }).Count;
                    // The bag needs room left: with EquipBagCap 100 and 100 unequipped items, 100
                    // > 100 fails, and a short message is shown instead of the formation popup.
                    if (User.Me.EquipBagCap > emptyCount) {
                        //打开布阵界面
                        GS2CSHandler.BlackBoard.WriteInt("TowerCurFloor", _floorData.currentLevel);
                        UISetTeamPosData data = new UISetTeamPosData();
                        data.ChooseType = HeroCountryType.All;
                        data.HeroDatas = CommonUtil.GetTeamPosList(User.Me.GetHeroes());
                        data.Type = TeamPosType.ATTACK;
                        data.OpenSource = TeamPosSourceType.TRAINTOWER_FIGHT;
                        // Boss floors pass one boss template; other floors copy each enemy's
                        // template and country, plus the floor's shared enemy level, into the slot
                        // with the same index.
                        data.enemyType = _floorData.isBoss ? SetTeamPosDataEnemyTeamType.Boss : SetTeamPosDataEnemyTeamType.Hero;
                        if (_floorData.isBoss) {
                            data.bossInfo = _floorData.bossInfo.SpeBossTemplate;
                        } else {
                            for (int i = 0; i < _floorData.enemyList.Count; i++) {
                                data.EnemyTeamHero[i] = _floorData.enemyList[i].BaseTemplate;
                                data.EnemyTeamLevel[i] = _floorData.enemyLevel;
                                data.EnemyTeamCountry[i] = _floorData.enemyList[i].CountryType;
                            }
                        }
                        data.NextFightPara = (int)(_floorData.reqTowerType);
                        data.InitPet = User.Me.GetPetBattleInfo(TeamPosType.ATTACK);
                        data.CurrentPet = data.InitPet;
                        // Team positions 1 to 5 map to slots 0 to 4. A hero whose attack position
                        // is 3 goes into positionInfo[2], empty positions stay null, and only
                        // heroes that are found are added to InPositionHeroUserId.
                        for (int i = 1; i < 6; i++) {
                            var myHero = data.HeroDatas.FindInternal((ITeamPosHero t) => { return t.GetTeamPosId(TeamPosType.ATTACK) == i; });
                            data.positionInfo[i - 1] = myHero;
                            if (myHero != null) {
                                data.InPositionHeroUserId.Add(myHero.UserHeroId);
                            }
                        }
                        DQWindowManager.Instance.OpenWindow<UISetTeamPosPopup>(data);
                    } else {
                        UIUtil.ShowShortMessage(LocalizationHelper.FormatString("Local_CS_ZYY_185"));
                    }
                } else {
                    // Without a ticket no other check runs; message id 8 is cast on the TextPopup
                    // channel.
                    HUSingleton<MMMessageSystem>.Instance.CastEvent(8, "TextPopup");
                }
            };
            UIEventListener.Get(_switchFastFightBtn).OnClick = delegate (GameObject a, UnityEngine.EventSystems.PointerEventData b)
            {
                var stageId = HUSingleton<CommonConfig>.Instance.GetUnlockStageByModuleId(ModuleUnlockType.跳过战斗);
                // Fast fight can be toggled only once the player's current stage reaches the stage
                // that unlocks it; otherwise a message names that stage.
                if (User.Me.CurStageId >= stageId) {
                    User.Me.SwitchTowerFastFightStatus();
                    // The checkmark is read back from the saved setting instead of being flipped
                    // locally, so the two stay in step.
                    _fastFightMark.SetActive(User.Me.LocalConfig.TowerFastFight);
                } else {
                    UIUtil.ShowShortMessage(LocalizationHelper.FormatString("Local_CS_Hypnus_57", HUSingleton<StageManager>.Instance.GetStageInfoById(stageId).LocalName));
                }
            };
            UIEventListener.Get(_detailBtn).OnClick = delegate (GameObject a, UnityEngine.EventSystems.PointerEventData b)
            {
                UIBossMessagePopupData _data = new UIBossMessagePopupData();
                _data.bossArray = _floorData.enemyList.ToArray();
                int _tempPower = 0;
                // Team power is the plain sum of each enemy's power from its fight attributes;
                // enemies of 1200 and 800 give 2000.
                for (int i = 0; i < _data.bossArray.Length; i++) {
                    _tempPower += HUSingleton<CommonConfig>.Instance.GetPower(_data.bossArray[i].BossFightAttriInfo);
                }
                _data.teamPower = _tempPower;
                _data.haloInfo = HUSingleton<HaloManager>.Instance.CheckValidHalos<BossInfo>(_data.bossArray);
                DQWindowManager.Instance.OpenWindow<UIBossMessagePopup>(_data);
            };
            _isInit = true;
        }

        private void LoadContent()
        {
            _curLayer = UIUtil.FindComponent<Text>(this.transform, "floorNum/floorNumValue");
            _enemyListPanel = UIUtil.FindComponent<Transform>(this.transform, "enemyPanel/enemyList");
            _rewardsListPanel = UIUtil.FindComponent<Transform>(this.transform, "rewardPanel/rewards/rewardList");
            _challengeBtn = UIUtil.FindComponent<Transform>(this.transform, "rewardPanel/rewards/challengeButton").gameObject;
            _isGetRewardIcon = UIUtil.FindComponent<Transform>(this.transform, "rewardPanel/rewards/rewardGetIcon").gameObject;
            _switchFastFightBtn = UIUtil.FindComponent<Transform>(this.transform, "rewardPanel/fastFight").gameObject;
            // This is looked up under the fast-fight button, so that button must be found first.
            _fastFightMark = UIUtil.FindComponent<Transform>(_switchFastFightBtn.transform, "checkmark").gameObject;
            _bossPanel = UIUtil.FindComponent<Transform>(this.transform, "enemyPanel/bossShow").gameObject;
            _bossItem = UIUtil.SetComponent<UITowerBossItem>(this.transform, "enemyPanel/bossShow/bossItem");
            _detailBtn = UIUtil.FindComponent<Transform>(this.transform, "enemyPanel/enemyList/detailBtn").gameObject;
        }

        public void RefreshFloorUI(UITrainTowerFloorData floorData)
        {
            if (!_isInit) {
                Init();
            }
            _floorData = floorData;
            _curLayer.text = LocalizationHelper.FormatString("Local_CS_ZYY_10", _floorData.currentLevel);
            // Both enemy views are hidden first and exactly one is shown again below, so a card
            // reused for the other kind of floor keeps no stale view.
            _bossPanel.SetActive(false);
            _enemyListPanel.gameObject.SetActive(false);
            //刷新敌人
            if (_floorData.isBoss) {
                _bossPanel.SetActive(true);
                _bossItem.RefreshUI(_floorData.bossInfo, _floorData.isPass);
            } else {
                _enemyListPanel.gameObject.SetActive(true);
                var enemyArr = _floorData.enemyList;
                for (int i = 0; i < enemyArr.Count; i++) {
                    _enemyList[i].RefreshHeroItemUI(enemyArr[i], _floorData.isPass);
                }
            }
            //刷新（was pass）后的状态
            if (_floorData.isPass) {
                _switchFastFightBtn.SetActive(false);
                _isGetRewardIcon.SetActive(true);
                _rewardsListPanel.gameObject.SetActive(false);
                _challengeBtn.SetActive(false);
            } else {
                _challengeBtn.SetActive(true);
                _isGetRewardIcon.SetActive(false);
                _switchFastFightBtn.SetActive(true);
                _fastFightMark.SetActive(User.Me.LocalConfig.TowerFastFight);
                _rewardsListPanel.gameObject.SetActive(true);
                var reward = _floorData.rewardList;
                // All reward slots are hidden before the first reward.Count are shown, so with
                // four slots and two rewards, slots 0 and 1 show and slots 2 and 3 stay hidden.
                for (int i = 0; i < _rewardsList.Length; i++) {
                    _rewardsList[i].gameObject.SetActive(false);
                }
                for (int i = 0; i < reward.Count; i++) {
                    _rewardsList[i].gameObject.SetActive(true);
                    _rewardsList[i].RefreshUI(reward[i]);
                }
            }
        }
    }
}
