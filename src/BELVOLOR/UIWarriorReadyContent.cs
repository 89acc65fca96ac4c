/*
 * Shows the warrior arena's ready stage: the enemy's name and formation, the win and loss
 * counters, a chest whose Spine animation follows the win count, the player's in-team heroes and
 * the full list of selected heroes. SetRefWindowData must be called before RefreshUI, because
 * every refresh and every button handler reads the shared UIWarriorArenaData. The first RefreshUI
 * runs Init, which binds the child widgets and wires four buttons. The handlers only send server
 * requests or open windows; the view changes only when RefreshUI runs again. The win count saved
 * to the blackboard before a battle lets SetRewardSpine spot a new win on a later refresh and play
 * the chest transition once.
 */
using System;
using System.Collections.Generic;
using DG.Tweening;
using Spine.Unity;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using MMLib;
using MMLib.UI;

namespace BELVOLOR
{
    public class UIWarriorReadyContent : DecorateMono
    {
        /// <summary>
        /// Runs once, from RefreshUI. LoadContent must come first because the handlers below attach
        /// to the button objects it finds. _isInit is set last so later refreshes skip this method.
        /// </summary>
        private void Init()
        {
            LoadContent();
            // Used only when RefreshUI needs more selected-hero items than already exist.
            this._heroItemPath = "Assets/Contents/Prefab/UIWindowPrefab/WarriorArenaWindow/heroItem.prefab";
            UIEventListener.Get(_changeTeamBtn).OnClick = delegate(GameObject a, PointerEventData b)
            {
                MMLogger.Log("调整阵容");
                // Builds the formation popup's data: each selected hero's arena actor, plus a
                // positionInfo table indexed by warrior team position minus one.
                UISetTeamPosData uisetTeamPosData = new UISetTeamPosData();
                uisetTeamPosData.ChooseType = HeroCountryType.All;
                uisetTeamPosData.Type = TeamPosType.WARRIOR;
                uisetTeamPosData.HeroDatas = new List<ITeamPosHero>();
                // Bounded by both lists, so item objects left over from a longer earlier list,
                // which RefreshUI has hidden, are not sent.
                for (int i = 0; i < this._userSelectedHeroList.Count && i < this._refData.UserSelectedHeroList.Count; i++)
                {
                    uisetTeamPosData.HeroDatas.Add(this._userSelectedHeroList[i].GetArenaActor());
                }
                // Positions 1 to 5 map to positionInfo indexes 0 to 4. For example, a hero at
                // warrior position 3 lands at index 2 and its UserHeroId is recorded as placed. An
                // empty position stores null and adds no id.
                for (int j = 1; j < 6; j++)
                {
                    ITeamPosHero teamPosHero = uisetTeamPosData.HeroDatas.FindInternal((ITeamPosHero t) => t.GetTeamPosId(TeamPosType.WARRIOR) == j);
                    uisetTeamPosData.positionInfo[j - 1] = teamPosHero;
                    if (teamPosHero != null)
                    {
                        uisetTeamPosData.InPositionHeroUserId.Add(teamPosHero.UserHeroId);
                    }
                }
                DQWindowManager.Instance.OpenWindow<UISetTeamPosPopup>(uisetTeamPosData);
            };
            // One button serves two states. Matching asks the server for an opponent and Ready
            // starts the battle. Other states do nothing here, and SetBtnText hides the button in
            // those states.
            UIEventListener.Get(_matchOrStartBtn).OnClick = delegate(GameObject a, PointerEventData b)
            {
                if (this._refData.WarriorStatus == WarriorStatus.Matching)
                {
                    MMLogger.Log("匹配对手");
                    CS2GSHandler.ReqWarriorArenaEmeryData();
                    return;
                }
                if (this._refData.WarriorStatus == WarriorStatus.Ready)
                {
                    // A battle cannot start while no selected hero holds a warrior team position;
                    // a short localized message is shown instead.
                    if (this._refData.UserSelectedHeroList.CountAll((ArenaActorInfo h) => h.CheckIsInTeam(TeamPosType.WARRIOR)) == 0)
                    {
                        MMLogger.Log("还未设定阵容");
                        UIUtil.ShowShortMessage(LocalizationHelper.FormatString("Local_CS_ZYY_101"));
                        return;
                    }
                    MMLogger.Log("开始战斗");
                    // The pre-battle win count is saved so SetRewardSpine can compare it with the
                    // new WinTimes after the battle.
                    GS2CSHandler.BlackBoard.WriteInfo("CurWarriorBattleWinTimes", this._refData.WinTimes);
                    CS2GSHandler.ReqWarriorArenaBattleStart();
                }
            };
            UIEventListener.Get(_getRewardBtn).OnClick = delegate(GameObject a, PointerEventData b)
            {
                CS2GSHandler.ReqGetWarriorReward();
            };
            UIEventListener.Get(_fastFightBtn).OnClick = delegate(GameObject a, PointerEventData b)
            {
                // Fast fight toggles only once the player's current stage reaches this module's
                // unlock stage; otherwise the message shows that stage number. The checkmark is
                // read back from the config after the switch so it matches the stored value.
                int unlockStageByModuleId = HUSingleton<CommonConfig>.Instance.GetUnlockStageByModuleId(ModuleUnlockType.跳过战斗);
                if (User.Me.CurStageId >= unlockStageByModuleId)
                {
                    User.Me.SwitchWarriorFastFightStatus();
                    this._fastFightMark.SetActive(User.Me.LocalConfig.WarriorFastFight);
                    return;
                }
                UIUtil.ShowShortMessage(LocalizationHelper.FormatString("Local_CS_Hypnus_57", new object[]
                {
                    unlockStageByModuleId.ToString()
                }));
            };
            this._isInit = true;
        }

