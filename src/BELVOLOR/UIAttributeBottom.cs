/*
 * Drives the lower half of a hero detail page: skill slots, speciality slots, level-up controls,
 * rank stars, the engraving entry and a count of User.Me.HeroLevelUpItem. SetBottomData first runs
 * init once, which resolves child objects through LoadContent and wires click handlers. It then
 * stores the hero and calls RefreshAttributeBottomUI, which redraws skills, specialities, level
 * and rank, and engraving in that order. All refresh methods and click closures read the shared
 * _uiHeroInfo, so it must be set before any refresh or click. Clicks only send requests or open
 * windows, and nothing here updates the display again until RefreshAttributeBottomUI is called.
 */
using UnityEngine;
using MMLib;
using UnityEngine.UI;
using DG.Tweening;
using MMLib.UI;
using UnityEngine.EventSystems;
using System.Linq;

namespace BELVOLOR
{
    public class UIAttributeBottom : DecorateMono
    {
        
        #region 锚点属性
        private Transform _skillPanel;
        private UISkillItem[] _skills;

        private UISpecialityItem[] _specs;
        private Transform _specialityPanel;
        private Transform[] _specialitys;

        /// <summary>
        /// Number of levels the multi-level button buys at once; it feeds both CanLevelUpMore and
        /// the batch cost lookup in RefreshRankLevelInfo.
        /// </summary>
        private int _levelUpNum = 5;

        //升级模块
        private Transform _heroLevelUpContent;
        private Text _heroLevelBlockValue;
        private Text _levelUpGoldCostValue;
        private Text _levelUpItemCostValue;
        private Image _levelUpBtn;
        private Image _leveMaxImage;
        private Image _levelUpMoreBtn;
        /// <summary>
        /// Guide pointer inside the level-up content; it is shown only under the conditions checked
        /// near the end of the normal branch of RefreshRankLevelInfo.
        /// </summary>
        GameObject _finger;


        //升星
        private Transform _rankPanel;
        /// <summary>
        /// Filled rank icons: one is shown for each rank the hero has reached.
        /// </summary>
        private Image[] _ranks;
        private Transform _rankBgPanel;
        /// <summary>
        /// Empty rank slots: one is shown for each rank the hero can reach.
        /// </summary>
        private Image[] _ranksBg;
        private NewDotHelper _rankUpBtn;
        private Image _rankUpImg;
        private Text _soulShowText;
        
        private GameObject _heroEngravingObj;
        private Image _heroEngravingIcon;
        private GameObject _heroEngraviingLockIcon;
        private Text _heroEngravingLevel;
        /// <summary>
        /// Gray material cached by GetGrayMat on first use and shared by every element that gets
        /// grayed.
        /// </summary>
        private Material _grayMat;
        private NewDotHelper _heroEngravingRedDot;
        #endregion


        /// <summary>
        /// Hero currently shown; every refresh method and click closure reads this field at run
        /// time.
        /// </summary>
        private HeroInfo _uiHeroInfo;
        /// <summary>
        /// Kept so that RefreshAttributeBottomUI can fetch the hero from User.Me again when
        /// _uiHeroInfo is null.
        /// </summary>
        private int _uiHeroInfoId;
        /// <summary>
        /// Guards init so the lookups and listener wiring run only once per instance.
        /// </summary>
        private bool _isInit;

