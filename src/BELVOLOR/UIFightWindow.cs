/*
 * Runs the main fight screen: it fills the bottom skill bar from the user's attack team, shows the
 * pet energy panel and the top banner, and routes battle, logic and UI messages to the parts that
 * display them. Open builds or takes a UIFightWindowData, passes its skills to the bottom part and
 * picks a layout from User.Me.IsFightModuleAvailable. InitEventListener and RemoveEventListener
 * subscribe and unsubscribe the three channel handlers in matching pairs. A skill-tip timer is
 * shared: HandleUI2UIMessage starts, stops and resets it, and OnUpdate counts calls and opens a
 * tip for the pressed skill after 15 of them.
 */
namespace BELVOLOR
{
    using System;
    using System.Collections.Generic;
    using MMLib.UI;
    using UnityEngine;
    using MMLib;

    /// <summary>
    /// Holds up to five skill buttons and the attack-team pet. CurrentPet may be null, and then the
    /// pet panel is hidden.
    /// </summary>
    public class UIFightWindowData : UIBaseData
    {
        public UISkillBtnData[] SkillDataList;
        public PetInfo CurrentPet;
    }

    [UIWindowAttribute("FightWindow/FightWindow", UIWindowType.Normal, 0, true)]
    public class UIFightWindow : UIBaseWindow
    {
        private UIFightWindowTopPart _topPart;
	    private UIFightWindowBottomPart _bottomPart;
        private UIPetEnergyPanel _petEnergy;
        private UIFightWindowData _uiData;

        /// <summary>
        /// Scratch list reused by CreateBaseData. It is cleared at the start of each call, so
        /// heroes from an earlier open don't carry over.
        /// </summary>
        private List<ITeamPosHero> _inTeamHeroes = new List<ITeamPosHero>();
        private HeroSortBySkillPos _skillPosSorter = new HeroSortBySkillPos()
            {
                Type = TeamPosType.ATTACK
            };

        /// <summary>
        /// Long-press state: _countTick turns on when a cast-skill button goes down, _skillTipTick
        /// counts OnUpdate calls while it is on, _cachedSkillBtnData names the skill for the tip,
        /// and _isTipOn stops the tip from opening again.
        /// </summary>
        private int _skillTipTick;
        private bool _countTick;
        private UISkillBtnData _cachedSkillBtnData;
        private bool _isTipOn;

        protected override void LoadContent()
        {
            _topPart = UIUtil.SetComponent<UIFightWindowTopPart>(transform, "topBanner");
            _bottomPart = UIUtil.SetComponent<UIFightWindowBottomPart>(transform, "bottomBar");
            _petEnergy = UIUtil.SetComponent<UIPetEnergyPanel>(transform, "petEnergyPanel");
        }

        protected override void InitEventListener()
        {
            HUSingleton<MMMessageSystem>.Instance.AddListener(
                HandleBattle2UIMessage,ChannelNameDefinition.Battle2UI.ToString());
            HUSingleton<MMMessageSystem>.Instance.AddListener(
                HandleLogic2UIMessage, ChannelNameDefinition.Logic2UI.ToString());
            HUSingleton<MMMessageSystem>.Instance.AddListener(
                HandleUI2UIMessage, ChannelNameDefinition.UI2UI.ToString());
        }

        protected override void RemoveEventListener()
        {
            // Must name the same handlers and channels as InitEventListener, or the window keeps
            // receiving those messages after this runs.
            HUSingleton<MMMessageSystem>.Instance.RemoveListener(
                HandleBattle2UIMessage, ChannelNameDefinition.Battle2UI.ToString());
            HUSingleton<MMMessageSystem>.Instance.RemoveListener(
                HandleLogic2UIMessage, ChannelNameDefinition.Logic2UI.ToString());
            HUSingleton<MMMessageSystem>.Instance.RemoveListener(
                HandleUI2UIMessage, ChannelNameDefinition.UI2UI.ToString());
        }

