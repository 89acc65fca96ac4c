/*
 * Runs the hero detail screen: a scrolling hero list, the chosen hero's model and headline stats,
 * and four bottom pages (attributes, equipment, star raising, artifact) switched by top tabs, plus
 * the tip message types the child panels send back. Open builds or receives a
 * UIHeroDetailWindowData, and its DetailHeroInfo is the shared state that every refresh method
 * reads. Clicks in the list and tip requests arrive on the "UI2UI" channel, while game results
 * such as level ups, equipment changes and star ups arrive on "Logic2UI" and trigger only the
 * refreshes each result needs. Holding the level-up button is turned into repeated level-up
 * requests by OnUpdate.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using MMLib;
using MMLib.UI;

namespace BELVOLOR
{
    #region  Event Args



    /// <summary>
    /// Base for every tip request in this file; it is sent on "UI2UI", the same channel
    /// UIHeroDetailWindow listens on, and TipType is what HandleUITip switches on before
    /// downcasting to the matching subclass.
    /// </summary>
    public class HeroDetailTipEventArgs : MMMessageEventArgs
    {
        /// <summary>
        /// Must agree with the concrete subclass, because HandleUITip casts with "as" based on this
        /// value alone.
        /// </summary>
        public HeroDetailTipEnum TipType;
     
        public HeroDetailTipEventArgs(int msgId, HeroDetailTipEnum type) :base(msgId, "UI2UI")
        {
            TipType = type;
        }
    }

    /// <summary>
    /// Equipment tip request; HandleUITip forwards only EquipData and the current hero to the
    /// equipment popup, so PositionOffset is carried but not read there.
    /// </summary>
    public class HeroDetailEquipTipEventArgs : HeroDetailTipEventArgs
    {
        public EquipInfo EquipData;
        public Vector3 PositionOffset;
        /// <summary>
        /// Every subclass passes UIEventType.Tip as the message id, which is the case in
        /// HandleUI2UIMessage that routes to HandleUITip.
        /// </summary>
        public HeroDetailEquipTipEventArgs(EquipInfo equipInfo, Vector3 posOffset) : base((int)UIEventType.Tip, HeroDetailTipEnum.EquipDetail)
        {
            EquipData = equipInfo;
            PositionOffset = posOffset;
        }
    }

    public class HeroDetailAttackTypeTipEventArgs : HeroDetailTipEventArgs
    {
        public AtkType attackData;
        public Vector3 PositionOffset;
        /// <summary>
        /// PositionOffset becomes the tip window's btnPos, so it should be the position of the
        /// button that was pressed.
        /// </summary>
        public HeroDetailAttackTypeTipEventArgs(AtkType heroAttackTypeData, Vector3 posOffset) : base((int)UIEventType.Tip, HeroDetailTipEnum.HeroAttackTypeTip)
        {
            attackData = heroAttackTypeData;
            PositionOffset = posOffset;
        }
    }

    public class HeroDetailMajorTipEventArgs : HeroDetailTipEventArgs
    {
        public HeroMajorType majorType;
        public Vector3 PositionOffset;
        /// <summary>
        /// The major tip uses the same fixed offset from btnPos as the attack type and country
        /// tips.
        /// </summary>
        public HeroDetailMajorTipEventArgs(HeroMajorType majorData, Vector3 posOffset) : base((int)UIEventType.Tip, HeroDetailTipEnum.HeroMajorTip)
        {
            majorType = majorData;
            PositionOffset = posOffset;
        }
    }

    public class HeroDetailCountryTipEventArgs : HeroDetailTipEventArgs
    {
        public HeroCountryType CountryTypeData;
        public Vector3 PositionOffset;
        /// <summary>
        /// The country tip is shown through the same UITipWindow as the attack type and major tips,
        /// told apart only by tipType.
        /// </summary>
        public HeroDetailCountryTipEventArgs(HeroCountryType countryTypeData, Vector3 posOffset) : base((int)UIEventType.Tip, HeroDetailTipEnum.HeroCountryTip)
        {
            CountryTypeData = countryTypeData;
            PositionOffset = posOffset;
        }
    }

    public class HeroskillTipEventArgs : HeroDetailTipEventArgs
    {
        public Vector3 PositionOffset;
        /// <summary>
        /// The constructor replaces this initial instance with the passed one, so the field holds
        /// whatever the caller supplies.
        /// </summary>
        public SkillDetailData skillTipData = new SkillDetailData();
        public HeroskillTipEventArgs(SkillDetailData skillData, Vector3 posOffset) : base((int)UIEventType.Tip, HeroDetailTipEnum.SkillTip)
        {
            skillTipData = skillData;
            PositionOffset = posOffset;
        }
    }
    #endregion
    /// <summary>
    /// Window class for the hero detail screen; LoadContent caches the child objects, Init wires
    /// buttons, Open fills everything from the window data, and the two message handlers keep the
    /// view in step with later changes.
    /// </summary>
    [UIWindow("HeroDetailWindow/HeroDetailWindow", UIWindowType.Normal, -900, false)]
    public class UIHeroDetailWindow : UIBaseWindow
    {
        /// <summary>
        /// UIHeroDetailData.PageId values: 1 opens the attributes page (levels), 2 the equipment.
        /// </summary>
        public enum PageType
        {
            /// <summary>
            /// Open compares PageId with the literal 1 to pick the attributes tab, and with 2 to
            /// pick the equipment tab.
            /// </summary>
            练度 = 1,
        }

        #region  UI组件
        private Transform _topBtnPanel;                         //上面按钮的面板
        private GameObject _topAttriBtn;                        //属性按钮
        private GameObject _topEquipBtn;                        //装备按钮
        private GameObject _topStarBtn;                         //升星按钮
        private GameObject _topArtifactBtn;                     //神遗按钮
        private GameObject _artifactLock;                       //神遗锁

        private Transform _bottomPanel;                         //下面界面的面板
        private UIAttributeBottom _bottomAttri;                 //属性界面
        private UIEquipBottom _bottomEquip;                     //装备界面
        private UIRaisingStarBottom _bottomStar;                //升星界面
        private UIArtifactBottom _bottomArtifact;               //神遗界面

        private LoopHorizontalScrollRect _heroListScroll;       //英雄选择滑动列表
        private Transform _TipsPanel;                           //属性Tips的面板
        private UIAttributesDetail _attributeDetail;            //属性Tips界面
        private UIRaisingStarDetail _raisingStarDetail;         //升星Tips界面
        private UIHeroAttributes _heroAttriBasic;               //顶部属性信息
        private UIHeroModelPanel _heroModelPanel;               //英雄模型界面
        private GameObject _backBtn;                            //返回按钮
        private ParticlePlayer _levelUpEffect;                         //升级按钮特效
        #endregion
        private UIHeroDetailWindowData _uiData;
        /// <summary>
        /// Bottom page object currently active; SelectPage derives it from _topSeleted, and
        /// RefreshBottomInfo compares against it to decide which page to reload.
        /// </summary>
        private GameObject _bottomSeleted;       //被选中的大按钮
        /// <summary>
        /// Top tab currently highlighted; it stays unchanged when a tab click is refused, which
        /// keeps the previous page in effect.
        /// </summary>
        private GameObject _topSeleted;        //被选中的小按钮
        /// <summary>
        /// One entry per hero in _uiData.MyAllHero, in the same order, so list indexes and hero
        /// indexes match; RefreshIconSelected edits the IsSelect flags in place.
        /// </summary>
        private HeroIconLoopItemData[] loopData;//英雄选择滑动列表数据
        /// <summary>
        /// Counts OnUpdate calls while the level-up button is held; a request is attempted every
        /// 15th call and the count is reset both then and on button release.
        /// </summary>
        private int holdLevelUpTick;
        private bool isLevelUpHold;
        /// <summary>
        /// Hero taken from the button-down message; OnUpdate levels this hero rather than
        /// re-reading DetailHeroInfo.
        /// </summary>
        private HeroInfo _cachedHeroInfo;


        #region 框架生命周期
        protected override void LoadContent()
        {
            // All later lookups depend on these paths matching the prefab's hierarchy; Init and
            // the refresh methods use the cached references without further lookups.
            _topBtnPanel = UIUtil.FindComponent<Transform>(transform, "content/topPanel");
            _topAttriBtn = UIUtil.FindComponent<Transform>(_topBtnPanel, "attributeButton").gameObject;
            _topEquipBtn = UIUtil.FindComponent<Transform>(_topBtnPanel, "equipmentButton").gameObject;
            _topStarBtn = UIUtil.FindComponent<Transform>(_topBtnPanel, "risingStarButton").gameObject;
            _topArtifactBtn = UIUtil.FindComponent<Transform>(_topBtnPanel, "artifactButton").gameObject;
            _artifactLock = UIUtil.FindComponent<Transform>(_topBtnPanel, "artifactButton/lockBg").gameObject;

            _bottomPanel = UIUtil.FindComponent<Transform>(transform, "content/contentPanel/BottomHalf");
            _bottomAttri = UIUtil.SetComponent<UIAttributeBottom>(_bottomPanel, "attributeBottom");
            _bottomEquip = UIUtil.SetComponent<UIEquipBottom>(_bottomPanel, "equipBottom");
            _bottomStar = UIUtil.SetComponent<UIRaisingStarBottom>(_bottomPanel, "raisingStarBottom");
            _bottomArtifact = UIUtil.SetComponent<UIArtifactBottom>(_bottomPanel, "artifactBottom");

            _TipsPanel = UIUtil.FindComponent<Transform>(transform, "content/Tips");
            _attributeDetail = UIUtil.SetComponent<UIAttributesDetail>(_TipsPanel, "attributesDetail");
            _raisingStarDetail = UIUtil.SetComponent<UIRaisingStarDetail>(_TipsPanel, "raisingStarDetail");

            _heroListScroll = UIUtil.FindComponent<LoopHorizontalScrollRect>(transform, "content/contentPanel/HeroList/HeroScroll");

            _heroAttriBasic = UIUtil.SetComponent<UIHeroAttributes>(transform, "content/contentPanel/TopHalf/heroAttributes");
            _heroModelPanel = UIUtil.SetComponent<UIHeroModelPanel>(transform, "content/contentPanel/TopHalf/heroModelPanel");
            // The level-up effect lives under the model panel, so _heroModelPanel has to be
            // resolved before this lookup.
            _levelUpEffect = UIUtil.FindComponent<ParticlePlayer>(_heroModelPanel.transform, "UI_ShengJi");

            _backBtn = UIUtil.FindComponent<Transform>(transform, "content/returnButton").gameObject;
        }

        protected override void Init()
        {
            base.Init();

            // All four tabs share one handler, which works out the page to show by comparing the
            // sender with the cached tab objects.
            UIEventListener.Get(_topAttriBtn).OnClick = SelectPage;
            UIEventListener.Get(_topEquipBtn).OnClick = SelectPage;
            UIEventListener.Get(_topStarBtn).OnClick = SelectPage;
            UIEventListener.Get(_topArtifactBtn).OnClick = SelectPage;
            UIEventListener.Get(_backBtn).OnClick = (a,b)=> {
                // When the window was opened from the task flow, back returns to the task popup;
                // from any other source it opens the hero select window.
                if (_uiData.source == SourcePageEnum.任务)
                {
                    TaskDataHelper.ReturnToTaskPopup();
                }
                else
                {
                    DQWindowManager.Instance.OpenWindow<UIHeroSelectWindow>(null);
                }
            };
            // All pages start hidden, so none shows until SelectPage activates one.
            _bottomAttri.gameObject.SetActive(false);   //先隐藏其他界面
            _bottomEquip.gameObject.SetActive(false);
            _bottomStar.gameObject.SetActive(false);
            _bottomArtifact.gameObject.SetActive(false);
        }

        protected override void InitEventListener()
        {
            // Each channel gets its own handler; RemoveEventListener removes the same method
            // groups, which equal the delegates added here, so the two methods must stay in step.
            MMMessageSystem.Instance.AddListener(HandleUI2UIMessage, "UI2UI");
            MMMessageSystem.Instance.AddListener(HandleLogic2UIMessage, "Logic2UI");
        }

        protected override void RemoveEventListener()
        {
            MMMessageSystem.Instance.RemoveListener(HandleUI2UIMessage, "UI2UI");
            MMMessageSystem.Instance.RemoveListener(HandleLogic2UIMessage, "Logic2UI");
        }

        public override void Open(UIBaseData baseData)
        {
            base.Open(baseData);
            // Without window data the screen shows all of the user's heroes in reverse comparer
            // order and selects the first one, which assumes at least one hero is owned.
            if(baseData == null)
            {
                _uiData = new UIHeroDetailWindowData();
                _uiData.MyAllHero = User.Me.GetHeroes();
                _uiData.MyAllHero.Sort(HeroResolveValueComparer.SharedReverseComparer);
                _uiData.DetailHeroInfo = _uiData.MyAllHero[0];
            }
            else
            {
                // Window data of another type gives null here, and the refreshes below read
                // _uiData straight away.
                _uiData = baseData as UIHeroDetailWindowData;
            }
            // The refresh order matters less than that all of them run after _uiData is set, since
            // each reads DetailHeroInfo.
            SetDetailTip();                 //Tip窗口的显示设置
            RefreshHeroScroll();            //刷新英雄列表
            RefreshModel();                 //刷新英雄模型
            RefreshUpAttri();               //刷新英雄战斗力等信息

            // Any PageId other than 1 or 2 selects no tab here, so the pages and the highlight
            // keep their current state.
            if (_uiData.PageId == 1)
            {
                SelectPage(_topAttriBtn, null);
            }
            else if (_uiData.PageId == 2)
            {
                SelectPage(_topEquipBtn, null);
            }
            // The tutorial event is cast only after the opening animation completes, and only when
            // the data asks for it.
            gameObject.GetComponent<UITweenAnimationController>().PlayTweenAnimation(1,false,()=> {
                if (_uiData.SendTutoEvent)
                {
                    HUSingleton<MMMessageSystem>.Instance.CastEvent(0, "Tutorial");
                }
            });
        }

        private void SetDetailTip()
        {
            _attributeDetail.gameObject.SetActive(false);
            _raisingStarDetail.gameObject.SetActive(false);
        }

        private void RefreshHeroScroll()
        {
            // Index of the selected hero in the list, later used to scroll it into view; it stays
            // 0 when DetailHeroInfo is not found, and with repeated matches the last one wins.
            int count = 0;
            loopData = new HeroIconLoopItemData[_uiData.MyAllHero.Count];
            for (int i = 0; i < loopData.Length; i++)
            {
                // Heroes are matched with ==, so the selected one is the entry that compares equal
                // to DetailHeroInfo.
                loopData[i] = new HeroIconLoopItemData(_uiData.MyAllHero[i], _uiData.MyAllHero[i] == _uiData.DetailHeroInfo);
                if(_uiData.MyAllHero[i]== _uiData.DetailHeroInfo)
                {
                    count = i;
                }
            }
            _heroListScroll.PrepareData(loopData);
            _heroListScroll.SetDataHandler(DataHandler);
            // Refills the cells starting from the selected hero's index, so it is visible after
            // the list is rebuilt.
            _heroListScroll.RefillCells(count);
        }

        private void DataHandler(Transform trans, LoopScrollBaseData[] data, int index)
        {
            // One shared item controller serves every cell, so it is pointed at this cell's
            // transform first, then given the button events and finally the data; changing the
            // order would bind events or data to the previous cell.
            UIHeroDetailIconItem.Instance.ReloadContent(trans);
            UIHeroDetailIconItem.Instance.InitButtonEvents(data, index);
            UIHeroDetailIconItem.Instance.Refresh(data[index]);
        }
        private void RefreshHeroIconInfo()
        {
            _heroListScroll.RefreshCells();
        }

        private void RefreshHeroIconOnStarUp()
        {
            _heroListScroll.RefreshCells();
        }

        /// <summary>
        /// Changing hero reloads the model, the headline stats, the open bottom page and the
        /// artifact lock, but not the list highlight; the IconJumpIn handler sets that first.
        /// </summary>
        private void SelectHero(HeroInfo hero)
        {
            _uiData.DetailHeroInfo = hero;
            RefreshModel();
            RefreshUpAttri();
            RefreshBottomInfo();
            RefreshLockUI();
        }

        private void RefreshModel()
        {
            // The voice path is a format string whose {0} becomes the current language's enum
            // name, so each language can point at its own clip.
            HUSingleton<AudioManager>.Instance.PlayVoice(string.Format(_uiData.DetailHeroInfo.BaseConfig.VoicePath, LocalizationHelper.Instance.CurLanguage.ToString()));
            _heroModelPanel.RefreshUI(_uiData.DetailHeroInfo);
        }

        private void RefreshUpAttri()
        {
            _heroAttriBasic.RefreshUI(_uiData.DetailHeroInfo);
        }

        private void RefreshBottomInfo()
        {
            // If the artifact page is open and the new hero is below the unlock level, the screen
            // switches to the star page and shows the unlock level; SelectPage then refreshes that
            // page itself, and the chain below refreshes the page that ends up selected.
            if(_bottomSeleted == _bottomArtifact.gameObject && _topSeleted == _topArtifactBtn)
            {
                if(_uiData.DetailHeroInfo.UserData.Level
                    <GameConfig.SpeModuleUnlockConfigs.HeroArtifactLevel)
                {
                    SelectPage(_topStarBtn, null);

                    UIUtil.ShowShortMessage(LocalizationHelper.FormatString("Local_CS_ZYY_72",GameConfig.SpeModuleUnlockConfigs.HeroArtifactLevel));
                }
            }
            // Only the active page is reloaded; hidden pages pick up the hero when a tab selects
            // them.
            if (_bottomSeleted == _bottomAttri.gameObject)
            {
                _bottomAttri.SetBottomData(_uiData.DetailHeroInfo);
            }
            else if (_bottomSeleted == _bottomEquip.gameObject)
            {
                _bottomEquip.SetData(_uiData.DetailHeroInfo);
            }
            else if (_bottomSeleted == _bottomStar.gameObject)
            {
                _bottomStar.SetBottomData(_uiData.DetailHeroInfo);
            }
            else if(_bottomSeleted == _bottomArtifact.gameObject)
            {
                // The artifact page is keyed by the hero's user id and given the hero's current
                // artifact data.
                _bottomArtifact.RefreshUI(_uiData.DetailHeroInfo.UserData.UserHeroId,_uiData.DetailHeroInfo.UserData.Artifact);
            }
        }
        /// <summary>
        /// 界面上方属性/神遗/升星
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="data"></param>
        private void SelectPage(GameObject sender, PointerEventData data)
        {
            // The lock icon is updated first so it matches the current hero even if the click is
            // refused below.
            RefreshLockUI();
            // With low-star star raising turned off, a hero whose displayed star is below 4 cannot
            // open the star page; this return happens before anything on screen changes.
            if (sender == _topStarBtn && !GameConfig.VersionConfig.Enable_StarUpFromLow
                && GetCurrentHero().HeroTemplate.DisplayStar < 4)
            {
                UIUtil.ShowShortMessage(LocalizationHelper.FormatString("Local_Tip_21"));
                return;
            }
            if(_topSeleted != null)
            {
                // The previous tab goes back to the unselected sprite; it is highlighted again
                // further down if it stays selected.
                _topSeleted.GetComponent<Image>().sprite = UISpriteManager.Instance.GetSprite("Common", "1_8_1_1");
            }
            // Pages are hidden only once a page has been chosen before; on the first call Init has
            // already hidden them.
            if(_bottomSeleted != null)
            {
                _bottomAttri.gameObject.SetActive(false);   //先全部设为不显示
                _bottomEquip.gameObject.SetActive(false);
                _bottomStar.gameObject.SetActive(false);
                _bottomArtifact.gameObject.SetActive(false);
            }
            if (sender == _topArtifactBtn)
            {
                // A hero below the artifact unlock level only gets the message; _topSeleted keeps
                // the earlier tab, so that tab's page comes back below.
                if (_uiData.DetailHeroInfo.UserData.Level
                    < GameConfig.SpeModuleUnlockConfigs.HeroArtifactLevel)
                {
                    UIUtil.ShowShortMessage(LocalizationHelper.FormatString("Local_CS_ZYY_72", GameConfig.SpeModuleUnlockConfigs.HeroArtifactLevel));
                }
                else
                {
                    _topSeleted = sender;
                }
            }
            else
            {
                _topSeleted = sender;
            }
            if (_topSeleted == _topAttriBtn)//选中属性按钮
            {
                _bottomSeleted = _bottomAttri.gameObject;
            }
            else if (_topSeleted == _topEquipBtn)//选中装备按钮
            {
                _bottomSeleted = _bottomEquip.gameObject;
            }
            else if (_topSeleted == _topStarBtn)//选中升星按钮
            {
                // Reached when the star tab remains selected after a refused artifact click; the
                // star rule is checked again, and on failure the method returns with every page
                // hidden and the tab unhighlighted.
                if (!GameConfig.VersionConfig.Enable_StarUpFromLow
                    && GetCurrentHero().HeroTemplate.DisplayStar < 4)
               {
                    UIUtil.ShowShortMessage(LocalizationHelper.FormatString("Local_Tip_21"));
                    return;
               }
                _bottomSeleted = _bottomStar.gameObject;
            }
            else if(_topSeleted == _topArtifactBtn)
            {
                _bottomSeleted = _bottomArtifact.gameObject;
            }
            // The chosen tab is highlighted and its page shown before RefreshBottomInfo fills that
            // page from the current hero.
            _topSeleted.GetComponent<Image>().sprite = UISpriteManager.Instance.GetSprite("Common", "1_8_1_2");
            _bottomSeleted.SetActive(true);
            RefreshBottomInfo();
        }

        /// <summary>
        /// 当前选中的英雄
        /// </summary>
        /// <returns></returns>
        public HeroInfo GetCurrentHero()
        {
            return _uiData.DetailHeroInfo;
        }
        #endregion
        #region 事件通知处理
        private void HandleUI2UIMessage(object sender, MMMessageEventArgs e)
        {
            int messageId = e.MsgId;
            switch (messageId)
            {
                case (int)UIEventType.Tip:          //属性、升星界面作为UI点击界面会发通知过来
                    // A Tip message carries one of the HeroDetailTipEventArgs subclasses, whose
                    // TipType picks the tip to show.
                    HeroDetailTipEventArgs tipArs = e as HeroDetailTipEventArgs;
                    HandleUITip(tipArs);
                    break;
                case (int)UIEventType.IconJumpIn:   //英雄选择滑动列表，选中英雄所在按钮
                    HeroInfo heroData = (e as UIHeroDetailSelectIcon).HeroData;
                    // The list flags are updated before SelectHero, so the highlight and the
                    // detail views end up on the same hero.
                    RefreshIconSelected(heroData);
                    SelectHero(heroData);
                    break;
                case (int)UIEventType.LevelUpBtnDown:  //开始长按英雄升级按钮
                    // Only the flag and the hero are stored here; OnUpdate does the repeated
                    // requests while the flag stays set.
                    isLevelUpHold = true;
                    _cachedHeroInfo = (e as UIHeroLevelUpBtnDownEvent).heroData;
                    break;
                case (int)UIEventType.LevelUpBtnUp:    //结束长按英雄升级按钮
                    // Clearing the counter means the next hold again waits a full 15 calls before
                    // its first request.
                    isLevelUpHold = false;
                    holdLevelUpTick = 0;
                    break;
            }
        }
        /// <summary>
        /// Exactly one entry, the one matching heroData, ends up selected; the scroll cells are
        /// then redrawn from the updated flags.
        /// </summary>
        private void RefreshIconSelected(HeroInfo heroData)
        {
            for(int i = 0; i < loopData.Length;i++)
            {
                if(loopData[i].HeroData == heroData)
                {
                    loopData[i].IsSelect = true;
                }
                else
                {
                    loopData[i].IsSelect = false;
                }
                _heroListScroll.RefreshCells();
            }
        }

        private void RefreshLockUI()
        {
            // The lock shows while the hero's level is below the artifact unlock level; with an
            // unlock level of 30, a level 29 hero shows the lock and a level 30 hero hides it.
            if(_uiData.DetailHeroInfo.UserData.Level >= GameConfig.SpeModuleUnlockConfigs.HeroArtifactLevel)
            {
                _artifactLock.SetActive(false);
            }
            else
            {
                _artifactLock.SetActive(true);
            }
        }


        /// <summary>
        /// Each case refreshes only the views the change touches; most end with RefreshPowerUI so
        /// the model panel's power figure stays current.
        /// </summary>
        private void HandleLogic2UIMessage(object sender, MMMessageEventArgs e)
        {
            int messageId = e.MsgId;
            switch (messageId)
            {
                case (int)UIEventType.UpdateHiton://头像上红点刷新
                    _heroModelPanel.RefreshLockState();
                    break;
                case (int)UIEventType.HeroLevelUp:  //等级提升
                    // A level up plays the effect and redraws the list icons, the attributes page
                    // and the artifact lock, since the new level can pass the unlock level.
                    _levelUpEffect.Play();
                    RefreshHeroIconInfo();
                    _bottomAttri.RefreshAttributeBottomUI();
                    RefreshLockUI();
                    _heroModelPanel.RefreshPowerUI();
                    HUSingleton<CommonConfig>.Instance.PlayCommonSoundEffect(ECommonSound.英雄升级);
                    break;
                // The equipment cases all reload the open page, the headline stats and the power
                // figure, and differ only in the sound they play.
                case (int)UIEventType.HeroEquipmentWore://穿装备
                    RefreshBottomInfo();
                    RefreshUpAttri();
                    _heroModelPanel.RefreshPowerUI();
                    HUSingleton<CommonConfig>.Instance.PlayCommonSoundEffect(ECommonSound.脱下装备);
                    break;
                case (int)UIEventType.HeroEquipmentChanged://换装备
                    RefreshBottomInfo();
                    RefreshUpAttri();
                    _heroModelPanel.RefreshPowerUI();
                    HUSingleton<CommonConfig>.Instance.PlayCommonSoundEffect(ECommonSound.穿上装备);
                    break;
                case (int)UIEventType.HeroEquipmentUpgrade://装备升级
                    RefreshBottomInfo();
                    RefreshUpAttri();
                    _heroModelPanel.RefreshPowerUI();
                    break;
                case (int)UIEventType.HeroEquipmentRemoved://脱下装备
                    RefreshBottomInfo();
                    RefreshUpAttri();
                    _heroModelPanel.RefreshPowerUI();
                    HUSingleton<CommonConfig>.Instance.PlayCommonSoundEffect(ECommonSound.脱下装备);
                    break;
                case (int)UIEventType.HeroEquipmentRest://换装备
                    RefreshBottomInfo();
                    RefreshUpAttri();
                    _heroModelPanel.RefreshPowerUI();
                    HUSingleton<CommonConfig>.Instance.PlayCommonSoundEffect(ECommonSound.穿上装备);
                    break;
                case (int)UIEventType.RW_HeroStarUp:  //英雄升星成功
                    // The hero states from before and after the star up are read from the shared
                    // blackboard; the earlier one is passed to the success popup for comparison.
                    HeroInfo prev = GS2CSHandler.BlackBoard.GetInfo<HeroInfo>("beforeStarUpHeroInfo");
                    // The window data is replaced by a fresh object with only DetailHeroInfo and
                    // MyAllHero set, so the other fields take the new object's defaults.
                    UIHeroDetailWindowData _data = new UIHeroDetailWindowData();
                    _data.DetailHeroInfo = GS2CSHandler.BlackBoard.GetInfo<HeroInfo>("afterStarUpHeroInfo");
                    _data.MyAllHero = User.Me.GetHeroes();
                    _data.MyAllHero.Sort(HeroResolveValueComparer.SharedReverseComparer);
                    _uiData = _data;

                    // The list is rebuilt first so loopData matches the new hero list, then the
                    // star page is selected and SelectHero redraws the model, stats, page and lock
                    // for the upgraded hero.
                    RefreshHeroScroll();
                    SelectPage(_topStarBtn, null);
                    SelectHero(_uiData.DetailHeroInfo);
                    _bottomStar.ShowStarUpSuccessPopup(prev);
                    _heroModelPanel.RefreshPowerUI();
                    HUSingleton<CommonConfig>.Instance.PlayCommonSoundEffect(ECommonSound.英雄升星);
                    break;
                case (int)UIEventType.UnlockHeroEquipSuitPos: //解锁英雄坑位
                    RefreshBottomInfo();
                    break;
                case (int)UIEventType.HeroStarUp: //人物进阶
                    _bottomAttri.RefreshAttributeBottomUI();
                    _bottomAttri.ShowRankUpSuccessPage();
                    _heroModelPanel.RefreshPowerUI();
                    HUSingleton<CommonConfig>.Instance.PlayCommonSoundEffect(ECommonSound.英雄进阶);
                    break;
                case (int)UIEventType.ArtifactLevelUpPass://神遗升级成功
                    // Both artifact results reload the artifact page by the hero's user id,
                    // passing null where RefreshBottomInfo passes the hero's artifact data.
                    _bottomArtifact.RefreshUI(_uiData.DetailHeroInfo.UserData.UserHeroId,null);
                    RefreshUpAttri();
                    _heroModelPanel.RefreshPowerUI();
                    break;
                case 133://神遗升阶成功
                    _bottomArtifact.RefreshUI(_uiData.DetailHeroInfo.UserData.UserHeroId,null);
                    RefreshUpAttri();
                    _heroModelPanel.RefreshPowerUI();
                    break;
                // Both labels share the refresh of the open page, the headline stats and the power
                // figure.
                case 17://装备刷新
                case (int)UIEventType.EquipChoiceRaised:
                    RefreshBottomInfo();
                    RefreshUpAttri();
                    _heroModelPanel.RefreshPowerUI();
                    break;
                // This case redoes the hero list as well as the page, stats, lock and power, which
                // is the widest refresh in the handler.
                case 19:
                    RefreshHeroScroll();
                    RefreshBottomInfo();
                    RefreshUpAttri();
                    RefreshLockUI();
                    _heroModelPanel.RefreshPowerUI();
                    break;
                case 20:
                    // Only the equipment page's target suit part is updated; no other view
                    // changes.
                    _bottomEquip.RefreshTargetSuitInfo();
                    break;
                case (int)UIEventType.HeroBattleAttr:
                    RefreshBottomInfo();
                    RefreshUpAttri();
                    _heroModelPanel.RefreshPowerUI();
                    break;
                // Redraws the list icons, attributes page, lock, stats and power, without
                // replacing the window data as the other star-up case does.
                case (int)UIEventType.UR_HeroStarUp:
                    RefreshHeroIconInfo();
                    _bottomAttri.RefreshAttributeBottomUI();
                    RefreshLockUI();
                    RefreshUpAttri();
                    _heroModelPanel.RefreshPowerUI();
                    break;
            }

        }
        #endregion
        #region 功能方法
        private void HandleUITip(HeroDetailTipEventArgs tipArs)
        {

            // Attribute and star tips open panels inside this window; the other types open
            // separate windows, passing data taken from the matching args subclass.
            HeroDetailTipEnum type = tipArs.TipType;
            switch (type)
            {
                case HeroDetailTipEnum.AttriDetail:
                    _attributeDetail.gameObject.SetActive(true);
                    // The attributes tip is always filled from the currently selected hero, not
                    // from the message.
                    _attributeDetail.SetAttributeDetailData(_uiData.DetailHeroInfo.HeroFightAttriInfo);
                    break;
                case HeroDetailTipEnum.EquipDetail:
                    HeroDetailEquipTipEventArgs equipInfo = tipArs as HeroDetailEquipTipEventArgs;
                    EquipDetailTipData data=new EquipDetailTipData();
                    data.equipInfo = equipInfo.EquipData;
                    data.hero = _uiData.DetailHeroInfo;
                    // The equipment popup gets the item and the selected hero, and no position.
                    DQWindowManager.Instance.OpenWindow<UIEquipDetailPopup>(data);
                    break;
                case HeroDetailTipEnum.HeroAttackTypeTip:
                    HeroDetailAttackTypeTipEventArgs attackTypeTipData = tipArs as HeroDetailAttackTypeTipEventArgs;
                    UITipWindowData heroAttackTipdata = new UITipWindowData();
                    heroAttackTipdata.tipType = TipType.ATTACKTYPETIP;
                    heroAttackTipdata.btnPos = attackTypeTipData.PositionOffset;
                    // The attack type, country and major tips share this offset from the pressed
                    // button's position.
                    heroAttackTipdata.posDelt = new Vector3(2f, -0.5f, 0f);
                    heroAttackTipdata.attackTypeTipData = attackTypeTipData.attackData;
                    DQWindowManager.Instance.OpenWindow<UITipWindow>(heroAttackTipdata);
                    break;
                case HeroDetailTipEnum.HeroCountryTip:
                    HeroDetailCountryTipEventArgs cuntryTipData = tipArs as HeroDetailCountryTipEventArgs;
                    UITipWindowData heroCountryTipdata = new UITipWindowData();
                    heroCountryTipdata.tipType = TipType.COUNTRYTIP;
                    heroCountryTipdata.btnPos = cuntryTipData.PositionOffset;
                    heroCountryTipdata.posDelt = new Vector3(2f, -0.5f, 0f);
                    heroCountryTipdata.countryTypeData = cuntryTipData.CountryTypeData;
                    DQWindowManager.Instance.OpenWindow<UITipWindow>(heroCountryTipdata);
                    break;
                case HeroDetailTipEnum.HeroMajorTip:
                    HeroDetailMajorTipEventArgs majorTipData = tipArs as HeroDetailMajorTipEventArgs;
                    UITipWindowData heroMajorTipdata = new UITipWindowData();
                    heroMajorTipdata.tipType = TipType.MAJORTIP;
                    heroMajorTipdata.btnPos = majorTipData.PositionOffset;
                    heroMajorTipdata.posDelt = new Vector3(2f, -0.5f, 0f);
                    heroMajorTipdata.majorTipData = majorTipData.majorType;
                    DQWindowManager.Instance.OpenWindow<UITipWindow>(heroMajorTipdata);
                    break;
                case HeroDetailTipEnum.RaisingStarDetail:
                    _raisingStarDetail.gameObject.SetActive(true);
                    _raisingStarDetail.SetStarDetailData(_uiData.DetailHeroInfo);
                    break;
                case HeroDetailTipEnum.SkillTip:
                    HeroskillTipEventArgs skillTipData = tipArs as HeroskillTipEventArgs;
                    UITipWindowData data1 = new UITipWindowData();
                    data1.tipType = TipType.SKILLTIP;
                    // Only the skill tip sets isSetPos, and it uses a different offset from the
                    // other tip windows.
                    data1.isSetPos = true;
                    data1.btnPos = skillTipData.PositionOffset;
                    data1.posDelt = new Vector3(1, 0, 0);
                    data1.skillTipData = skillTipData.skillTipData;
                    DQWindowManager.Instance.OpenWindow<UITipWindow>(data1);
                    break;
                default:
                    break;
            }

        }

        /// <summary>
        /// While the level-up button is held, every 15th call tries one level-up request for the
        /// cached hero; a hold of 45 calls makes up to three attempts.
        /// </summary>
        public override void OnUpdate()
        {
            if (isLevelUpHold)
            {
                holdLevelUpTick++;
                if (holdLevelUpTick >= 15)
                {
                    HeroLevelUpInfo heroLevelUpInfo = MMLib.HUSingleton<HeroManager>.Instance.GetHeroLevelUpInfo(_cachedHeroInfo.UserData.Level);
                    // The gold and item costs come from the hero's current level; when either is
                    // short nothing is sent, and the counter still resets, so the check repeats
                    // every 15 calls until release.
                    if (User.Me.IsGoldEnough(heroLevelUpInfo.GoldCost) && User.Me.IsItemEnough(1, heroLevelUpInfo.ItemCostNum))
                    {
                        // The request is sent only if level + 1 is valid at the hero's current
                        // rank; otherwise an error is logged and nothing is sent.
                        if (ActorConfigDataManager.Instance.IsValidLevelAndRank(_cachedHeroInfo.UserData.Level + 1, _cachedHeroInfo.UserData.Rank))
                        {
                            // A hero with IsResonance set gets a message instead of a request.
                            if (_cachedHeroInfo.UserData.IsResonance)
                            {
                                UIUtil.ShowShortMessage(LocalizationHelper.FormatString("Local_CS_ZYY_240"));
                            }
                            else
                            {
                                CS2GSHandler.ReqHeroLevelUp(_cachedHeroInfo.UserData.UserHeroId, 0);
                            }
                        }
                        else
                        {
                            MMLogger.LogError("异常的升级请求，此时应该已经需要升阶了");
                        }
                    }
                    holdLevelUpTick = 0;
                }
            }
        }
        #endregion
    }
}