        /// <summary>
        /// Every widget is found by a fixed path under this transform. The three item arrays are
        /// built from the children of the enemy, team and lose panels found here, so their lengths
        /// follow the prefab rather than the data.
        /// </summary>
        private void LoadContent()
        {
            this._enemyName = UIUtil.FindComponent<Text>(base.transform, "emeryPanel/emeryName/name", -1);
            this._isEmpty = UIUtil.FindComponent<Transform>(base.transform, "emeryPanel/emeryHeroList/isEmpty", -1).gameObject;
            this._enemyHeroPanel = UIUtil.FindComponent<Transform>(base.transform, "emeryPanel/emeryHeroList/heroList", -1);
            this._losePanel = UIUtil.FindComponent<Transform>(base.transform, "emeryPanel/losePanel/loseBoxList", -1);
            this._winTimesLabel = UIUtil.FindComponent<Text>(base.transform, "emeryPanel/winPanel/winTimesLabel", -1);
            this._userTeamPanel = UIUtil.FindComponent<Transform>(base.transform, "userHeroPanel/fightHero/heroList", -1);
            this._userSelectedHeroPanel = UIUtil.FindComponent<Transform>(base.transform, "userHeroPanel/selectedHeroList/heroList", -1);
            this._changeTeamBtn = UIUtil.FindComponent<Transform>(base.transform, "userHeroPanel/selectedHeroList/selectFightTeamButton", -1).gameObject;
            this._matchOrStartBtn = UIUtil.FindComponent<Transform>(base.transform, "userHeroPanel/startBattleButton", -1).gameObject;
            this._btnText = UIUtil.FindComponent<Text>(base.transform, "userHeroPanel/startBattleButton/Text", -1);
            this._getRewardBtn = UIUtil.FindComponent<Transform>(base.transform, "emeryPanel/winPanel/box", -1).gameObject;
            this._fastFightBtn = UIUtil.FindComponent<Transform>(base.transform, "userHeroPanel/fastFight", -1).gameObject;
            this._fastFightMark = UIUtil.FindComponent<Transform>(this._fastFightBtn.transform, "checkmark", -1).gameObject;
            this._chestSpine = UIUtil.FindComponent<SkeletonGraphic>(base.transform, "emeryPanel/winPanel/box", -1);
            this._enemyList = UIUtil.SetComponentsInChildren<UIWarriorPositionHeroItem>(this._enemyHeroPanel);
            this._userTeamHeroList = UIUtil.SetComponentsInChildren<UIWarriorPositionHeroItem>(this._userTeamPanel);
            this._loseBoxList = UIUtil.SetComponentsInChildren<UIWarriorLoseBoxItem>(this._losePanel);
        }

        /// <summary>
        /// Keeps the shared arena data by reference; every refresh and click reads it.
        /// </summary>
        public void SetRefWindowData(UIWarriorArenaData refData)
        {
            this._refData = refData;
        }