        private UIFightWindowData CreateBaseData()
        {
            var heroes = User.Me.GetHeroes();
            _inTeamHeroes.Clear();
            for (var i = 0; i < heroes.Count; i++)
            {
                // Only heroes in the ATTACK team are kept. They are then sorted by skill position
                // with the comparer set to ATTACK.
                if (heroes[i].CheckIsInTeam(TeamPosType.ATTACK))
                {
                    _inTeamHeroes.Add(heroes[i]);
                }
            }
            _inTeamHeroes.Sort(_skillPosSorter);
            var nShow = new UIFightWindowData();
			nShow.CurrentPet = User.Me.GetPetBattleInfo(TeamPosType.ATTACK);
            // There are exactly five slots, and the loop stops at whichever runs out first. Three
            // team heroes fill slots 0 to 2 and leave 3 and 4 null, while seven heroes keep only
            // the first five after sorting.
            nShow.SkillDataList = new UISkillBtnData[5];
            for (var i = 0; i < nShow.SkillDataList.Length && i < _inTeamHeroes.Count; i++)
            {
                var hero = _inTeamHeroes[i];
                var template = hero.ManualCastSkill;
                nShow.SkillDataList[i] = new UISkillBtnData
                {
                    BelongedUserId = User.Me.UserId,
                    UserHeroId = hero.UserHeroId,
                    OwnerHeroTemplate = hero.HeroTemplate,
                    SkillId = template.SkillId,
                    SkillName = template.LocalName,
                    SkillCost = template.SkillCost,
                    IconPath = template.SkillIconName
                };
            }
            return nShow;
        }

        public override void Open(UIBaseData baseData)
        {
            base.Open(baseData);
            // Null data means the window builds its data from the current user. Any other argument
            // must be a UIFightWindowData, because _uiData is used right after without a null
            // check.
            if (baseData == null)
            {
                _uiData = CreateBaseData();
            }
            else
            {
                _uiData = baseData as UIFightWindowData;
            }
            _bottomPart.RefreshSkills(_uiData.SkillDataList);
            // When IsFightModuleAvailable is false, the bottom bar is shown and positioned and the
            // top part takes its boss state. When it is true, the bar is hidden, the top part
            // shows its common state, and the tutorial messages wait until tween 1 finishes.
            if (!User.Me.IsFightModuleAvailable)
            {
                _bottomPart.gameObject.SetActive(true);
                _bottomPart.UpdatePosition();             
                _topPart.ShowBossState(true);
            }
            else
            {
			    _bottomPart.gameObject.SetActive(false);
                _topPart.ShowCommonState(false);
                gameObject.GetComponent<UITweenAnimationController>().PlayTweenAnimation(1, false, () =>
                    {
                        // Both tutorial events are cast only while tutorial 24 is unfinished.
                        if (!HUSingleton<TutoManager>.Instance.CheckIsFinished(24))
                        {
                            HUSingleton<MMMessageSystem>.Instance.CastEvent((int)EnumMJClientToClientMessageId.MCM_Tutorial_Continue, "Tutorial");
                            HUSingleton<MMMessageSystem>.Instance.CastEvent((int)MSG_UI2T.MMSG_UI2Tutorial_Highlight, "Tutorial");
                        }
                    });
            }
            RefreshPetEnergyPanel();
            // Open and Close cast a pair of UI2Battle events: UIParticleEmitHandle on opening and
            // BattleParticleEmitHandle on closing.
            HUSingleton<MMMessageSystem>.Instance.CastEvent((int)EnumMJClientToClientMessageId.MCM_UIParticleEmitHandle, ChannelNameDefinition.UI2Battle.ToString());
        }

        public override void Close()
        {
            base.Close();
            HUSingleton<MMMessageSystem>.Instance.CastEvent((int)EnumMJClientToClientMessageId.MCM_BattleParticleEmitHandle, ChannelNameDefinition.UI2Battle.ToString());
        }
        
        private void RefreshPetEnergyPanel()
        {
            // Reads _uiData, so this only works after Open has set it.
            if (_uiData.CurrentPet == null)
            {
                _petEnergy.gameObject.SetActive(false);
            }
            else
            {
                _petEnergy.gameObject.SetActive(true);
                _petEnergy.SetPet(_uiData.CurrentPet);
            }
        }

        void HandleLogic2UIMessage(object sender, MMMessageEventArgs e)
        {
            // The window doesn't inspect MsgId here and passes every logic message to both parts.
            _topPart.HandleLogic2UIArgs(e);
            _bottomPart.HandleLogic2UIArgs(e);
        }

