/*
 * Drives a three-page hero swap screen: page 0 is the standard swap paid with MysteryPotion, page
 * 1 is the diamond page and page 2 is the advanced page. All page state lives in one
 * HeroChangeWindowData passed to Open, and every change goes through RefreshUI, which rebuilds the
 * dots, shows exactly one page and fills it. Player actions either edit that data directly or send
 * a request through CS2GSHandler. Results come back as Logic2UI messages whose payloads are read
 * from GS2CSHandler.BlackBoard under string keys. The handlers then update the window data and
 * call RefreshUI again. The "KeepStatus" blackboard flags block navigation while a swap result
 * awaits a keep or cancel decision.
 */
using System.Collections.Generic;
using DG.Tweening;
using MMLib;
using MMLib.UI;
using UnityEngine;
using UnityEngine.UI;

namespace BELVOLOR
{
    /// <summary>
    /// UIHeroChangeWindow
    /// </summary>
    [UIWindow("HeroChangeWindow/HeroChangeWindow", UIWindowType.Normal, -900, false)]
    public class UIHeroChangeWindow : UIBaseWindow
    {
        /// <summary>
        /// Each of these references is filled once in LoadContent by a fixed path under this
        /// window's transform, so renaming a node in the prefab needs the matching path string
        /// changed there.
        /// </summary>
        private Button _tintButton;
        private Transform _preHeroParent;
        private Transform _afterHeroParent;
        private Transform _preHeroInfo;
        private Text _preNameLabel;
        private Image _preCountryIcon;
        private Image _preStars;
        private Text _preLevelLabel;
        private Transform _afterHeroInfo;
        private Text _afterNameLabel;
        private Image _afterCountryIcon;
        private Image _afterStars;
        private Text _afterLevelLabel;
        private Transform _unSelectState;
        private Image _addHeroButton;
        private Transform _waitState;
        private Button _changeHeroButton;
        private Text _changeCostLabel;
        private Transform _preSeeState;
        private Button _keepChangeButton;
        private Button _cancelChangeButton;
        private Button _backButton;
        private Button _ticketNumButton;
        private Text _ticketNumLabel;
        private Image _summonTag;
        private Image _tavernTag;
        private Image _tagToHeroChange;
        private UILockPanel _tagToHeroChangeLock;
        private Transform _changeFX;
        private Transform _chooseChangeHeroPopup;
        
        /// <summary>
        /// New-dot markers on the tavern and summon tabs, set from NewLogicManager each time the
        /// window opens.
        /// </summary>
        private NewDotHelper _summonNew;
        private NewDotHelper _pubNew;
        
        //--------高级/钻石替换页--------//
        private HeroChangeWindowData _windowData;
        /// <summary>
        /// Both sub-pages are driven only by this window: RefreshUI toggles them and passes them
        /// their part of _windowData through Refresh.
        /// </summary>
        private UIHeroAdvancedChangePage _advancedPage;
        private UIHeroDiamondChangePage _diamondPage;
        /// <summary>
        /// The "bg" root that holds the whole standard swap layout, so hiding it hides page 0 in
        /// one step.
        /// </summary>
        private GameObject _normalPage;
        //--------高级/钻石替换页--------//
        
        private GameObject _leftArrow;
        private GameObject _rightArrow;
        private Transform _dots;
        /// <summary>
        /// Holds the three page-indicator images that DealDots rebuilds on every refresh, indexed
        /// by page id 0 to 2.
        /// </summary>
        private List<Image> dotsList = new List<Image>();
        
        /// <summary>
        /// Endless arrow bounce tweens created in LoadContent, kept in fields so they stay
        /// reachable after setup.
        /// </summary>
        private Tweener leftTween;
        private Tweener rightTween;
        private AnimationCurve arrowCurve;
        