        public void RefreshUI()
        {
            if (!this._isInit)
            {
                this.Init();
            }
            this._enemyName.text = this._refData.EnemyUserName;
            // Re-read on each refresh because the fast fight flag lives in the local config, not
            // in the arena data.
            this._fastFightMark.SetActive(User.Me.LocalConfig.WarriorFastFight);
            // When there is no enemy hero list, the empty marker replaces the enemy formation.
            if (this._refData.EnemyHeroList == null)
            {
                this._isEmpty.SetActive(true);
                this._enemyHeroPanel.gameObject.SetActive(false);
            }
            else
            {
                this._isEmpty.SetActive(false);
                this._enemyHeroPanel.gameObject.SetActive(true);
                this.SetEnemyInTeamHeroUI(this._refData.EnemyHeroList, this._enemyList);
            }
            this._winTimesLabel.text = this._refData.WinTimes.ToString();
            // Boxes light in order up to LoseTimes. With LoseTimes 2 and four boxes, boxes 0 and 1
            // get true and boxes 2 and 3 get false. A count above the box count lights every box.
            for (int i = 0; i < this._loseBoxList.Length; i++)
            {
                if (i < this._refData.LoseTimes)
                {
                    this._loseBoxList[i].RefreshUI(true);
                }
                else
                {
                    this._loseBoxList[i].RefreshUI(false);
                }
            }
            this.RefreshMyInTeamHeroes();
            List<ArenaActorInfo> userSelectedHeroList = this._refData.UserSelectedHeroList;
            // Existing items are reused, items are created for heroes beyond them, and items past
            // the current count are hidden.
            for (int k = 0; k < userSelectedHeroList.Count; k++)
            {
                if (k < this._userSelectedHeroList.Count)
                {
                    this._userSelectedHeroList[k].gameObject.SetActive(true);
                    this._userSelectedHeroList[k].RefreshUI(userSelectedHeroList[k], -1);
                }
                else
                {
                    // New items are ObjectManager instances placed under the selected-hero panel.
                    // Each wrapper is kept so later refreshes reuse it instead of creating
                    // another.
                    GameObject gameObject = MMSingleton<ObjectManager>.Instance.Instantiate(this._heroItemPath, this._userSelectedHeroPanel, 300f);
                    UIWarriorHeroItem uiwarriorHeroItem = new UIWarriorHeroItem();
                    uiwarriorHeroItem.SetTransform(gameObject);
                    uiwarriorHeroItem.RefreshUI(userSelectedHeroList[k], -1);
                    this._userSelectedHeroList.Add(uiwarriorHeroItem);
                }
            }
            for (int m = userSelectedHeroList.Count; m < this._userSelectedHeroList.Count; m++)
            {
                this._userSelectedHeroList[m].gameObject.SetActive(false);
            }
            this.SetRewardSpine();
            this.SetBtnText();
        }

        /// <summary>
        /// The blackboard value is the win count saved when the battle started. A value of -1 means
        /// no battle is pending, so the resting clip shows. A lower value than WinTimes means a win
        /// just happened. For example, a saved 2 with WinTimes 3 plays translate_3 once, resets the
        /// marker to -1 so the clip won't replay, and queues a looping complete_3 if a reward is
        /// claimable.
        /// </summary>
        private void SetRewardSpine()
        {
            int winTimes = this._refData.WinTimes;
            int info = GS2CSHandler.BlackBoard.GetInfo<int>("CurWarriorBattleWinTimes", -1);
            if (info == -1)
            {
                this.SetSpineNormal();
                return;
            }
            if (info < winTimes)
            {
                this._chestSpine.AnimationState.ClearTracks();
                this._chestSpine.AnimationState.SetAnimation(1, "translate_" + winTimes, false);
                GS2CSHandler.BlackBoard.WriteInfo("CurWarriorBattleWinTimes", -1);
                if (this._refData.WarriorStatus == WarriorStatus.GetReward)
                {
                    this._chestSpine.AnimationState.AddAnimation(1, "complete_" + winTimes, true, 0f);
                }
            }
            else
            {
                this.SetSpineNormal();
            }
        }

        /// <summary>
        /// Looping resting clip for the current win count: complete_N while the reward can be
        /// claimed, closed_N otherwise.
        /// </summary>
        private void SetSpineNormal()
        {
            int winTimes = this._refData.WinTimes;
            if (this._refData.WarriorStatus == WarriorStatus.GetReward)
            {
                this._chestSpine.AnimationState.SetAnimation(1, "complete_" + winTimes, true);
            }
            else
            {
                this._chestSpine.AnimationState.SetAnimation(1, "closed_" + winTimes, true);
            }
        }