        #region 初始化
        /// <summary>
        /// Must run before any refresh, because it fills every field the refresh methods touch. It
        /// hides all skill and rank objects until a refresh decides which ones to show. The
        /// closures capture this, not the hero, so they act on whichever hero was set most
        /// recently.
        /// </summary>
        private void init()
        {
            LoadContent();

            _skills = _skillPanel.SetComponentsInChildren<UISkillItem>();

            for (int i = 0; i < _skills.Length; i++)
            {
                _skills[i].gameObject.SetActive(false);
            }

            // The rank-up button starts hidden; RefreshRankLevelInfo shows it only when the hero
            // is at the level cap of its rank but not at max rank.
            _rankUpBtn.gameObject.SetActive(false);
            _ranks = _rankPanel.GetComponentsInChildren<Image>();
            for (int i = 0; i < _ranks.Length; i++)
            {
                _ranks[i].gameObject.SetActive(false);
            }

            _ranksBg = _rankBgPanel.GetComponentsInChildren<Image>();
            for (int i = 0; i < _ranksBg.Length; i++)
            {
                _ranksBg[i].gameObject.SetActive(false);
            }

            _specs = _specialityPanel.SetComponentsInChildren<UISpecialityItem>();

            //默认初始化的时候就显示，不隐藏了
            for (int i = 0; i < _specs.Length; i++)
                _specs[i].gameObject.SetActive(true);


            // Single level-up: if gold or the item with id 1 falls short, it does nothing and
            // shows no message. Otherwise it drops a level that is invalid for the current rank,
            // blocks resonance heroes with a message, and requests the level-up with mode 0.
            UIEventListener.Get(_levelUpBtn.gameObject).OnClick = (a, b) =>
            {
                var heroLevelUpInfo = HUSingleton<HeroManager>.Instance.GetHeroLevelUpInfo(_uiHeroInfo.UserData.Level);
                if (User.Me.IsGoldEnough(heroLevelUpInfo.GoldCost) && User.Me.IsItemEnough(1, heroLevelUpInfo.ItemCostNum))
                {
                    // Level + 1 must be valid for the current rank. If it is not, the hero needs a
                    // rank-up instead, so the request is logged as an error and not sent.
                    if (!HUSingleton<ActorConfigDataManager>.Instance.IsValidLevelAndRank(_uiHeroInfo.UserData.Level + 1,
                        _uiHeroInfo.UserData.Rank))
                    {
                        MMLogger.LogError("异常的升级请求，此时应该已经需要升阶了");
                        return;
                    }

                    if (_uiHeroInfo.UserData.IsResonance)
                    {
                        UIUtil.ShowShortMessage(MMLib.LocalizationHelper.FormatString("Local_CS_ZYY_240"));
                        return;
                    }

                    CS2GSHandler.ReqHeroLevelUp(_uiHeroInfo.UserData.UserHeroId, 0);
                }
            };

            // Press and release go through the message system. Press casts an event that carries
            // the hero, and release casts the same close message that RefreshRankLevelInfo sends.
            UIEventListener.Get(_levelUpBtn.gameObject).OnDown = (a, b) =>
            {
                UIHeroLevelUpBtnDownEvent evt = new UIHeroLevelUpBtnDownEvent();
                evt.heroData = _uiHeroInfo;
                HUSingleton<MMMessageSystem>.Instance.CastEvent(this, evt);
            };

            UIEventListener.Get(_levelUpBtn.gameObject).OnUp = (a, b) =>
            {
                HUSingleton<MMMessageSystem>.Instance.CastEvent(MESSAGE_TYPE_UI2UI.ATTRIBUTEDETAIL_LEVELUP_CLOSE, "UI2UI");
            };

            UIEventListener.Get(_rankUpBtn.gameObject).OnClick = (a, b) => 
            {
                UIHeroRankUpWindowData wData = new UIHeroRankUpWindowData();
                wData.PageHeroData = _uiHeroInfo;
                DQWindowManager.Instance.OpenWindow<UIHeroRankUpWindow>(wData);
            };
            // The click is refused with a message while the hero level is below the configured
            // unlock level, which matches the lock that RefreshHeroEngravingUI shows.
            UIEventListener.Get(_heroEngravingIcon.gameObject).OnClick = (a, b) =>
            {
                if (_uiHeroInfo.UserData.Level < GameConfig.SpeModuleUnlockConfigs.HeroEngravingLevel) {
                    UIUtil.ShowShortMessage(LocalizationHelper.FormatString("Local_CS_ZYY_72", GameConfig.SpeModuleUnlockConfigs.HeroEngravingLevel));
                    return;
                }
                var data = new UIHeroEngravingLevelUpPopupData();
                data.heroEngravingData = _uiHeroInfo.UserData.HeroEngravingInfo;
                data.heroUserId = _uiHeroInfo.UserHeroId;
                DQWindowManager.Instance.OpenWindow<UIHeroEngravingLevelUpPopup>(data);
            };
            // Unlike the single button, this handler checks no costs; the button is visible only
            // when CanLevelUpMore(_levelUpNum) passed at the last refresh. It still blocks
            // resonance heroes and sends mode 1.
            UIEventListener.Get(_levelUpMoreBtn.gameObject).OnClick = (a, b) =>
            {
                if (_uiHeroInfo.UserData.IsResonance)
                {
                    UIUtil.ShowShortMessage(LocalizationHelper.FormatString("Local_CS_ZYY_240"));
                    return;
                }
                CS2GSHandler.ReqHeroLevelUp(_uiHeroInfo.UserData.UserHeroId, 1);
            };

            _isInit = true;
        }
        #endregion