        /// <summary>
        /// Finds every UI element by its prefab path and starts the arrow animations; it runs
        /// before Init, so the button handlers registered there can rely on these fields being set.
        /// </summary>
        protected override void LoadContent()
        {
            _normalPage = UIUtil.FindComponent<Transform>(transform, "bg").gameObject;
            
            _tintButton = UIUtil.FindComponent<Button>(transform, "tintButton");

            _preHeroParent = UIUtil.FindComponent<Transform>(transform, "bg/sceneBg/preHeroParent");
            _afterHeroParent = UIUtil.FindComponent<Transform>(transform, "bg/sceneBg/afterHeroParent");

            _preHeroInfo = UIUtil.FindComponent<Transform>(transform, "bg/sceneBg/preHeroInfo");
            _preNameLabel = UIUtil.FindComponent<Text>(transform, "bg/sceneBg/preHeroInfo/preNameLabel");
            _preCountryIcon = UIUtil.FindComponent<Image>(transform, "bg/sceneBg/preHeroInfo/preCountryIcon");
            _preStars = UIUtil.FindComponent<Image>(transform, "bg/sceneBg/preHeroInfo/preStars");
            _preLevelLabel = UIUtil.FindComponent<Text>(transform, "bg/sceneBg/preHeroInfo/preLevelLabel");

            _afterHeroInfo = UIUtil.FindComponent<Transform>(transform, "bg/sceneBg/afterHeroInfo");
            _afterNameLabel = UIUtil.FindComponent<Text>(transform, "bg/sceneBg/afterHeroInfo/afterNameLabel");
            _afterCountryIcon = UIUtil.FindComponent<Image>(transform, "bg/sceneBg/afterHeroInfo/afterCountryIcon");
            _afterStars = UIUtil.FindComponent<Image>(transform, "bg/sceneBg/afterHeroInfo/afterStars");
            _afterLevelLabel = UIUtil.FindComponent<Text>(transform, "bg/sceneBg/afterHeroInfo/afterLevelLabel");
            
            _unSelectState = UIUtil.FindComponent<Transform>(transform, "bg/unSelectState");
            _addHeroButton = UIUtil.FindComponent<Image>(transform, "bg/addHeroButton");
            _waitState = UIUtil.FindComponent<Transform>(transform, "bg/waitState");
            _changeHeroButton = UIUtil.FindComponent<Button>(transform, "bg/waitState/changeHeroButton");
            _changeCostLabel = UIUtil.FindComponent<Text>(transform, "bg/waitState/changeHeroButton/ticketNumBg/changeCostLabel");
            _preSeeState = UIUtil.FindComponent<Transform>(transform, "bg/preSeeState");
            _keepChangeButton = UIUtil.FindComponent<Button>(transform, "bg/preSeeState/keepChangeButton");
            _cancelChangeButton = UIUtil.FindComponent<Button>(transform, "bg/preSeeState/cancelChangeButton");
            
            _backButton = UIUtil.FindComponent<Button>(transform, "buttonBar/backButton");
            _ticketNumButton = UIUtil.FindComponent<Button>(transform, "buttonBar/ticketNumButton");
            _ticketNumLabel = UIUtil.FindComponent<Text>(transform, "buttonBar/ticketNumButton/ticketNumBg/ticketNumLabel");

            _summonTag = UIUtil.FindComponent<Image>(transform, "topBar/summonTag/icon");
            _tavernTag = UIUtil.FindComponent<Image>(transform, "topBar/tavernTag/icon");

            _changeFX = UIUtil.FindComponent<Transform>(transform, "bg/sceneBg/UI_ZhiHuan");

            _chooseChangeHeroPopup = UIUtil.FindComponent<Transform>(transform, "chooseChangeHeroPopup");

            _tagToHeroChange = UIUtil.FindComponent<Image>(transform, "topBar/heroChangeTag/icon");
            _tagToHeroChangeLock = UIUtil.SetComponent<UILockPanel>(transform, "topBar/heroChangeTag/lockBg");

            _pubNew = UIUtil.SetComponent<NewDotHelper>(transform, "topBar/tavernTag");
            _summonNew = UIUtil.SetComponent<NewDotHelper>(transform, "topBar/summonTag");
            
            //--------高级/钻石替换页--------//
            _dots = UIUtil.FindComponent<Transform>(transform, "dots");
            _leftArrow = UIUtil.FindComponent<Transform>(transform, "leftArrow").gameObject;
            _rightArrow = UIUtil.FindComponent<Transform>(transform, "rightArrow").gameObject;
            // The two sub-page behaviours are obtained through SetComponent on their roots, unlike
            // the plain lookups above.
            _advancedPage = UIUtil.SetComponent<UIHeroAdvancedChangePage>(transform, "advancedBg");
            _diamondPage = UIUtil.SetComponent<UIHeroDiamondChangePage>(transform, "diamondBg");
            
            // The easing curve comes from a shared asset loaded with UnloadUntilReplaced, so it
            // stays loaded after this call returns.
            arrowCurve = MMSingleton<ResourceManager>.Instance.Load<UIAnimationCurveObject>("Assets/Contents/Prefab/UI/summonArrowCurve.asset", resUnloadType: EUnloadResType.UnloadUntilReplaced).AnimationCurve;
            // Each arrow moves to a fixed anchored position, -320 or +320 on x and 16 on y, over
            // 0.5 s, shaped by arrowCurve; SetLoops(-1) makes DOTween repeat it forever,
            // restarting from the start each cycle.
            leftTween = _leftArrow.transform.GetComponent<RectTransform>().DOAnchorPos(new Vector2(-320, 16), 0.5f).SetEase(arrowCurve);
            leftTween.SetLoops(-1);
            rightTween = _rightArrow.transform.GetComponent<RectTransform>().DOAnchorPos(new Vector2(320, 16), 0.5f).SetEase(arrowCurve);
            rightTween.SetLoops(-1);
            //--------高级/钻石替换页--------//
        }

        /// <summary>
        /// Calls the base initialisation first, then wires all button clicks once for the window's
        /// lifetime.
        /// </summary>
        protected override void Init()
        {
            base.Init();
            
            RegisterButtonEvents();
        }

        /// <summary>
        /// Subscribes to the UI-to-UI and logic-to-UI channels; RemoveEventListener must undo
        /// exactly these two registrations, or a closed window keeps receiving messages.
        /// </summary>
        protected override void InitEventListener()
        {
            MMMessageSystem.Instance.AddListener(HandleUI2UIMessage, MessageChannelNameDefine.UI2UI);
            MMMessageSystem.Instance.AddListener(HandleLogic2UIMessage, MessageChannelNameDefine.Logic2UI);
        }
        
        protected override void RemoveEventListener()
        {
            MMMessageSystem.Instance.RemoveListener(HandleUI2UIMessage, MessageChannelNameDefine.UI2UI);
            MMMessageSystem.Instance.RemoveListener(HandleLogic2UIMessage, MessageChannelNameDefine.Logic2UI);
        }