        /// <summary>
        /// Only selected heroes that hold a warrior team position are drawn, each in its position's
        /// slot.
        /// </summary>
        public void RefreshMyInTeamHeroes()
        {
            List<ArenaActorInfo> heroList = this._refData.UserSelectedHeroList.FindAllInternal((ArenaActorInfo h) => h.CheckIsInTeam(TeamPosType.WARRIOR));
            this.SetInTeamHeroUI(heroList, this._userTeamHeroList);
        }

        /// <summary>
        /// Only Matching and Ready show the action button, each with its own label; any other
        /// status hides it.
        /// </summary>
        private void SetBtnText()
        {
            if (this._refData.WarriorStatus == WarriorStatus.Matching)
            {
                this._matchOrStartBtn.SetActive(true);
                this._btnText.text = LocalizationHelper.FormatString("Local_CS_ZYY_99");
            }
            else
            {
                if (this._refData.WarriorStatus == WarriorStatus.Ready)
                {
                    this._matchOrStartBtn.SetActive(true);
                    this._btnText.text = LocalizationHelper.FormatString("Local_CS_ZYY_100");
                }
                else
                {
                    this._matchOrStartBtn.SetActive(false);
                }
            }
        }

        /// <summary>
        /// Clears every slot, then puts each hero at PositionId minus one, so position 1 takes slot
        /// 0. PositionId must be between 1 and the slot count, or the array index is out of range.
        /// </summary>
        private void SetInTeamHeroUI(List<ArenaActorInfo> heroList, UIWarriorPositionHeroItem[] itemArray)
        {
            for (int i = 0; i < itemArray.Length; i++)
            {
                itemArray[i].RefreshUI(false, null);
            }
            if (heroList != null)
            {
                for (int j = 0; j < heroList.Count; j++)
                {
                    ArenaActorInfo arenaActorInfo = heroList[j];
                    int num = arenaActorInfo.OptionData.PositionId - 1;
                    itemArray[num].RefreshUI(true, arenaActorInfo);
                }
            }
        }

        /// <summary>
        /// Enemy slots are filled in reverse of the highest position. With 5 heroes, position 1 goes
        /// to slot 4 and position 5 goes to slot 0. With a lower highest position the index shifts,
        /// e.g. 3 heroes at positions 1 to 3 put position 3 in slot 0.
        /// </summary>
        private void SetEnemyInTeamHeroUI(List<ArenaActorInfo> heroList, UIWarriorPositionHeroItem[] itemArray)
        {
            for (int i = 0; i < itemArray.Length; i++)
            {
                itemArray[i].RefreshUI(false, null);
            }
            if (heroList != null)
            {
                // Slot index is maxPos minus PositionId. With positions starting at 1, maxPos must
                // not exceed the number of slots.
                int maxPos = 0;
                for (int p = 0; p < heroList.Count; p++)
                {
                    maxPos = Math.Max(maxPos, heroList[p].OptionData.PositionId);
                }
                for (int j = 0; j < heroList.Count; j++)
                {
                    ArenaActorInfo arenaActorInfo = heroList[j];
                    int num = maxPos - arenaActorInfo.OptionData.PositionId;
                    itemArray[num].RefreshUI(true, arenaActorInfo);
                }
            }
        }

        private Text _enemyName;

        private Text _winTimesLabel;

        private Transform _losePanel;

        private UIWarriorLoseBoxItem[] _loseBoxList;

        private GameObject _isEmpty;

        private Transform _enemyHeroPanel;

        private UIWarriorPositionHeroItem[] _enemyList;

        private Transform _userTeamPanel;

        private UIWarriorPositionHeroItem[] _userTeamHeroList;

        private Transform _userSelectedHeroPanel;

        /// <summary>
        /// Grows on demand in RefreshUI and is never shrunk; items past the data count are hidden,
        /// not released.
        /// </summary>
        private List<UIWarriorHeroItem> _userSelectedHeroList = new List<UIWarriorHeroItem>();

        private string _heroItemPath;

        private GameObject _changeTeamBtn;

        private GameObject _matchOrStartBtn;

        private GameObject _getRewardBtn;

        private GameObject _fastFightBtn;

        private GameObject _fastFightMark;

        private Text _btnText;

        /// <summary>
        /// Found at the same node as _getRewardBtn, so the chest that animates is also the claim
        /// button.
        /// </summary>
        private SkeletonGraphic _chestSpine;

        private bool _isInit;

        private UIWarriorArenaData _refData;
    }
}