        #region 元素下载
        /// <summary>
        /// Every child is found by a fixed path relative to this object, so the paths must match
        /// the prefab hierarchy. The level text, cost texts and both level-up buttons live under
        /// _heroLevelUpContent, so hiding that object hides them all together.
        /// </summary>
        protected void LoadContent()
        {
            _skillPanel = transform.FindComponent<Transform>("skillBlock/skillPanel");
            _specialityPanel = transform.FindComponent<Transform>("specialityBlock/specialityPanel");

            _heroLevelUpContent = transform.FindComponent<Transform>("heroLevelBlock/levelUpContent");
            _heroLevelBlockValue = _heroLevelUpContent.FindComponent<Text>("heroLevelBlockValue");
            _levelUpGoldCostValue = _heroLevelUpContent.FindComponent<Text>("levelUpCostPanel/coinCost/coinCostValue");
            _levelUpItemCostValue = _heroLevelUpContent.FindComponent<Text>("levelUpCostPanel/soulCost/soulCostValue");
            _levelUpBtn = _heroLevelUpContent.FindComponent<Image>("levelUpButton");
            _leveMaxImage = transform.FindComponent<Image>("heroLevelBlock/topLevelTip");
            _levelUpMoreBtn = _heroLevelUpContent.FindComponent<Image>("levelUpMoreButton");
            
            _rankPanel = transform.FindComponent<Transform>("rankUpBlock/orderGoods");
            // _rankUpBtn and _rankUpImg come from the same object: one carries the red dot and the
            // other takes the gray material.
            _rankUpBtn = transform.SetComponent<NewDotHelper>("rankUpBlock/rankUpButton");
            _soulShowText = transform.FindComponent<Text>("soulShow/Iconpanel/soulValue");
            _rankBgPanel = transform.FindComponent<Transform>("rankUpBlock/bg");
            _rankUpImg = transform.FindComponent<Image>("rankUpBlock/rankUpButton");
            
            _heroEngravingObj = transform.FindComponent<Transform>("skillBlock/heroEngraving").gameObject;
            _heroEngravingIcon = transform.FindComponent<Image>("skillBlock/heroEngraving/heroEngravingIcon");
            _heroEngraviingLockIcon = transform.FindComponent<Transform>("skillBlock/heroEngraving/lockIcon").gameObject;
            _heroEngravingLevel = transform.FindComponent<Text>("skillBlock/heroEngraving/level");
            // The engraving red dot sits on the engraving root, not on its icon.
            _heroEngravingRedDot = transform.SetComponent<NewDotHelper>("skillBlock/heroEngraving");
            _finger = transform.FindComponent<Transform>("heroLevelBlock/levelUpContent/finger").gameObject;
        }
        #endregion

        /// <summary>
        /// Initializes on the first call, then replaces the shown hero and redraws the whole block.
        /// </summary>
        public void SetBottomData(HeroInfo heroInfo)
        {
            if (_isInit == false)
                init();

            _uiHeroInfo = heroInfo;

            //目前的需求是这个块不会有这个详情变化和关闭的，所以这个ID应该不会变化
            _uiHeroInfoId = heroInfo.UserData.UserHeroId;

            RefreshAttributeBottomUI();
        }