        /// <summary>
        /// Assigns one click handler per control through UIEventListener, replacing any handler
        /// already set on that object rather than adding to it.
        /// </summary>
        private void RegisterButtonEvents()
        {
            
            // The tint button only shows a height-fitting info message box with localized text; it
            // changes no state.
            UIEventListener.Get(_tintButton.gameObject).OnClick = (go, eventData) =>
            {
                MessageBoxPopupData messageBoxPopupData = new MessageBoxPopupData()
                {
                    MessageType = MessageBoxType.白框提示板适配高度,
                    Content = LocalizationHelper.FormatString("Local_CS_JG_80")
                };
                DQWindowManager.Instance.OpenWindow<UIMessageBoxPopup>(messageBoxPopupData);
            };
            
            // Leaving is refused while either the standard or the diamond result flag reads 1, so
            // an unanswered swap result cannot be abandoned by navigating to the castle window.
            UIEventListener.Get(_backButton.gameObject).OnClick = (go, eventData) =>
            {
                if (GS2CSHandler.BlackBoard.GetInt("HeroChangeResultKeepStatus") == 1 ||
                    GS2CSHandler.BlackBoard.GetInt("HeroDiamondChangeResultKeepStatus") == 1)
                {
                    UIUtil.ShowShortMessage(LocalizationHelper.FormatString("Local_CS_JG_220"));
                    return;
                }
                DQWindowManager.Instance.OpenWindow<UICastleWindow>();
                DQWindowManager.Instance.CloseWindow<UIHeroChangeWindow>();
            };

            // Same guard as the back button; if it passes, the tavern data request is sent and
            // this window stays open.
            UIEventListener.Get(_tavernTag.gameObject).OnClick = (go, eventData) =>
            {
                if (GS2CSHandler.BlackBoard.GetInt("HeroChangeResultKeepStatus") == 1 ||
                    GS2CSHandler.BlackBoard.GetInt("HeroDiamondChangeResultKeepStatus") == 1)
                {
                    UIUtil.ShowShortMessage(LocalizationHelper.FormatString("Local_CS_JG_220"));
                    return;
                }
                CS2GSHandler.ReqPubData();
            };
            
            // After the guard, the requested summon type is written to the blackboard before the
            // page data request, so whatever handles the reply can read which summon type to show.
            UIEventListener.Get(_summonTag.gameObject).OnClick = (go, eventData) =>
            {
                if (GS2CSHandler.BlackBoard.GetInt("HeroChangeResultKeepStatus") == 1 ||
                    GS2CSHandler.BlackBoard.GetInt("HeroDiamondChangeResultKeepStatus") == 1)
                {
                    UIUtil.ShowShortMessage(LocalizationHelper.FormatString("Local_CS_JG_220"));
                    return;
                }
                GS2CSHandler.BlackBoard.WriteInfo("TargetSummonActivityType", SummonActivityType.NormalSummon);
                CS2GSHandler.ReqSummonPageData();
            };

            // Checks the potion balance against the cost last received from the server; for
            // example 3 potions against a cost of 5 shows the shortfall message and sends nothing.
            UIEventListener.Get(_changeHeroButton.gameObject).OnClick = (go, eventData) =>
            {
                if (User.Me.MysteryPotion < _windowData.changeCost)
                {
                    UIUtil.ShowShortMessage(LocalizationHelper.FormatString("Local_CS_JG_81"));
                    return;
                }
                
                // Sends the swap request for the chosen hero's user id; the result returns as
                // EVENT_HeroChangeHeroGetResult and is handled in HandleLogic2UIMessage.
                CS2GSHandler.ReqDealHeroChange(_windowData.chosenHero.UserData.UserHeroId);
            };

            // Opens the hero picker for the standard swap, listing only heroes whose star count
            // lies within the configured AllowedMinStar to AllowedMaxStar range, both ends
            // included.
            UIEventListener.Get(_addHeroButton.gameObject).OnClick = (go, eventData) =>
            {
                ChooseChangeHeroPopupUIData chooseChangeHeroPopupUIData = new ChooseChangeHeroPopupUIData();
                chooseChangeHeroPopupUIData.allValidHero = ListExtension.FindAllInternal(User.Me.GetHeroes(), t =>
                    t.HeroTemplate.Star >= GameConfig.HeroChangeConfigs.AllowedMinStar &&
                    t.HeroTemplate.Star <= GameConfig.HeroChangeConfigs.AllowedMaxStar);
                // Zero means nothing is preselected; the picker later reports its choice back as
                // EVENT_SelectHeroToChange with type 普通置换.
                chooseChangeHeroPopupUIData.currentSelectID = 0;
                chooseChangeHeroPopupUIData.Choosetype =ChooseChangeHeroType.普通置换;
                _chooseChangeHeroPopup.gameObject.SetActive(true);
                UIUtil.SetComponent<UIChooseChangeHeroPage>(_chooseChangeHeroPopup, "").InitData(chooseChangeHeroPopupUIData);
            };

            // Cancelling only clears the local flag and the target id; with targetHeroID back at
            // 0, RefreshNormalChangePage returns to the waiting state with the same source hero
            // still chosen.
            UIEventListener.Get(_cancelChangeButton.gameObject).OnClick = (go, eventData) =>
            {
                GS2CSHandler.BlackBoard.WriteInt("HeroChangeResultKeepStatus", 0);
                _windowData.targetHeroID = 0;
                RefreshUI();
            };
            // Keeping the result is left to the server; the window updates only when
            // EVENT_HeroChangeResultKeepSuccessful arrives.
            UIEventListener.Get(_keepChangeButton.gameObject).OnClick = (go, eventData) =>
            {
                CS2GSHandler.ReqSaveHeroChangeResult();
            };

            // Page index changes only through the arrows, and RefreshUI hides the left arrow on
            // page 0 and the right arrow on page 2, which keeps the index within 0 to 2 that
            // DealDots and RefreshUI rely on.
            UIEventListener.Get(_leftArrow.gameObject).OnClick = (go, eventData) =>
            {
                if (GS2CSHandler.BlackBoard.GetInt("HeroChangeResultKeepStatus") == 1 ||
                    GS2CSHandler.BlackBoard.GetInt("HeroDiamondChangeResultKeepStatus") == 1)
                {
                    UIUtil.ShowShortMessage(LocalizationHelper.FormatString("Local_CS_JG_220"));
                    return;
                }
                _windowData.currentPageID--;
                RefreshUI();
            };
            UIEventListener.Get(_rightArrow.gameObject).OnClick = (go, eventData) =>
            {
                if (GS2CSHandler.BlackBoard.GetInt("HeroChangeResultKeepStatus") == 1 ||
                    GS2CSHandler.BlackBoard.GetInt("HeroDiamondChangeResultKeepStatus") == 1)
                {
                    UIUtil.ShowShortMessage(LocalizationHelper.FormatString("Local_CS_JG_220"));
                    return;
                }
                _windowData.currentPageID++;
                RefreshUI();
            };
        }

