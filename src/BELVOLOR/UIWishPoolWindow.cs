/*
 * Runs a wish-pool wheel window with a normal and an advanced pool, each stored as a
 * WishPoolPageData inside the WishPoolWindowData passed to Open. LoadContent finds the widgets,
 * and Init builds eight reward slots around the wheel and wires the buttons. RefreshUI redraws
 * labels and slots from whichever pool currentWishPoolType selects. Draw, refresh and shop clicks
 * send server requests through CS2GSHandler, and the replies come back as Logic2UI messages that
 * update the window data and then either flash the lights before a redraw or spin the wheel to the
 * drawn slot. OnUpdate ticks once per second to start idle spins and count down the free refresh,
 * while isAnimating blocks the main buttons for a whole draw spin.
 */
using System;
using System.Collections.Generic;
using DG.Tweening;
using MMLib;
using MMLib.UI;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace BELVOLOR
{
    /// <summary>
    /// One window serves both pools: switching type swaps art, prices and balance in place on the
    /// same widgets.
    /// </summary>
    [UIWindow("WishPoolWindow/WishPoolWindow", UIWindowType.Normal)]
    public class UIWishPoolWindow : UIBaseWindow
    {
        private Image _helpBtn;
        private Text _staticText;
        private Image _coloredPart;
        private Transform _indicatorParent;
        private Button _refreshButton;
        private Text _refreshCostLabel;

        private Text _onceCostCoinLabel;
        private Button _onceButton;
        private Text _tenceCostCoinLabel;
        private Button _tenceButton;
        
        private Button _backButton;
        private Button _shopButton;
        private Image _coinButton;
        private Text _coinNumLabel;
        private Button _addCoinButton;
        private Image _costDiamondIcon;
        
        private UIWishResultPopup _resultPopup;
        /// <summary>
        /// Parent of the flash images; it is a child of _coloredPart, so it turns with the wheel
        /// and counts toward Init's child check.
        /// </summary>
        private Transform lights;
        
        /// <summary>
        /// Anchored positions and Z rotations for the eight reward slots, read together by
        /// GenerateRewards so slot i uses element i of each array. The angles step by -45 degrees
        /// per index (22.5, -22.5, -67.5, ...), one eighth of a turn, the same per-index step
        /// RotateToItem uses when aiming the pointer.
        /// </summary>
        private float[] AxisXValueArray = new float[]
            {
                209f, 376f, 493f, 493f, 376f, 209f, 92f, 92f
            };
            private float[] AxisYValueArray = new float[]
            {
                -90f, -90f, -212f, -376f, -494f, -494f, -376f, -212f
            };
            private float[] RotateZValueArray = new float[]
            {
                22.5f, -22.5f, -67.5f, -112.5f, 202.5f, 157.5f, 112.5f, 67.5f
            };
            
        /// <summary>
        /// Every Image under lights, inactive ones included; DoLightRefresh indexes 0 through 7, so
        /// at least eight must exist.
        /// </summary>
        private Image[] _refreshLight;

        private Image indicatorImg;
        private Image roundBgImg;
        private Image centerRoungImg;
        private Image bgTexture;
        
        private Image _onceCostItemIcon;
        private Image _tenceCostItemIcon;
        private Image currentItemIcon;

        private Text currentItemNameLabel;

        private Image topBar;
        private GameObject normalTag;
        private GameObject advancedTag;
        
        private List<CommonRewardItemUI> RewardItemList = new List<CommonRewardItemUI>();
            
        /// <summary>
        /// Seconds gathered since the last one-second tick in OnUpdate; it is reset to zero rather
        /// than reduced by one, so any overshoot past a second is dropped.
        /// </summary>
        float timeCount = 0f;

        /// <summary>
        /// randomAni is the wheel's idle spin, outAni the wheel's draw spin and inAni the pointer's
        /// draw spin; RotateToItem completes and kills randomAni before starting the other two.
        /// </summary>
        Tweener randomAni, outAni, inAni;

        /// <summary>
        /// Set while any wheel spin runs, idle or draw; RandomRotate starts nothing while it is
        /// true.
        /// </summary>
        bool isRotating = false;

        /// <summary>
        /// Set only for the draw spin, from RotateToItem until the pointer tween completes; the
        /// help, refresh and both draw buttons return early while it is true.
        /// </summary>
        bool isAnimating = false;
        
        /// <summary>
        /// Cast from the data given to Open; OnUpdate does nothing until it is set.
        /// </summary>
        private WishPoolWindowData _windowData;

        /// <summary>
        /// Easing curve for the pointer's draw spin, loaded once in Init.
        /// </summary>
        private AnimationCurve rotateCurveHere;
        
        protected override void LoadContent()
        {
            // Paths are relative to this window's transform and must match the prefab hierarchy;
            // the coin bar widgets found here are shared by both pools and relabeled by
            // SetTypeRelatedUI.
            _helpBtn = UIUtil.FindComponent<Image>(transform, "content/bg/helpBtn");
            _staticText = UIUtil.FindComponent<Text>(transform, "content/bg/freeRefreshTimeLabel");
            _coloredPart = UIUtil.FindComponent<Image>(transform, "content/bg/coloredPart");
            _indicatorParent = UIUtil.FindComponent<Transform>(transform, "content/bg/roundBg/indicatorParent");
            _refreshButton = UIUtil.FindComponent<Button>(transform, "content/bg/roundBg/refreshButton");
            _refreshCostLabel = UIUtil.FindComponent<Text>(transform, "content/bg/roundBg/refreshButton/refreshBg/refreshCostLabel");

            _onceButton = UIUtil.FindComponent<Button>(transform, "content/bg/onceButton");
            _onceCostCoinLabel = UIUtil.FindComponent<Text>(transform, "content/bg/onceButton/ticketNumBg/coinNumLabel");
            _tenceButton = UIUtil.FindComponent<Button>(transform, "content/bg/tenceButton");
            _tenceCostCoinLabel = UIUtil.FindComponent<Text>(transform, "content/bg/tenceButton/ticketNumBg/coinNumLabel");
            
            _backButton = UIUtil.FindComponent<Button>(transform, "content/buttonBar/backButton");
            _shopButton = UIUtil.FindComponent<Button>(transform, "content/buttonBar/shopButton");
            _coinButton = UIUtil.FindComponent<Image>(transform, "content/buttonBar/coinButton");
            _coinNumLabel = UIUtil.FindComponent<Text>(transform, "content/buttonBar/coinButton/ticketNumBg/coinNumLabel");
            _addCoinButton = UIUtil.FindComponent<Button>(transform, "content/buttonBar/coinButton/ticketNumBg/addButton");

            // The result popup is set up through SetComponent; RefreshUI hides it and RotateToItem
            // shows it when the pointer stops.
            _resultPopup = UIUtil.SetComponent<UIWishResultPopup>(transform, "wishResultPopup");
            _costDiamondIcon = UIUtil.FindComponent<Image>(transform, "content/bg/roundBg/refreshButton/refreshBg/coinIcon");
            lights = UIUtil.FindComponent<Transform>(transform, "content/bg/coloredPart/lights");
            indicatorImg = UIUtil.FindComponent<Image>(transform, "content/bg/roundBg/indicatorParent/indicator");
            roundBgImg = UIUtil.FindComponent<Image>(transform, "content/bg/roundBg");
            centerRoungImg = UIUtil.FindComponent<Image>(transform, "content/bg/roundBg/indicatorParent/img");
            bgTexture = UIUtil.FindComponent<Image>(transform, "content/bgTexture");

            _onceCostItemIcon = UIUtil.FindComponent<Image>(transform, "content/bg/onceButton/ticketNumBg/coinIcon");
            _tenceCostItemIcon = UIUtil.FindComponent<Image>(transform, "content/bg/tenceButton/ticketNumBg/coinIcon");
            currentItemIcon = UIUtil.FindComponent<Image>(transform, "content/buttonBar/coinButton/ticketNumBg/coinIcon");

            currentItemNameLabel = UIUtil.FindComponent<Text>(transform, "content/buttonBar/coinButton/coinBarTitle");

            topBar = UIUtil.FindComponent<Image>(transform, "content/bg/topBar");
            // The two tag objects under the top bar act as the pool switch; RegisterButtonEvents
            // hooks clicks on their GameObjects.
            normalTag = UIUtil.FindComponent<Transform>(transform, "content/bg/topBar/static1").gameObject;
            advancedTag = UIUtil.FindComponent<Transform>(transform, "content/bg/topBar/static2").gameObject;
        }

        protected override void Init()
        {
            base.Init();

            // The true argument includes inactive children, so lights that start hidden are still
            // collected.
            _refreshLight = lights.GetComponentsInChildren<Image>(true);
            RegisterButtonEvents();

            // Slots are built only when _coloredPart has fewer than nine children. If lights is
            // its only child the count is 1, so slots are made; afterward it is 1 + 8 = 9, and a
            // later Init leaves them in place.
            if (_coloredPart.transform.childCount < 9)
            {
                GenerateRewards();
            }

            // Only the AnimationCurve is kept from the loaded asset; RotateToItem uses it as the
            // pointer's ease.
            rotateCurveHere = MMSingleton<ResourceManager>.Instance.Load<UIAnimationCurveObject>("Assets/Contents/Prefab/UI/wishPoolPointerCurve.asset", EUnloadResType.MEM_1MINUS, 300f).AnimationCurve;
        }

        protected override void InitEventListener()
        {
            // Logic2UI carries the server replies that HandleLogic2UIMessage turns into redraws
            // and spins.
            HUSingleton<MMMessageSystem>.Instance.AddListener(HandleUI2UIMessage, "UI2UI");
            HUSingleton<MMMessageSystem>.Instance.AddListener(HandleLogic2UIMessage, "Logic2UI");

        }

        protected override void RemoveEventListener()
        {
            HUSingleton<MMMessageSystem>.Instance.RemoveListener(HandleUI2UIMessage, "UI2UI");
            HUSingleton<MMMessageSystem>.Instance.RemoveListener(HandleLogic2UIMessage, "Logic2UI");
        }

        private void RegisterButtonEvents()
        {
            // Opens the help text in a message box, but is ignored while a draw spin runs.
            UIEventListener.Get(_helpBtn.gameObject).OnClick = delegate (GameObject go, PointerEventData eventData)
            {
                if(isAnimating)
                {
                    return;
                }

                var prefab = new MessageBoxPopupData();
                prefab.MessageType = MessageBoxType.白框提示板适配高度;
                prefab.Content = LocalizationHelper.FormatString("Local_CS_JG_77");
                DQWindowManager.Instance.OpenWindow<UIMessageBoxPopup>(prefab);
            };

            // Switches to the normal pool locally; its page is already in _windowData, so no
            // request is sent.
            UIEventListener.Get(normalTag).OnClick = delegate (GameObject go, PointerEventData eventData)
            {
                if(_windowData.currentWishPoolType == WishPoolType.Normal)
                {
                    return;
                }

                _windowData.currentWishPoolType = WishPoolType.Normal;
                RefreshUI();
            };
            UIEventListener.Get(advancedTag).OnClick = delegate (GameObject go, PointerEventData eventData)
            {
                // The advanced pool opens if the player's current stage has reached the module's
                // unlock stage, or if the account holds the matching extra privilege. Example:
                // unlock stage 30 with CurStageId 30 passes the first test.
                int unlockStageId = HUSingleton<CommonConfig>.Instance.GetUnlockStageByModuleId(ModuleUnlockType.高级许愿池);
                bool advancedOpenCondition1 = unlockStageId <= User.Me.CurStageId;
                bool advancedOpenCondition2 = User.Me.HasPbExtraPrivilege(PbExtraBonusType.高级许愿池解锁);
                if(advancedOpenCondition1 || advancedOpenCondition2)
                {
                    if(_windowData.currentWishPoolType == WishPoolType.Advanced)
                    {
                        return;
                    }

                    // On the first visit there is no advanced page, so it is requested, and the
                    // switch happens when the reply arrives in case 123, which sets the type and
                    // redraws.
                    if(_windowData.advancedWishPool == null)
                    {
                        CS2GSHandler.ReqGetWishPoolData(WishPoolType.Advanced);
                    }
                    else
                    {
                        _windowData.currentWishPoolType = WishPoolType.Advanced;
                        RefreshUI();
                    }
                }
                else
                {
                    // When locked, the toast names the stage that unlocks the advanced pool.
                    UIUtil.ShowShortMessage(LocalizationHelper.FormatString("Local_CS_ZYY_196", HUSingleton<StageManager>.Instance.GetStageInfoById(unlockStageId).LocalName));
                }
            };

            UIEventListener.Get(_refreshButton.gameObject).OnClick = delegate (GameObject go, PointerEventData eventData)
            {
                if(isAnimating)
                {
                    return;
                }

                WishPoolPageData poolData = new WishPoolPageData();

                // Takes the page of the pool on screen; its RefreshCost decides which path
                // follows.
                if(_windowData.currentWishPoolType == WishPoolType.Normal)
                {
                    poolData = _windowData.normalWishPool;
                }
                else
                {
                    poolData = _windowData.advancedWishPool;
                }

                // A cost of 0 sends the refresh at once with no prompt; any other cost first shows
                // a confirm box naming the cost.
                if(poolData.RefreshCost == 0)
                {
                    CS2GSHandler.ReqRefreshWishPool(_windowData.currentWishPoolType);
                }
                else
                {
                    // If IsDiamondEnough returns false, no box opens and no request is sent.
                    if(User.Me.IsDiamondEnough(poolData.RefreshCost))
                    {
                        var prefab = new MessageBoxPopupData();
                        prefab.MessageType = MessageBoxType.白框双选适配高度;
                        prefab.Content = LocalizationHelper.FormatString("Local_CS_JG_144", poolData.RefreshCost);
                        prefab.OnConfirm = delegate()
                        {
                            CS2GSHandler.ReqRefreshWishPool(_windowData.currentWishPoolType);
                        };
                        DQWindowManager.Instance.OpenWindow<UIMessageBoxPopup>(prefab);    
                    }
                }
            };

            UIEventListener.Get(_shopButton.gameObject).OnClick = delegate (GameObject go, PointerEventData eventData)
            {
                // Two blackboard values are written before the store request so the store reply
                // can read them.
                GS2CSHandler.BlackBoard.WriteInfo("WaitingShopTag", 4);
                GS2CSHandler.BlackBoard.WriteInt("StoreSourceID", 4);
                CS2GSHandler.ReqStoreData();
            };

            UIEventListener.Get(_onceButton.gameObject).OnClick = delegate (GameObject go, PointerEventData eventData)
            {
                if(isAnimating)
                {
                    return;
                }
                
                WishPoolPageData poolData = new WishPoolPageData();

                // Each pool is paid from its own balance, normal from WishCrystal and advanced
                // from AdvancedWishCrystal, against that pool's BuyOncePrice. A short balance
                // shows a toast and sends nothing; otherwise one draw is requested and the result
                // arrives in case 124.
                if(_windowData.currentWishPoolType == WishPoolType.Normal)
                {
                    poolData = _windowData.normalWishPool;

                    if(User.Me.WishCrystal < poolData.BuyOncePrice)
                    {
                        UIUtil.ShowShortMessage(LocalizationHelper.FormatString("Local_CS_JG_78"));
                        return;
                    }

                    CS2GSHandler.ReqWishPoolCall(1, _windowData.currentWishPoolType);
                }
                else
                {
                    poolData = _windowData.advancedWishPool;

                    if(User.Me.AdvancedWishCrystal < poolData.BuyOncePrice)
                    {
                        // The toast names item 30, the same item whose icon and name
                        // SetTypeRelatedUI shows for the advanced pool.
                        UIUtil.ShowShortMessage(LocalizationHelper.FormatString("Local_CS_JG_74", HUSingleton<GoodDataManager>.Instance.GetItemInfo(30).LocalName));
                        return;
                    }

                    CS2GSHandler.ReqWishPoolCall(1, _windowData.currentWishPoolType);
                }
            };

            UIEventListener.Get(_addCoinButton.gameObject).OnClick = delegate (GameObject go, PointerEventData eventData)
            {
                // Opens a purchase page whose id depends on the pool type on screen.
                if(_windowData.currentWishPoolType == WishPoolType.Normal)
                {
                    CS2GSHandler.ReqTicketPurchasePage(17);
                }
                else
                {
                    CS2GSHandler.ReqTicketPurchasePage(20);
                }
            };

            UIEventListener.Get(_tenceButton.gameObject).OnClick = delegate (GameObject go, PointerEventData eventData)
            {
                if(isAnimating)
                {
                    return;
                }
                
                WishPoolPageData poolData = new WishPoolPageData();

                // Same checks as the single draw, but against BuyTencePrice, requesting 10 draws.
                if(_windowData.currentWishPoolType == WishPoolType.Normal)
                {
                    poolData = _windowData.normalWishPool;

                    if(User.Me.WishCrystal < poolData.BuyTencePrice)
                    {
                        UIUtil.ShowShortMessage(LocalizationHelper.FormatString("Local_CS_JG_78"));
                        return;
                    }

                    CS2GSHandler.ReqWishPoolCall(10, _windowData.currentWishPoolType);
                }
                else
                {
                    poolData = _windowData.advancedWishPool;

                    if(User.Me.AdvancedWishCrystal < poolData.BuyTencePrice)
                    {
                        UIUtil.ShowShortMessage(LocalizationHelper.FormatString("Local_CS_JG_74", HUSingleton<GoodDataManager>.Instance.GetItemInfo(30).LocalName));
                        return;
                    }

                    CS2GSHandler.ReqWishPoolCall(10, _windowData.currentWishPoolType);
                }
            };

            UIEventListener.Get(_backButton.gameObject).OnClick = delegate (GameObject go, PointerEventData eventData)
            {
                // Closes this window first, then returns to the page recorded as the source; the
                // castle window is also the fallback for any other source.
                DQWindowManager.Instance.CloseWindow<UIWishPoolWindow>();
                
                switch(_windowData.source)
                {
                    case SourcePageEnum.城堡:
                        DQWindowManager.Instance.OpenWindow<UICastleWindow>();
                        break;
                    
                    case SourcePageEnum.任务:
                        TaskDataHelper.ReturnToTaskPopup();
                        break;

                    default:
                        DQWindowManager.Instance.OpenWindow<UICastleWindow>();
                        break;
                }
            };
        }

        public override void Open(UIBaseData baseData)
        {
            base.Open(baseData);
            // RefreshUI runs before the open tween starts, so the first visible frame already
            // shows the chosen pool; isAnimating is then cleared so the buttons respond even if a
            // flag from an earlier draw spin was left set.
            _windowData = baseData as WishPoolWindowData;
            RefreshUI();
            this.isAnimating = false;
            this.gameObject.GetComponent<UITweenAnimationController>().PlayTweenAnimation(1, false, null);
            HUSingleton<CommonConfig>.Instance.PlayCommonSoundEffect(ECommonSound.许愿池页面开启);
        }

        /// <summary>
        /// Redraws everything tied to the current pool: art and prices via SetTypeRelatedUI, the
        /// free-refresh countdown, the eight slots and the refresh cost. It also hides the result
        /// popup, so any redraw clears a result on screen.
        /// </summary>
        void RefreshUI()
        {
            WishPoolPageData poolData;
            if(_windowData.currentWishPoolType == WishPoolType.Normal)
            {
                poolData = _windowData.normalWishPool;
                // The add button is shown only for the normal pool.
                _addCoinButton.gameObject.SetActive(true);
            }
            else
            {
                poolData = _windowData.advancedWishPool;
                _addCoinButton.gameObject.SetActive(false);
            }

            //顶部花里面的picture风格
            SetTypeRelatedUI(_windowData.currentWishPoolType);

            // Countdown text comes from NextFreeRefreshSec; OnUpdate decrements that field and
            // rewrites this label once per second.
            _staticText.text = LocalizationHelper.FormatString("Local_CS_JG_75", UIUtil.FormatSecDisplay(poolData.NextFreeRefreshSec));

            //8个item列表刷新状态
            for(int i = 0; i < poolData.rewardList.Count; ++i)
            {
                // Reward i goes to slot i, so the list order must match the slot positions from
                // GenerateRewards, and the list may hold at most eight entries. Rewards that
                // cannot be taken are grayed.
                RewardItemList[i].RefreshUI(poolData.rewardList[i].reward);
                if(!poolData.rewardList[i].CanGet)
                {
                    RewardItemList[i].SetGray(true);
                }
            }

            // A zero cost shows a localized label instead of a number and hides the diamond icon.
            if(poolData.RefreshCost == 0)
            {
                _refreshCostLabel.text = LocalizationHelper.FormatString("Local_CS_JG_6");
                _costDiamondIcon.gameObject.SetActive(false);
            }
            else
            {
                _refreshCostLabel.text = poolData.RefreshCost.ToString();
                _costDiamondIcon.gameObject.SetActive(true);
            }

            _resultPopup.gameObject.SetActive(false);
        }

        /// <summary>
        /// Starts one idle turn of the wheel, a full 360 degrees over 10 seconds, with the sign set
        /// by isRevert (-360 when true). Repeat calls from OnUpdate do nothing until OnComplete
        /// clears isRotating, and a draw spin also holds it set. The blendable tween adds its
        /// rotation to whatever angle the wheel already has.
        /// </summary>
        void RandomRotate(bool isRevert)
        {
            if(isRotating)
            {
                return;
            }

            isRotating = true;

            if(isRevert)
            {
                randomAni = ((RectTransform)_coloredPart.transform.GetComponent<RectTransform>()).DOBlendableLocalRotateBy(
                    new Vector3(0, 0, -360), 10).OnComplete(delegate()
                    {
                        isRotating = false;
                    });
            }
            else
            {
                randomAni = ((RectTransform)_coloredPart.transform.GetComponent<RectTransform>()).DOBlendableLocalRotateBy(
                    new Vector3(0, 0, 360), 10).OnComplete(delegate()
                    {
                        isRotating = false;
                    });
            }
        }

        /// <summary>
        /// Runs the draw spin. The wheel is zeroed and turned 3600 degrees (ten full turns) over 4
        /// seconds with OutQuint, while the pointer is zeroed and spun over 4.8 seconds to the slot
        /// at itemID. Because 3600 is a whole number of turns, the wheel ends at the angle it
        /// started from, so the slot angles from GenerateRewards still hold when the pointer stops
        /// 0.8 seconds later.
        /// </summary>
        void RotateToItem(int itemID, List<CommonReward> getRewardList, WishPoolType type)
        {
            // Complete fires the idle tween's OnComplete, which clears isRotating; the flag is set
            // again just below so no new idle spin starts.
            randomAni.Complete();
            randomAni.Kill(false);

            isRotating = true;
            isAnimating = true;

            // Zeroing first makes the 3600-degree tween cover exactly ten turns and end at 0,
            // wherever the idle spin left the wheel.
            _coloredPart.transform.localEulerAngles = Vector3.zero;
            outAni = ((RectTransform)_coloredPart.transform.GetComponent<RectTransform>())
            .DOLocalRotate(new Vector3(0, 0, 3600), 4, RotateMode.FastBeyond360).SetEase(Ease.OutQuint);

            // Integer Range excludes the upper bound, so the offset is -15 to 14 degrees, under
            // half of a 45-degree slot either way.
            int random = UnityEngine.Random.Range(-15, 15);

            // The pointer is zeroed too, so its target angle is reached from 0 and the same itemID
            // always ends at the same spot.
            _indicatorParent.transform.localEulerAngles = Vector3.zero;

            // The target angle is -5332.5 - itemID * 45 + random. 45 degrees is one of the eight
            // slots (360 / 8), and -5332.5 is fourteen full turns plus 292.5 degrees. For itemID 2
            // and random 5 the result is -5332.5 - 90 + 5 = -5417.5. RotateMode.FastBeyond360
            // turns the whole way there, and the custom curve shapes the spin.
            inAni = ((RectTransform)_indicatorParent.GetComponent<RectTransform>())
            .DOLocalRotate(new Vector3(0, 0, -5332.5f - itemID * 45f + random), 4.8f, RotateMode.FastBeyond360).SetEase(rotateCurveHere)
            .OnComplete(delegate()
            {
                // The pointer stopping ends the draw: both flags clear, so idle spins and the
                // blocked buttons resume.
                isRotating = false;
                isAnimating = false;

                if(_windowData.currentWishPoolType == WishPoolType.Normal)
                {
                    _coinNumLabel.text = User.Me.WishCrystal.ToString();
                }
                else
                {
                    _coinNumLabel.text = User.Me.AdvancedWishCrystal.ToString();
                }
                
                _resultPopup.gameObject.SetActive(true);

                int onceCost, tenceCost;

                if(_windowData.currentWishPoolType == WishPoolType.Normal)
                {
                    onceCost = _windowData.normalWishPool.BuyOncePrice;
                    tenceCost = _windowData.normalWishPool.BuyTencePrice;
                }
                else
                {
                    onceCost = _windowData.advancedWishPool.BuyOncePrice;
                    tenceCost = _windowData.advancedWishPool.BuyTencePrice;
                }
 
                // Fewer than three rewards is treated as a single draw (true, BuyOncePrice),
                // anything else as a ten draw (false, BuyTencePrice). Example: a list of 1 takes
                // the first branch and a list of 10 the second.
                if(getRewardList.Count < 3)
                {
                    _resultPopup.RefreshSummonSuccessUI(getRewardList, true, onceCost, type);
                }
                else
                {
                    _resultPopup.RefreshSummonSuccessUI(getRewardList, false, tenceCost, type);
                }
            });
        }
        
        /// <summary>
        /// Clears the list and instantiates eight reward item prefabs under _coloredPart, placing
        /// slot i at (AxisXValueArray[i], AxisYValueArray[i]) with Z rotation RotateZValueArray[i]
        /// at 0.85 scale. Each prefab is wrapped in a CommonRewardItemUI, which RefreshUI later
        /// fills by index.
        /// </summary>
        private void GenerateRewards()
        {
            RewardItemList.Clear();
            for(int i = 0; i < 8; ++i)
            {
                GameObject obj = MMSingleton<ObjectManager>.Instance.Instantiate("Assets/Contents/Prefab/UIWindowPrefab/MessageBoxPopup/CommonRewardItemPrefab.prefab", _coloredPart.transform, 300f);
                RectTransform realRect = obj.GetComponent<RectTransform>();
                realRect.anchoredPosition = new Vector2(AxisXValueArray[i], AxisYValueArray[i]);
                realRect.localEulerAngles = new Vector3(0, 0, RotateZValueArray[i]);
                realRect.localScale = new Vector3(0.85f, 0.85f, 0.85f);
                CommonRewardItemUI instance = new CommonRewardItemUI();
                instance.SetTransform(obj);
                RewardItemList.Add(instance);
            }

            // Later UI siblings render on top, so moving lights last draws the flash images over
            // the newly added slots.
            lights.SetAsLastSibling();
        }
        
        /// <summary>
        /// Each time timeCount reaches 1 second it picks an idle spin direction and, if the current
        /// pool has a nonzero RefreshCost, ticks that pool's free-refresh countdown.
        /// </summary>
        public override void OnUpdate()
        {
            base.OnUpdate();

            if(_windowData == null)
            {
                return;
            }

            timeCount += Time.deltaTime;
            if(timeCount >= 1)
            {
                // Range(0, 2) on ints yields 0 or 1, giving even odds for each direction;
                // RandomRotate ignores the call while a spin runs.
                int random = UnityEngine.Random.Range(0, 2);
                if(random == 0)
                {
                    RandomRotate(false);
                }
                else if(random == 1)
                {
                    RandomRotate(true);
                }

                WishPoolPageData poolData;
                if(_windowData.currentWishPoolType == WishPoolType.Normal)
                {
                    // A zero cost means a free refresh is ready, so there is nothing to count.
                    // This return also skips the timeCount reset below, so the tick condition
                    // stays true and this block runs every frame until the cost changes.
                    if(_windowData.normalWishPool.RefreshCost == 0)
                    {
                        return;
                    }
                    _windowData.normalWishPool.NextFreeRefreshSec--;
                    poolData = _windowData.normalWishPool;
                    _staticText.text = LocalizationHelper.FormatString("Local_CS_JG_75", UIUtil.FormatSecDisplay(poolData.NextFreeRefreshSec));
                    // At zero the countdown is set to 10 and fresh pool data is requested.
                    // Example: at 1 the tick shows 0, sets 10 and sends one request; if no reply
                    // replaces the page, the next request goes out ten ticks later.
                    if(_windowData.normalWishPool.NextFreeRefreshSec <= 0)
                    {
                        _windowData.normalWishPool.NextFreeRefreshSec = 10;
                        CS2GSHandler.ReqGetWishPoolData(WishPoolType.Normal);
                    }
                }
                else
                {
                    if(_windowData.advancedWishPool.RefreshCost == 0)
                    {
                        return;
                    }
                    // Same countdown for the advanced pool, requesting advanced data when it runs
                    // out.
                    _windowData.advancedWishPool.NextFreeRefreshSec--;
                    poolData = _windowData.advancedWishPool;
                    _staticText.text = LocalizationHelper.FormatString("Local_CS_JG_75", UIUtil.FormatSecDisplay(poolData.NextFreeRefreshSec));
                    if(_windowData.advancedWishPool.NextFreeRefreshSec <= 0)
                    {
                        _windowData.advancedWishPool.NextFreeRefreshSec = 10;
                        CS2GSHandler.ReqGetWishPoolData(WishPoolType.Advanced);
                    }
                }

                timeCount = 0f;
            }
        }

        /// <summary>
        /// Flashes the first eight lights up to 0.9 alpha over 0.3 seconds and back down to 0 over
        /// another 0.3 seconds. Only light 0's completion calls RefreshUI, so the redraw happens
        /// once, while the lights are at their brightest.
        /// </summary>
        void DoLightRefresh()
        {
            _refreshLight[0].DOFade(0.9f, 0.3f).OnComplete(delegate()
                {
                    RefreshUI();
                    _refreshLight[0].DOFade(0f, 0.3f);
                });
            _refreshLight[1].DOFade(0.9f, 0.3f).OnComplete(delegate()
                {
                    _refreshLight[1].DOFade(0f, 0.3f);
                });
            _refreshLight[2].DOFade(0.9f, 0.3f).OnComplete(delegate()
                {
                    _refreshLight[2].DOFade(0f, 0.3f);
                });
            _refreshLight[3].DOFade(0.9f, 0.3f).OnComplete(delegate()
                {
                    _refreshLight[3].DOFade(0f, 0.3f);
                });
            _refreshLight[4].DOFade(0.9f, 0.3f).OnComplete(delegate()
                {
                    _refreshLight[4].DOFade(0f, 0.3f);
                });
            _refreshLight[5].DOFade(0.9f, 0.3f).OnComplete(delegate()
                {
                    _refreshLight[5].DOFade(0f, 0.3f);
                });
            _refreshLight[6].DOFade(0.9f, 0.3f).OnComplete(delegate()
                {
                    _refreshLight[6].DOFade(0f, 0.3f);
                });
            _refreshLight[7].DOFade(0.9f, 0.3f).OnComplete(delegate()
                {
                    _refreshLight[7].DOFade(0f, 0.3f);
                });
        }

        /// <summary>
        /// Swaps all pool-specific art and numbers: top bar, pointer and wheel sprites with their
        /// sizes, background texture, price labels and icons, balance, currency name and the
        /// pointer's vertical offset. Normal uses item 14 and WishCrystal with a 160x250 pointer, a
        /// 632x746 wheel and y 26; Advanced uses item 30 and AdvancedWishCrystal with 180x270,
        /// 720x768 and y 19. Any other type value changes nothing.
        /// </summary>
        void SetTypeRelatedUI(WishPoolType type)
        {
            switch (type)
            {
                case WishPoolType.Normal:
                    topBar.sprite = MMSingleton<UISpriteManager>.Instance.GetSprite("Activity", "3.11_3_1");
                    
                    // One icon sprite fills the single-draw, ten-draw and balance icons.
                    var iconStr1 = HUSingleton<GoodDataManager>.Instance.GetItemInfo(14).IconPathWithoutBg;
                    Sprite iconSp1 = MMSingleton<UISpriteManager>.Instance.GetSpriteByPath(iconStr1);
                    indicatorImg.sprite = MMSingleton<UISpriteManager>.Instance.GetSprite("Activity", "3.11_1_3");
                    indicatorImg.rectTransform.SetSizeWithCurrentAnchors(RectTransform.Axis.Horizontal, 160f);
                    indicatorImg.rectTransform.SetSizeWithCurrentAnchors(RectTransform.Axis.Vertical, 250f);

                    roundBgImg.sprite = MMSingleton<UISpriteManager>.Instance.GetSprite("Activity", "3.11_1_1");
                    roundBgImg.rectTransform.SetSizeWithCurrentAnchors(RectTransform.Axis.Horizontal, 632f);
                    roundBgImg.rectTransform.SetSizeWithCurrentAnchors(RectTransform.Axis.Vertical, 746f);

                    centerRoungImg.sprite = MMSingleton<UISpriteManager>.Instance.GetSprite("Activity", "3.11_1_4");
                    bgTexture.sprite = MMSingleton<ResourceManager>.Instance.Load<Sprite>("Assets/Contents/UI/Textures/2_UIbg_2.png", EUnloadResType.MEM_1MINUS, 300f);
                    _onceCostItemIcon.sprite = iconSp1;
                    _onceCostCoinLabel.text = _windowData.normalWishPool.BuyOncePrice.ToString();
                    _tenceCostItemIcon.sprite = iconSp1;
                    _tenceCostCoinLabel.text = _windowData.normalWishPool.BuyTencePrice.ToString();
                    _coinNumLabel.text = User.Me.WishCrystal.ToString();

                    currentItemNameLabel.text = HUSingleton<GoodDataManager>.Instance.GetItemInfo(14).LocalName;
                    currentItemIcon.sprite = iconSp1;

                    this._indicatorParent.gameObject.GetComponent<RectTransform>().anchoredPosition = new Vector2(0, 26f);
                    break;
                case WishPoolType.Advanced:
                    topBar.sprite = MMSingleton<UISpriteManager>.Instance.GetSprite("Activity", "3.11_3_2");
                    
                    var iconStr2 = HUSingleton<GoodDataManager>.Instance.GetItemInfo(30).IconPathWithoutBg;
                    Sprite iconSp2 = MMSingleton<UISpriteManager>.Instance.GetSpriteByPath(iconStr2);
                    indicatorImg.sprite = MMSingleton<UISpriteManager>.Instance.GetSprite("Activity", "3.11_2_3");
                    indicatorImg.rectTransform.SetSizeWithCurrentAnchors(RectTransform.Axis.Horizontal, 180f);
                    indicatorImg.rectTransform.SetSizeWithCurrentAnchors(RectTransform.Axis.Vertical, 270f);

                    roundBgImg.sprite = MMSingleton<UISpriteManager>.Instance.GetSprite("Activity", "3.11_2_1");
                    roundBgImg.rectTransform.SetSizeWithCurrentAnchors(RectTransform.Axis.Horizontal, 720f);
                    roundBgImg.rectTransform.SetSizeWithCurrentAnchors(RectTransform.Axis.Vertical, 768f);

                    centerRoungImg.sprite = MMSingleton<UISpriteManager>.Instance.GetSprite("Activity", "3.11_2_4");
                    bgTexture.sprite = MMSingleton<ResourceManager>.Instance.Load<Sprite>("Assets/Contents/UI/Textures/2_UIbg_2_2.png", EUnloadResType.MEM_1MINUS, 300f);
                    _onceCostItemIcon.sprite = iconSp2;
                    _onceCostCoinLabel.text = _windowData.advancedWishPool.BuyOncePrice.ToString();
                    _tenceCostItemIcon.sprite = iconSp2;
                    _tenceCostCoinLabel.text = _windowData.advancedWishPool.BuyTencePrice.ToString();
                    _coinNumLabel.text = User.Me.AdvancedWishCrystal.ToString();

                    currentItemNameLabel.text = HUSingleton<GoodDataManager>.Instance.GetItemInfo(30).LocalName;
                    currentItemIcon.sprite = iconSp2;

                    this._indicatorParent.gameObject.GetComponent<RectTransform>().anchoredPosition = new Vector2(0, 19f);
                    break;
            }
        }

        /// <summary>
        /// 刷新界面消息
        /// </summary>
        private void HandleUI2UIMessage(object sender, MMMessageEventArgs eventArgs)
        {
            int msgId = eventArgs.MsgId;
        }

        /// <summary>
        /// 逻辑推界面消息
        /// </summary>
        private void HandleLogic2UIMessage(object sender, MMMessageEventArgs eventArgs)
        {           
            // Acts on server replies by message id and reads their payloads from the GS2CSHandler
            // blackboard, not from eventArgs.
            int msgId = eventArgs.MsgId;            
            switch (msgId)
            {
                case 7:
                    // Updates the balance label from WishCrystal, whichever pool is on screen.
                    _coinNumLabel.text = User.Me.WishCrystal.ToString();
                    break;
                
                case 122:
                    // The new normal page replaces the stored one and normal becomes current; the
                    // redraw happens inside DoLightRefresh.
                    WishPoolPageData data1 = GS2CSHandler.BlackBoard.GetInfo<WishPoolPageData>("WishPoolData", null);
                    _windowData.normalWishPool = data1;
                    _windowData.currentWishPoolType = WishPoolType.Normal;
                    DoLightRefresh();
                    break;
                
                case 123:
                    WishPoolPageData data2 = GS2CSHandler.BlackBoard.GetInfo<WishPoolPageData>("WishPoolData", null);
                    // When an advanced page is already stored, its prices are copied onto the new
                    // page before it replaces the old one, so the reply's own prices are dropped;
                    // on the first load the reply's prices are kept.
                    if(_windowData.advancedWishPool != null)
                    {
                        data2.BuyOncePrice = _windowData.advancedWishPool.BuyOncePrice;
                        data2.BuyTencePrice = _windowData.advancedWishPool.BuyTencePrice;
                    }
                    _windowData.advancedWishPool = data2;
                    _windowData.currentWishPoolType = WishPoolType.Advanced;
                    DoLightRefresh();
                    break;
                
                case 124:
                    // Draw result: the rewards won, the slot index where the pointer should stop,
                    // a window data snapshot holding the new reward lists, and which pool was
                    // drawn.
                    List<CommonReward> getRewardList = GS2CSHandler.BlackBoard.GetInfo<List<CommonReward>>("WishPoolCallResult", null);
                    int lastPos = GS2CSHandler.BlackBoard.GetInfo<int>("WishPoolCallLastPos", 0);
                    WishPoolWindowData getData = GS2CSHandler.BlackBoard.GetInfo<WishPoolWindowData>("WishPoolData", null);
                    int type = GS2CSHandler.BlackBoard.GetInfo<int>("WishPoolCallType", 0);
                    // RefreshUI runs before the reward list is swapped, so the slots keep the
                    // pre-draw rewards during the spin and the result popup starts hidden; the new
                    // list shows at the next redraw.
                    RefreshUI();
                    // Type 1 takes the normal pool's list from the snapshot; any other value takes
                    // the advanced list.
                    if(type == 1)
                    {
                        _windowData.normalWishPool.rewardList = getData.normalWishPool.rewardList;
                    }
                    else
                    {
                        _windowData.advancedWishPool.rewardList = getData.advancedWishPool.rewardList;
                    }
                    // The spin aims at lastPos and hands the popup the pool type on screen, not
                    // the type read from the blackboard.
                    RotateToItem(lastPos, getRewardList, _windowData.currentWishPoolType);
                    HUSingleton<CommonConfig>.Instance.PlayCommonSoundEffect(ECommonSound.转动许愿池转盘);
                    break;
                
                case 67:
                    // Refreshes the balance label from the currency of the pool on screen, the
                    // same as the case below.
                    _coinNumLabel.text = (_windowData.currentWishPoolType == WishPoolType.Normal ? User.Me.WishCrystal.ToString() : User.Me.AdvancedWishCrystal.ToString());
                    break;
                
                case 48:
                    _coinNumLabel.text = (_windowData.currentWishPoolType == WishPoolType.Normal ? User.Me.WishCrystal.ToString() : User.Me.AdvancedWishCrystal.ToString());
                    break;
            }
        }
    }
}