        #region 技能和天赋
        /// <summary>
        /// Takes the template skill group for the hero's SkillGroupId and swaps in the hero's own
        /// skill entries. It then fills the UI slots in order and hides any slot past the group's
        /// count.
        /// </summary>
        private void RefreshSkillInfo()
        {
            var skillInfos = HUSingleton<SkillManager>.Instance.GetSkillInfoTemplateGroup(_uiHeroInfo.HeroTemplate.SkillGroupId);
            
            //替换bas
            for (int j = 0; j < _uiHeroInfo.MySkillArray.Length; j++)
            {
                // A hero skill replaces the group entry whose SkillId has the same last decimal
                // digit. For example, 1012 and 2002 both end in 2 and match. A hero skill with no
                // matching entry is left out.
                var tempSkill = skillInfos.FindInternal(s => s.SkillInfo.SkillId % 10 == _uiHeroInfo.MySkillArray[j].SkillId % 10);
                if (tempSkill != null) tempSkill.SkillInfo = _uiHeroInfo.MySkillArray[j];
            }

            for (int i = 0; i < _skills.Length; i++)
            {
                if (i < skillInfos.Count)
                {
                    _skills[i].gameObject.SetActive(true);
                    SkillInfoTemplate skillInfo = skillInfos[i].SkillInfo;
                    SkillDetailData skillDetail = new SkillDetailData();
                    skillDetail.skillIconPath = skillInfo.SkillIconName;
                    skillDetail.skillLevel = skillInfo.DisplayLevel;
                    skillDetail.skillName = skillInfo.LocalName;
                    skillDetail.skillIntroduction = skillInfo.LocalDes;
                    skillDetail.skillCost = skillInfo.SkillCost;
                    // A skill is locked while its UnlockRank is above the hero's rank. For
                    // example, with UnlockRank 3 and rank 2 the slot is locked and shows 3. An
                    // unlocked slot shows the value GetNextSkillUpLevel gives for the current rank
                    // and skill.
                    skillDetail.isLock = skillInfos[i].UnlockRank > _uiHeroInfo.UserData.Rank;
                    if (skillDetail.isLock)
                    {
                        skillDetail.skillUnlockLevel = skillInfos[i].UnlockRank;
                    }
                    else
                    {
                        skillDetail.skillUnlockLevel = HUSingleton<SkillManager>.Instance.GetSkillGroupInfo(_uiHeroInfo.HeroTemplate.SkillGroupId).GetNextSkillUpLevel(_uiHeroInfo.UserData.Rank, skillInfo.SkillId);
                    }
                    _skills[i].RefreshSkillUI(skillDetail, !skillDetail.isLock);
                }
                else
                {
                    _skills[i].gameObject.SetActive(false);
                }
            }
        }

        /// <summary>
        /// Clears every slot with null first, then fills slots from index 0 with the hero's
        /// specialities, so any slot past the hero's count stays cleared.
        /// </summary>
        private void RefreshSpecialityInfo()
        {
            for (int i = 0; i < _specs.Length; i++)
            {
                _specs[i].RefreshSpecUI(null);
            }

            for (int i = 0; i < _uiHeroInfo.MySpecialityArrary.Length; i++)
            {
                _specs[i].RefreshSpecUI(_uiHeroInfo.MySpecialityArrary[i]);
            }
        }
        #endregion