        /// <summary>
        /// The incoming data is cast with as, so the window needs a HeroChangeWindowData to work;
        /// the first RefreshUI happens here.
        /// </summary>
        public override void Open(UIBaseData baseData)
        {
            base.Open(baseData);
            _windowData = baseData as HeroChangeWindowData;
            RefreshUI();
            _pubNew.SetNewDot(NewLogicManager.Instance.NewPubHero);
            _summonNew.SetNewDot(NewLogicManager.Instance.NewSummon);
            // The standard flag is reset after the first refresh, so the navigation guards start
            // out clear each time the window opens.
            GS2CSHandler.BlackBoard.WriteInt("HeroChangeResultKeepStatus", 0);
        }

        /// <summary>
        /// Rebuilds the page indicator from scratch: old dot objects go back to ObjectManager,
        /// three fresh ones are created, all get the inactive sprite, then the current page's dot
        /// gets the active one.
        /// </summary>
        private void DealDots()
        {
            for (int i = 0; i < _dots.childCount; i++)
            {
                Transform item = _dots.GetChild(i);
                MMSingleton<ObjectManager>.Instance.ReleaseObject(item.gameObject);
            }
            dotsList.Clear();
            // Three dots match the three pages handled by RefreshUI.
            for (int l = 0; l < 3; l++)
            {
                var item = MMSingleton<ObjectManager>.Instance
                    .Instantiate("Assets/Contents/Prefab/UIWindowPrefab/GuildBossWindow/PageDotItem.prefab", _dots, 300)
                    .GetComponent<Image>();
                dotsList.Add(item);
            }
            foreach (var VARIABLE in dotsList)
            {
                VARIABLE.gameObject.SetActive(true);
                VARIABLE.sprite = UISpriteManager.Instance.GetSprite("Common", "1_dot_1");
            }
            
            // The page id indexes the dot list directly; for example page 1 turns the middle dot
            // to "1_dot_2" and leaves the outer two on "1_dot_1".
            dotsList[_windowData.currentPageID].sprite = UISpriteManager.Instance.GetSprite("Common", "1_dot_2");
        }
        
        /// <summary>
        /// Compares the player's current stage with the unlock stage for the 英雄置换 module; for
        /// example unlock stage 30 with current stage 25 shows the lock panel naming stage 30 and
        /// stops the tab from receiving clicks.
        /// </summary>
        private void SetToHeroChangeLockPanel()
        {
            var unlockStageId = CommonConfig.Instance.GetUnlockStageByModuleId(ModuleUnlockType.英雄置换);
            if (User.Me.CurStageId < unlockStageId)
            {
                _tagToHeroChange.GetComponent<Image>().raycastTarget = false;
                _tagToHeroChangeLock.gameObject.SetActive(true);
                _tagToHeroChangeLock.RefreshUI(LocalizationHelper.FormatString("Local_CS_ZYY_28", StageManager.Instance.GetStageInfoById(unlockStageId).LocalName));
            }
            else
            {
                _tagToHeroChange.GetComponent<Image>().raycastTarget = true;
                _tagToHeroChangeLock.gameObject.SetActive(false);
            }
            
        }