        void HandleBattle2UIMessage(object sender, MMMessageEventArgs e)
        {
            // Ids not listed are ignored. The as casts yield null for a mismatched args type,
            // whereas the update-time case uses a direct cast, which throws instead.
            switch (e.MsgId)
            {
                case (int)MSG_Battle2UI.SKILL_ENERGY_UPDATE:
                    _bottomPart.UpdateEnergy(e as UpdateEnergyEventArgs);
                    break;
                case (int)MSG_Battle2UI.SKILL_COOLDOWN:
                    _bottomPart.UpdateSkillCD(e as SkillCooldownArgs); 
                    break;
                case (int)MSG_Battle2UI.SKILL_READY_STATE:
                    _bottomPart.UpdateSkillState(e as SkillCastStateArgs);
                    break;
                case (int)MSG_Battle2UI.MMSG_Battle2UI_UpdateTime:
                    var args = (UpdateBattleLeftTimeArgs)e;
                    _topPart.HandleUpdateChallengeTime(args);
                    break;
                case (int)MSG_Battle2UI.MMSG_Fight_CloudChange:
                    var cArgs = e as CloudStatusArgs;
                    _bottomPart.HandleCloudStatusArgs(cArgs);
                    _topPart.HandleCloudArgs(cArgs);
                    break;
                case (int)MSG_Battle2UI.MMSG_Battle2UI_UpdatePetEnergy:
                    var petEnergyArgs = e as UpdatePetEnergyArgs;
                    // Every pet energy update is logged with its user id and progress, but only
                    // updates for the current user move the panel.
                    MMLogger.Log(string.Format("UserId为{0}的宠物能量当前为{1}",petEnergyArgs.UserId,petEnergyArgs.EnergyProgress));
                    if (petEnergyArgs.UserId == User.Me.UserId)
                    {
                        _petEnergy.SetProgress(petEnergyArgs.EnergyProgress);
                    }
                    break;
            }
        }

        public override void OnUpdate()
        {
            // Counts OnUpdate calls, not time. The 15th call after a cast-skill press opens the
            // tip once, and _isTipOn keeps later calls from opening another while the counter
            // keeps rising.
            if (_countTick)
            {
                _skillTipTick++;
                if (_skillTipTick >= 15 && !_isTipOn)
                {
                    UITipWindowData skillData = new UITipWindowData();
                    skillData.tipType = BELVOLOR.TipType.SKILLTIP;
                    skillData.isSetPos = false;
                    // Tip content comes from SkillManager by the cached button's skill id, and the
                    // tip is marked as locked.
                    SkillInfoTemplate skillTemplate = HUSingleton<SkillManager>.Instance.GetSkillInfoTemplate(_cachedSkillBtnData.SkillId);
                    SkillDetailData detailData = new SkillDetailData();
                    detailData.skillName = skillTemplate.LocalName;
                    detailData.skillIconPath = skillTemplate.SkillIconName;
                    detailData.skillLevel = skillTemplate.DisplayLevel;
                    detailData.skillIntroduction = skillTemplate.LocalDes;
                    detailData.skillCost = skillTemplate.SkillCost;
                    detailData.isLock = true;
                    skillData.skillTipData = detailData;
                    // isSetPos ends up true here, overriding the earlier false, and is set along
                    // with posDelt.
                    skillData.isSetPos = true;
                    skillData.posDelt = new Vector3(0, -2, 0);
                    DQWindowManager.Instance.OpenWindow<UITipWindow>(skillData);
                    _isTipOn = true;
                }
            }
        }

        void HandleUI2UIMessage(object sender, MMMessageEventArgs e)
        {
            switch (e.MsgId)
            {
                // A press only starts counting. The counter is not reset here, so it resumes from
                // the value the last reset left.
                case (int)MSG_UI2UI.MSG_UI2UI_CAST_SKILL_BTN_DOWN:
                    _countTick = true;
                    _cachedSkillBtnData = (e as UICastSkillBtnDown).SkillBtnData;
                    break;
                case (int)MSG_UI2UI.MSG_UI2UI_NORMAL_SKILL_BTN_DOWN:
                    // Stopping clears the counter and closes the tip if this window opened one.
                    _countTick = false;
                    _skillTipTick = 0;
                    if (_isTipOn)
                    {
                        DQWindowManager.Instance.CloseWindow<UITipWindow>();
                        _isTipOn = false;
                    }
                    break;
            }
        }
    }
}