        #region 升星和升级
        /// <summary>
        /// Picks one of three states by comparing level and rank against their caps: fully maxed,
        /// at the level cap of the current rank, or levelling normally. Max rank comes from the
        /// star-up cost for the template's star count. Max level comes from the rank-up info for
        /// the current rank and rarity.
        /// </summary>
        private void RefreshRankLevelInfo()
        {
            //刷新升级
            var curLevel = _uiHeroInfo.UserData.Level;
            var curRankLevel = _uiHeroInfo.UserData.Rank;

            //最大等级的显示
            var heroRankUpCost = HUSingleton<HeroManager>.Instance.GetStarUpCostInfo(_uiHeroInfo.HeroTemplate.Star);
            var heroRankUpInfo = HUSingleton<HeroManager>.Instance.GetRankUpInfo(curRankLevel, (int)_uiHeroInfo.HeroTemplate.Rarity);
            var maxRank = heroRankUpCost.MaxRank;
            var maxLevel = heroRankUpInfo.MaxLevel;

            //完全满级的阶数
            if (curRankLevel >= maxRank && curLevel >= maxLevel)
            {
                HUSingleton<MMMessageSystem>.Instance.CastEvent(MESSAGE_TYPE_UI2UI.ATTRIBUTEDETAIL_LEVELUP_CLOSE, "UI2UI");
                _leveMaxImage.gameObject.SetActive(true);
                _rankUpBtn.gameObject.SetActive(false);
                _heroLevelUpContent.gameObject.SetActive(false);
            }//当前等级达到突破等级
            else if (curLevel == maxLevel)
            {
                HUSingleton<MMMessageSystem>.Instance.CastEvent(MESSAGE_TYPE_UI2UI.ATTRIBUTEDETAIL_LEVELUP_CLOSE, "UI2UI");

                _rankUpBtn.gameObject.SetActive(true);
                _leveMaxImage.gameObject.SetActive(true);
                // The red dot shows when gold and the rank-up item both cover this rank's costs.
                _rankUpBtn.SetNewDot(User.Me.Gold >= heroRankUpInfo.GoldCost && User.Me.GetItemNum(heroRankUpInfo.ItemCostId) >= heroRankUpInfo.ItemCostNum);

                _heroLevelUpContent.gameObject.SetActive(false);
            }
            //正常的阶数显示
            else
            {
                // Only one of the single and multi buttons is visible at a time. The cost texts
                // follow whichever is shown: the batch cost for _levelUpNum levels, or the cost of
                // one level.
                var isCanUpMore = CanLevelUpMore(_levelUpNum);
                _rankUpBtn.gameObject.SetActive(false);
                _leveMaxImage.gameObject.SetActive(false);
                _heroLevelUpContent.gameObject.SetActive(true);
                _levelUpBtn.gameObject.SetActive(!isCanUpMore);
                _levelUpMoreBtn.gameObject.SetActive(isCanUpMore);

                //升级消耗
                _heroLevelBlockValue.text = $"{curLevel}/{maxLevel}";

                if (isCanUpMore)
                {
                    HUSingleton<MMMessageSystem>.Instance.CastEvent(MESSAGE_TYPE_UI2UI.ATTRIBUTEDETAIL_LEVELUP_CLOSE, "UI2UI");
                    var levelUpMoreInfo = HUSingleton<HeroManager>.Instance.GetHeroLevelUpInfoByUpNum(curLevel, _levelUpNum);
                    _levelUpGoldCostValue.text = UIUtil.GetLargeNumDisplay(levelUpMoreInfo.GoldCost);
                    _levelUpItemCostValue.text = UIUtil.GetLargeNumDisplay(levelUpMoreInfo.ItemCostNum);
                }
                else
                {
                    var heroLevelUpCost = HUSingleton<HeroManager>.Instance.GetHeroLevelUpInfo(curLevel);
                    _levelUpGoldCostValue.text = UIUtil.GetLargeNumDisplay(heroLevelUpCost.GoldCost);
                    _levelUpItemCostValue.text = UIUtil.GetLargeNumDisplay(heroLevelUpCost.ItemCostNum);
                }

                // The pointer shows only below level 20, when the hero is in the attack team and
                // CanLevelUpMore(1) passes. That check also requires the multi-level hero limit
                // and the user level requirement to be met.
                if (curLevel < 20 && CanLevelUpMore(1) && _uiHeroInfo.CheckIsInTeam(TeamPosType.ATTACK))
                {
                    _finger.SetActive(true);
                }
                else
                {
                    _finger.SetActive(false);
                }
                
            }
            
            // For a resonance hero, each visible button gets the gray material and stops receiving
            // raycasts, so clicks never reach its listener. Hidden buttons keep their previous
            // settings.
            if (_rankUpImg.gameObject.activeSelf)
            {
                _rankUpImg.material = _uiHeroInfo.UserData.IsResonance ? GetGrayMat() : null;
                _rankUpImg.raycastTarget = _uiHeroInfo.UserData.IsResonance == false;
            }
            if (_levelUpBtn.gameObject.activeSelf)
            {
                _levelUpBtn.material = _uiHeroInfo.UserData.IsResonance ? GetGrayMat() : null;
                _levelUpBtn.raycastTarget = _uiHeroInfo.UserData.IsResonance == false;
            }
            if (_levelUpMoreBtn.gameObject.activeSelf)
            {
                _levelUpMoreBtn.material = _uiHeroInfo.UserData.IsResonance ? GetGrayMat() : null;
                _levelUpMoreBtn.raycastTarget = _uiHeroInfo.UserData.IsResonance == false;
            }

            //刷新升星

            //背景阶数的处理
            for (int i = 0; i < _ranksBg.Length; i++)
            {
                _ranksBg[i].gameObject.SetActive(i < maxRank);
            }

            for (int i = 0; i < _ranks.Length; i++)
            {
                _ranks[i].gameObject.SetActive(i < curRankLevel);
            }
        }
        #endregion

        #region 刷新
        /// <summary>
        /// When _uiHeroInfo is null, this refetches the hero by the stored id and returns without
        /// drawing if none is found. After the three refreshes it handles the engraving entry, then
        /// the item count text.
        /// </summary>
        public void RefreshAttributeBottomUI()
        {
            if(_uiHeroInfo == null)
            {
                _uiHeroInfo = User.Me.GetHeroById(_uiHeroInfoId);
                if (_uiHeroInfo == null)
                {
                    return;
                }
            }
            
            RefreshSkillInfo();
            RefreshSpecialityInfo();
            RefreshRankLevelInfo();
            
            // Engraving shows when it is enabled. With the SSR-only switch on, the hero also needs
            // GOLDEN rarity. A hidden entry skips RefreshHeroEngravingUI.
            var isHeroEngravingOpen = GameConfig.VersionConfig.Enable_HeroEngraving;
            //只有SSR开放
            if (GameConfig.VersionConfig.SSR_HeroEngraving_ONLY)
                isHeroEngravingOpen = GameConfig.VersionConfig.Enable_HeroEngraving && _uiHeroInfo.HeroTemplate.Rarity == ERarity.GOLDEN;

            _heroEngravingObj.SetActive(isHeroEngravingOpen);
            if (isHeroEngravingOpen == true)
            {
                RefreshHeroEngravingUI();
            }

            _soulShowText.text = UIUtil.GetLargeNumDisplay(User.Me.HeroLevelUpItem);

        }