        /// <summary>
        /// Central redraw called after every state change: it updates the lock tab and dots, hides
        /// all three pages, then shows and fills only the one for currentPageID.
        /// </summary>
        private void RefreshUI()
        {
            SetToHeroChangeLockPanel();
            
            DealDots();
            
            _normalPage.gameObject.SetActive(false);
            _advancedPage.gameObject.SetActive(false);
            _diamondPage.gameObject.SetActive(false);

            // Page 0 shows both the ticket counter and the standard page; the left arrow is hidden
            // because no page lies before it.
            if(_windowData.currentPageID == 0)
            {
                _leftArrow.gameObject.SetActive(false);
                _rightArrow.gameObject.SetActive(true);
                _normalPage.gameObject.SetActive(true);
                _ticketNumButton.gameObject.SetActive(true);
                _ticketNumLabel.text = User.Me.MysteryPotion.ToString();
                RefreshNormalChangePage();
                return;
            }

            // The diamond page hides the potion counter, and its valid list is rebuilt here on
            // each refresh from all heroes with exactly 4 stars, which is the list the diamond
            // cost reply later searches.
            if(_windowData.currentPageID == 1)
            {
                _leftArrow.gameObject.SetActive(true);
                _rightArrow.gameObject.SetActive(true);
                _diamondPage.gameObject.SetActive(true);
                _ticketNumButton.gameObject.SetActive(false);
                _windowData.diamondData.validHeroList = ListExtension.FindAllInternal(User.Me.GetHeroes(), t =>
                    t.HeroTemplate.Star == 4);
                _diamondPage.Refresh(_windowData.diamondData);
                return;
            }
            
            // The advanced page is filled from advancedData and shows the potion counter again;
            // the right arrow is hidden because it is the last page.
            if(_windowData.currentPageID == 2)
            {
                _leftArrow.gameObject.SetActive(true);
                _rightArrow.gameObject.SetActive(false);
                _advancedPage.gameObject.SetActive(true);
                _advancedPage.Refresh(_windowData.advancedData);
                _ticketNumButton.gameObject.SetActive(true);
                _ticketNumLabel.text = User.Me.MysteryPotion.ToString();
                return;
            }
        }
        /// <summary>
        /// Picks one of three visual states from the window data: no chosen hero, chosen hero
        /// awaiting a swap (targetHeroID 0), or a swap result shown beside the original.
        /// </summary>
        private void RefreshNormalChangePage()
        {
            if (_windowData.chosenHero == null)
            {
                //隐藏除加号按钮的所有按钮
                _unSelectState.gameObject.SetActive(true);
                _waitState.gameObject.SetActive(false);
                _preSeeState.gameObject.SetActive(false);
                _preHeroInfo.gameObject.SetActive(false);
                _afterHeroInfo.gameObject.SetActive(false);
                
                // Models under both parents go back to ObjectManager so no stale hero stays on
                // screen after the selection is cleared.
                if (_preHeroParent.childCount > 0)
                {
                    for (int i = 0; i < _preHeroParent.childCount; i++)
                    {
                        MMSingleton<ObjectManager>.Instance.ReleaseObject(_preHeroParent.GetChild(i).gameObject);
                    }
                }
                if (_afterHeroParent.childCount > 0)
                {
                    for (int i = 0; i < _afterHeroParent.childCount; i++)
                    {
                        MMSingleton<ObjectManager>.Instance.ReleaseObject(_afterHeroParent.GetChild(i).gameObject);
                    }
                }
            }
            else if (_windowData.targetHeroID == 0)
            {
                // The cost label shows the value taken from the server's cost reply for this hero.
                _changeCostLabel.text = _windowData.changeCost.ToString();
                //显示原英雄信息页面
                _unSelectState.gameObject.SetActive(false);
                _waitState.gameObject.SetActive(true);
                _preSeeState.gameObject.SetActive(false);
                _preHeroInfo.gameObject.SetActive(true);
                _preStars.sprite = _windowData.chosenHero.HeroTemplate.StarImage;
                // The star strip is resized to the template's StarImageWidth so the image matches
                // the hero's star count.
                _preStars.transform.GetComponent<RectTransform>().SetSizeWithCurrentAnchors(RectTransform.Axis.Horizontal, _windowData.chosenHero.HeroTemplate.StarImageWidth);
                _preNameLabel.text = _windowData.chosenHero.HeroTemplate.LocalTitle;
				_preCountryIcon.sprite = UISpriteManager.Instance.GetSprite("Hero", UIUtil.GetColoredNationIconSpriteNameByHeroNation(_windowData.chosenHero.HeroTemplate.CountryType));
                _preLevelLabel.text = _windowData.chosenHero.UserData.Level.ToString();
                //隐藏目标英雄信息页面
                _afterHeroInfo.gameObject.SetActive(false);
                //载入药水屋英雄模型
                if (_preHeroParent.childCount > 0)
                {
                    for (int i = 0; i < _preHeroParent.childCount; i++)
                    {
                        MMSingleton<ObjectManager>.Instance.ReleaseObject(_preHeroParent.GetChild(i).gameObject);
                    }
                }
                // The display model path comes from the template hero looked up by the chosen
                // hero's HeroId.
                var model = MMSingleton<ObjectManager>.Instance.Instantiate(HeroManager.Instance
                    .GetTemplateHeroInfo(_windowData.chosenHero.HeroTemplate.HeroId)
                    .BaseConfigInfo.ShowModelPath, _preHeroParent, 300);
                // Fixed display transform for every model on this page: scaled by 150, moved to
                // (0, -20, -500) and turned 180 degrees about Y to face the camera.
                model.transform.localScale = new Vector3(150, 150, 150);
                model.transform.localPosition = new Vector3(0, -20, -500);
                model.transform.localRotation = Quaternion.Euler(0,180,0);
                model.layer = LayerMask.NameToLayer("UI");
                // The show animation component is added only if the prefab lacks one, then played
                // each time the model is shown.
                var rotationComponent = model.GetComponent<UIModelShowAniamtion>();
                if (rotationComponent == null)
                {
                    rotationComponent = model.AddComponent<UIModelShowAniamtion>();
                }
                rotationComponent.Play();
                
                // GetComponentsInChildren includes the root, so every part of the model ends up on
                // the UI layer and is drawn by the camera that renders that layer.
                foreach (var temp in model.GetComponentsInChildren<Transform>())
                {
                    temp.gameObject.layer = LayerMask.NameToLayer("UI");
                }
                //结果英雄模型置空
                if (_afterHeroParent.childCount > 0)
                {
                    for (int i = 0; i < _afterHeroParent.childCount; i++)
                    {
                        MMSingleton<ObjectManager>.Instance.ReleaseObject(_afterHeroParent.GetChild(i).gameObject);
                    }
                }
            }
            else
            {
                // Result state: the same source panel and model as the waiting state, plus the
                // target hero's panel and model.
                _unSelectState.gameObject.SetActive(false);
                _waitState.gameObject.SetActive(false);
                _preSeeState.gameObject.SetActive(true);
                _preHeroInfo.gameObject.SetActive(true);
                _preStars.sprite = _windowData.chosenHero.HeroTemplate.StarImage;
                _preStars.transform.GetComponent<RectTransform>().SetSizeWithCurrentAnchors(RectTransform.Axis.Horizontal, _windowData.chosenHero.HeroTemplate.StarImageWidth);
                _preNameLabel.text = _windowData.chosenHero.HeroTemplate.LocalTitle;
                _preCountryIcon.sprite = UISpriteManager.Instance.GetSprite("Hero", UIUtil.GetColoredNationIconSpriteNameByHeroNation(_windowData.chosenHero.HeroTemplate.CountryType));
                _preLevelLabel.text = _windowData.chosenHero.UserData.Level.ToString();
                
                _afterHeroInfo.gameObject.SetActive(true);
                // The target panel uses the template hero for targetHeroID, while its level comes
                // from the server-sent targetHeroLevel.
                var afterHero = HeroManager.Instance.GetTemplateHeroInfo(_windowData.targetHeroID);
                _afterStars.sprite = afterHero.StarImage;
                _afterStars.transform.GetComponent<RectTransform>().SetSizeWithCurrentAnchors(RectTransform.Axis.Horizontal, afterHero.StarImageWidth);
                _afterNameLabel.text = afterHero.LocalTitle;
                _afterCountryIcon.sprite = UISpriteManager.Instance.GetSprite("Hero", UIUtil.GetColoredNationIconSpriteNameByHeroNation(afterHero.CountryType));
                _afterLevelLabel.text = _windowData.targetHeroLevel.ToString();
                
                //载入药水屋英雄模型
                if (_preHeroParent.childCount > 0)
                {
                    for (int i = 0; i < _preHeroParent.childCount; i++)
                    {
                        MMSingleton<ObjectManager>.Instance.ReleaseObject(_preHeroParent.GetChild(i).gameObject);
                    }
                }
                var model = MMSingleton<ObjectManager>.Instance.Instantiate(HeroManager.Instance
                    .GetTemplateHeroInfo(_windowData.chosenHero.HeroTemplate.HeroId)
                    .BaseConfigInfo.ShowModelPath, _preHeroParent, 300);
                model.transform.localScale = new Vector3(150, 150, 150);
                model.transform.localPosition = new Vector3(0, -20, -500);
                model.transform.localRotation = Quaternion.Euler(0,180,0);
                model.layer = LayerMask.NameToLayer("UI");
                var rotationComponent = model.GetComponent<UIModelShowAniamtion>();
                if (rotationComponent == null)
                {
                    rotationComponent = model.AddComponent<UIModelShowAniamtion>();
                }
                rotationComponent.Play();
                
                foreach (var temp in model.GetComponentsInChildren<Transform>())
                {
                    temp.gameObject.layer = LayerMask.NameToLayer("UI");
                }

                //载入结果英雄模型
                if (_afterHeroParent.childCount > 0)
                {
                    for (int i = 0; i < _afterHeroParent.childCount; i++)
                    {
                        MMSingleton<ObjectManager>.Instance.ReleaseObject(_afterHeroParent.GetChild(i).gameObject);
                    }
                }
                
                // The result model follows the same release, instantiate, transform and layer
                // steps as the source model, under the after parent.
                var model2 = MMSingleton<ObjectManager>.Instance.Instantiate(HeroManager.Instance
                    .GetTemplateHeroInfo(_windowData.targetHeroID)
                    .BaseConfigInfo.ShowModelPath, _afterHeroParent, 300);
                model2.transform.localScale = new Vector3(150, 150, 150);
                model2.transform.localPosition = new Vector3(0, -20, -500);
                model2.transform.localRotation = Quaternion.Euler(0,180,0);
                model2.layer = LayerMask.NameToLayer("UI");
                var rotationComponent2 = model2.GetComponent<UIModelShowAniamtion>();
                if (rotationComponent2 == null)
                {
                    rotationComponent2 = model2.AddComponent<UIModelShowAniamtion>();
                }
                rotationComponent2.Play();
                
                foreach (var temp in model2.GetComponentsInChildren<Transform>())
                {
                    temp.gameObject.layer = LayerMask.NameToLayer("UI");
                }
            }
        }