        /// <summary>
        /// Below the configured hero level the entry is locked: lock icon on, level text off and
        /// the icon grayed. When unlocked, missing engraving data is created through
        /// ReloadHeroEngravingData(0) before its level is read.
        /// </summary>
        private void RefreshHeroEngravingUI()
        {
            var isLock = _uiHeroInfo.UserData.Level < GameConfig.SpeModuleUnlockConfigs.HeroEngravingLevel;
            _heroEngraviingLockIcon.SetActive(isLock);
            _heroEngravingLevel.gameObject.SetActive(isLock == false);
            // Clearing the dot first leaves it off whenever the entry is locked or the cost check
            // fails.
            _heroEngravingRedDot.SetNewDot(false);
            if (isLock)
            {
                _heroEngravingIcon.material = GetGrayMat();
            }
            else
            {
                _heroEngravingIcon.material = null;
                if (_uiHeroInfo.UserData.HeroEngravingInfo == null) _uiHeroInfo.ReloadHeroEngravingData(0);
                var costInfo = HUSingleton<EquipManager>.Instance.GetHeroEngravingCostByLevel(_uiHeroInfo.UserData.HeroEngravingInfo.Level);
                // The dot turns on only when gold and the item with id 38 both cover the cost of
                // the current engraving level.
                if (User.Me.Gold >= costInfo.LvlupGold && User.Me.GetItemNum(38) >= costInfo.LvlupItem) _heroEngravingRedDot.SetNewDot(true);
                _heroEngravingLevel.text = _uiHeroInfo.UserData.HeroEngravingInfo.Level.ToString();
            }
        }

        //UI class
        public void ShowRankUpSuccessPage()
        {
            var data = new HeroRankUpSuccessPopupData();
            data.curHeroInfo = _uiHeroInfo;
            DQWindowManager.Instance.OpenWindow<HeroRankUpSuccessPopupUI>(data);
        }
        #endregion

        /// <summary>
        /// Loads the gray material on the first request and returns the cached instance afterwards.
        /// </summary>
        private Material GetGrayMat()
        {
            if (_grayMat == null) _grayMat = MMSingleton<ResourceManager>.Instance.Load<Material>("Assets/Contents/Mat/MatGrayImage.mat",
                EUnloadResType.Object_GO, 300);
            return _grayMat;
        }

        /// <summary>
        /// Returns true only when every condition holds: the hero level is below
        /// HeroLevelMoreLevel, the user level meets its limit, level + levelUpNum is valid for the
        /// rank, and gold and the cost item cover the combined cost. For example, a level 12 hero
        /// with levelUpNum 5 needs level 17 to be valid and must afford
        /// GetHeroLevelUpInfoByUpNum(12, 5).
        /// </summary>
        private bool CanLevelUpMore(int levelUpNum)
        {
            if (_uiHeroInfo.UserData.Level >= GameConfig.SpeModuleUnlockConfigs.HeroLevelMoreLevel || User.Me.Level < GameConfig.SpeModuleUnlockConfigs.HeroLevelMoreUserLevelLimit) return false;
            if (!HUSingleton<ActorConfigDataManager>.Instance.IsValidLevelAndRank(_uiHeroInfo.UserData.Level + levelUpNum,
                                _uiHeroInfo.UserData.Rank))
            {
                return false;
            }
            var heroLevelUpInfo = HUSingleton<HeroManager>.Instance.GetHeroLevelUpInfoByUpNum(_uiHeroInfo.UserData.Level, levelUpNum);
            if (User.Me.Gold < heroLevelUpInfo.GoldCost) return false;
            if (User.Me.GetItemNum(heroLevelUpInfo.ItemCostId) < heroLevelUpInfo.ItemCostNum) return false;

            return true;
        }
    }
}