        /// <summary>
        /// Handles picker and sub-page messages on the UI-to-UI channel; each case updates the part
        /// of _windowData that belongs to the chooser type it names.
        /// </summary>
        private void HandleUI2UIMessage(object sender, MMMessageEventArgs eventArgs)
        {
            switch (eventArgs.MsgId)
            {
                case MessageDefine.EVENT_SelectHeroToChange:
                    var material = eventArgs as SelectHeroToChangeEventArgs;
                    // A hero user id of 0 means the picker cleared its selection, so the state for
                    // that chooser type is reset and the page redrawn.
                    if (material.heroUserID == 0)
                    {
                        //这两个清零只是一个保底机制，防止有些多余的操作
                        switch (material.chooseType)
                        {
                            case ChooseChangeHeroType.普通置换:
                                _windowData.chosenHero = null;
                                _windowData.targetHeroID = 0;
                                break;
                            // Clearing the advanced source also clears everything derived from it:
                            // star info, pool, chosen materials and target.
                            case ChooseChangeHeroType.高级置换原英雄:
                                _windowData.advancedData.sourceHeroInfo = null;
                                _windowData.advancedData.starInfo = null;
                                _windowData.advancedData.poolInfo = null;
                                _windowData.advancedData.SelectedMaterialUserHeroIDList.Clear();
                                _windowData.advancedData.targetHeroID = 0;
                                break;
                            // Clearing only the advanced target keeps the source hero and its star
                            // info.
                            case ChooseChangeHeroType.高级置换目标英雄:
                                _windowData.advancedData.targetHeroID = 0;
                                _windowData.advancedData.poolInfo = null;
                                _windowData.advancedData.SelectedMaterialUserHeroIDList.Clear();
                                break;
                            case ChooseChangeHeroType.钻石置换:
                                _windowData.diamondData.targetHeroID = 0;
                                _windowData.diamondData.chosenHero = null;
                                break;
                        }
                        RefreshUI();
                    }
                    else
                    {
                        switch (material.chooseType)
                        {
                            // Standard selection is not applied directly: the id is parked on the
                            // blackboard and a cost request is sent, and the cost reply reads it
                            // back; choosing the hero already selected sends nothing.
                            case ChooseChangeHeroType.普通置换:
                                if (_windowData.chosenHero == null)
                                {
                                    GS2CSHandler.BlackBoard.WriteInfo("HeroChangeWaitingHeroID", material.heroUserID);
                                    MMLogger.Log("置换原始英雄ID" + material.heroUserID);
                                    CS2GSHandler.ReqGetHeroChangeCostInfo(material.heroUserID);
                                }
                                else if (_windowData.chosenHero.UserData.UserHeroId != material.heroUserID)
                                {
                                    GS2CSHandler.BlackBoard.WriteInfo("HeroChangeWaitingHeroID", material.heroUserID);
                                    CS2GSHandler.ReqGetHeroChangeCostInfo(material.heroUserID);
                                }
                                break;
                            case ChooseChangeHeroType.高级置换原英雄:
                                // The advanced source is applied locally at once; its star info
                                // comes from the hero's template star count, and any earlier
                                // target, materials and pool are cleared because they depended on
                                // the old source.
                                _windowData.advancedData.sourceHeroInfo = User.Me.GetHeroById(material.heroUserID);
                                _windowData.advancedData.starInfo = AdvancedHeroChangeManager.Instance.GetAdvancedStarInfoByStar(_windowData.advancedData.sourceHeroInfo.HeroTemplate.Star);
                                _windowData.advancedData.targetHeroID = 0;
                                _windowData.advancedData.SelectedMaterialUserHeroIDList.Clear();
                                _windowData.advancedData.poolInfo = null;
                                RefreshUI();
                                break;
                            case ChooseChangeHeroType.高级置换目标英雄:
                                // For the advanced target the message's id is stored as
                                // targetHeroID and used to look up the pool, and previous
                                // materials are cleared.
                                _windowData.advancedData.targetHeroID = material.heroUserID;
                                _windowData.advancedData.poolInfo = AdvancedHeroChangeManager.Instance.GetPoolInfoByTargetID(material.heroUserID);
                                _windowData.advancedData.SelectedMaterialUserHeroIDList.Clear();
                                RefreshUI();
                                break;
                            // Diamond selection follows the standard two-step pattern, using the
                            // diamond blackboard key and cost request.
                            case ChooseChangeHeroType.钻石置换:
                                if (_windowData.diamondData.chosenHero == null)
                                {
                                    GS2CSHandler.BlackBoard.WriteInfo("HeroDiamondChangeWaitingHeroID", material.heroUserID);
                                    CS2GSHandler.ReqGetHeroDiamondChangeCostInfo(material.heroUserID);
                                }
                                else if (_windowData.diamondData.chosenHero.UserData.UserHeroId != material.heroUserID)
                                {
                                    GS2CSHandler.BlackBoard.WriteInfo("HeroDiamondChangeWaitingHeroID", material.heroUserID);
                                    CS2GSHandler.ReqGetHeroDiamondChangeCostInfo(material.heroUserID);
                                }
                                break;
                        }
                    }
                    break;
                // Opens the picker for an advanced source hero, limited to the manager's
                // MinAllowedStar to MaxAllowedStar range, with the sender's hero preselected.
                case MessageDefine.EVENT_ToChooseNewHero:
                    var source = eventArgs as SelectHeroToChangeEventArgs;
                    ChooseChangeHeroPopupUIData chooseChangeHeroPopupUIDataAdvanced = new ChooseChangeHeroPopupUIData();
                    chooseChangeHeroPopupUIDataAdvanced.allValidHero = ListExtension.FindAllInternal(User.Me.GetHeroes(), t =>
                        t.HeroTemplate.Star >= AdvancedHeroChangeManager.Instance.MinAllowedStar &&
                        t.HeroTemplate.Star <= AdvancedHeroChangeManager.Instance.MaxAllowedStar);
                    chooseChangeHeroPopupUIDataAdvanced.currentSelectID = source.heroUserID;
                    _chooseChangeHeroPopup.gameObject.SetActive(true);
                    chooseChangeHeroPopupUIDataAdvanced.Choosetype = ChooseChangeHeroType.高级置换原英雄;
                    UIUtil.SetComponent<UIChooseChangeHeroPage>(_chooseChangeHeroPopup, "").InitData(
                        chooseChangeHeroPopupUIDataAdvanced);
                    break;
                // The checked material list from the message replaces the current selection as a
                // whole, then the page is redrawn.
                case MessageDefine.EVENT_AdvancedHeroChangeCheckMaterialListResult:
                    var checkResult = eventArgs as CheckMaterialListEventArgs;
                    _windowData.advancedData.SelectedMaterialUserHeroIDList = checkResult.chooseHeroList;
                    RefreshUI();
                    break;
                // Opens the picker for the diamond swap, limited to 4-star heroes like the diamond
                // page's own list, with the sender's hero preselected.
                case MessageDefine.EVENT_DiamondHeroChangeChooseAdvancedInitHero:
                    var source1 = eventArgs as SelectHeroToChangeEventArgs;
                    ChooseChangeHeroPopupUIData chooseChangeHeroPopupUIData = new ChooseChangeHeroPopupUIData();
                    chooseChangeHeroPopupUIData.allValidHero = ListExtension.FindAllInternal(User.Me.GetHeroes(), t =>
                        t.HeroTemplate.Star == 4);
                    chooseChangeHeroPopupUIData.currentSelectID = source1.heroUserID;
                    _chooseChangeHeroPopup.gameObject.SetActive(true);
                    chooseChangeHeroPopupUIData.Choosetype = ChooseChangeHeroType.钻石置换;
                    UIUtil.SetComponent<UIChooseChangeHeroPage>(_chooseChangeHeroPopup, "").InitData(
                        chooseChangeHeroPopupUIData);
                    break;
            }
        }

        /// <summary>
        /// Handles server-driven results on the logic-to-UI channel; payloads are read from the
        /// blackboard keys the matching network handlers fill before posting these messages.
        /// </summary>
        private void HandleLogic2UIMessage(object sender, MMMessageEventArgs eventArgs)
        {
            switch (eventArgs.MsgId)
            {
                // Keeps the potion counter current whenever the potion amount changes, on any
                // page.
                case MessageDefine.MainUser_ChangeTicketMaterial:
                    _ticketNumLabel.text = User.Me.MysteryPotion.ToString();
                    break;
                case MessageDefine.EVENT_HeroChangeCostGetResult:
                    // Reads back the id parked when the hero was picked, finds that hero in
                    // validHeroList and clears any previous target, so the page moves to the
                    // waiting state.
                    int id = GS2CSHandler.BlackBoard.GetInfo<int>("HeroChangeWaitingHeroID");
                    _windowData.chosenHero = ListExtension.FindInternal(_windowData.validHeroList, t => t.UserData.UserHeroId == id);
                    _windowData.targetHeroID = 0;
                    _windowData.changeCost = GS2CSHandler.BlackBoard.GetInfo<int>("HeroChangeCost");
                    RefreshUI();
                    break;
                case MessageDefine.EVENT_HeroChangeHeroGetResult:
                    // Stores the swap result, redraws into the result state, updates the potion
                    // counter after the cost was spent and plays the swap sound.
                    _windowData.targetHeroID = GS2CSHandler.BlackBoard.GetInfo<int>("HeroChangeResultHeroID");
                    _windowData.targetHeroLevel = GS2CSHandler.BlackBoard.GetInfo<int>("HeroChangeResultHeroLevel");
                    _windowData.targetHeroName = HeroManager.Instance
                        .GetTemplateHeroInfo(_windowData.targetHeroID).LocalTitle;
                    RefreshUI();
                    // Turning the effect off and on again fires its OnEnable again, so the effect
                    // plays for every swap even if it was still active.
                    _changeFX.gameObject.SetActive(false);
                    _changeFX.gameObject.SetActive(true);
                    _ticketNumLabel.text = User.Me.MysteryPotion.ToString();
                    CommonConfig.Instance.PlayCommonSoundEffect(ECommonSound.英雄置换);
                    break;
                case MessageDefine.EVENT_HeroChangeResultKeepSuccessful:
                    // After a kept swap the hero roster has changed, so the standard list is
                    // rebuilt with the configured star range before the redraw, and the obtained
                    // hero is then shown in a reward popup.
                    _windowData.chosenHero = null;
                    _windowData.targetHeroID = 0;
                    _windowData.validHeroList = ListExtension.FindAllInternal(User.Me.GetHeroes(), t =>
                        t.HeroTemplate.Star >= GameConfig.HeroChangeConfigs.AllowedMinStar &&
                        t.HeroTemplate.Star <= GameConfig.HeroChangeConfigs.AllowedMaxStar);
                    // The advanced source and target are also cleared here, since the hero they
                    // refer to may be the one just swapped.
                    _windowData.advancedData.sourceHeroInfo = null;
                    _windowData.advancedData.targetHeroID = 0;
                    RefreshUI();
                    var keepItem = GS2CSHandler.BlackBoard.GetInfo<HeroInfo>("HeroChangeSaveNewHero");
                    MessageBoxPopupData messageBoxPopupData = new MessageBoxPopupData()
                    {
                        MessageType = MessageBoxType.获得英雄弹窗,
                        RewardList = new List<CommonReward>(){new CommonReward(keepItem)}
                    };
                    DQWindowManager.Instance.OpenWindow<UIMessageBoxPopup>(messageBoxPopupData);
                    break;
                // An advanced swap result resets all advanced selections, then shows the message
                // box data prepared on the blackboard.
                case MessageDefine.EVENT_AdvancedHeroChangeGetResult:
                    _windowData.advancedData.sourceHeroInfo = null;
                    _windowData.advancedData.targetHeroID = 0;
                    _windowData.advancedData.starInfo = null;
                    _windowData.advancedData.poolInfo = null;
                    _windowData.advancedData.SelectedMaterialUserHeroIDList.Clear();
                    RefreshUI();
                    var data = GS2CSHandler.BlackBoard.GetInfo<MessageBoxPopupData>("HeroAdvancedChangeOtherGoods");
                    DQWindowManager.Instance.OpenWindow<UIMessageBoxPopup>(data);
                    break;
                // Diamond counterpart of the cost reply: the parked id is matched against the
                // diamond valid list built at the last refresh of page 1.
                case MessageDefine.EVENT_DiamondHeroChangeCostGetResult:
                    int targetID = GS2CSHandler.BlackBoard.GetInfo<int>("HeroDiamondChangeWaitingHeroID");
                    _windowData.diamondData.chosenHero = ListExtension.FindInternal(_windowData.diamondData.validHeroList, t => t.UserData.UserHeroId == targetID);
                    _windowData.diamondData.targetHeroID = 0;
                    _windowData.diamondData.changeCost = GS2CSHandler.BlackBoard.GetInfo<int>("HeroDiamondChangeCost");
                    RefreshUI();
                    break;
                // Diamond result: stores the target, redraws, then lets the diamond page play its
                // own effect and plays the shared swap sound.
                case MessageDefine.EVENT_DiamondHeroChangeHeroGetResult:
                    _windowData.diamondData.targetHeroID = GS2CSHandler.BlackBoard.GetInfo<int>("HeroDiamondChangeResultHeroID");
                    _windowData.diamondData.targetHeroLevel = GS2CSHandler.BlackBoard.GetInfo<int>("HeroDiamondChangeResultHeroLevel");
                    _windowData.diamondData.targetHeroName = HeroManager.Instance.GetTemplateHeroInfo(_windowData.diamondData.targetHeroID).LocalTitle;
                    RefreshUI();
                    _diamondPage.ShowFx();
                    CommonConfig.Instance.PlayCommonSoundEffect(ECommonSound.英雄置换);
                    break;
                // After a kept diamond swap, the 4-star list is rebuilt and advanced selections
                // are cleared before the redraw and reward popup, as in the standard keep case.
                case MessageDefine.EVENT_DiamondHeroChangeResultKeepSuccessful:
                    _windowData.diamondData.chosenHero = null;
                    _windowData.diamondData.targetHeroID = 0;
                    _windowData.diamondData.validHeroList = ListExtension.FindAllInternal(User.Me.GetHeroes(), t =>
                        t.HeroTemplate.Star == 4);
                    _windowData.advancedData.sourceHeroInfo = null;
                    _windowData.advancedData.targetHeroID = 0;
                    RefreshUI();
                    var diamondKeepItem = GS2CSHandler.BlackBoard.GetInfo<HeroInfo>("HeroDiamondChangeSaveNewHero");
                    MessageBoxPopupData diamondMsg = new MessageBoxPopupData()
                    {
                        MessageType = MessageBoxType.获得英雄弹窗,
                        RewardList = new List<CommonReward>(){new CommonReward(diamondKeepItem)}
                    };
                    DQWindowManager.Instance.OpenWindow<UIMessageBoxPopup>(diamondMsg);
                    break;
            }
        }
    }
}
