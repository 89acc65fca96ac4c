/*
 * Drives the hero summon screen: it looks up its widgets once, routes clicks to summon, redeem and
 * navigation requests, and redraws itself whenever the logic layer posts a reply on the Logic2UI,
 * NewLogic2UI or UI2UI channels. Replies are read from the shared GS2CSHandler.BlackBoard under
 * string keys, copied into _summonWindowData, and then RefreshUI redraws everything from that
 * object. Pages are numbered from 0: page 0 is the common summon content, then one page per
 * time-limited summon, then the daily-change page when one exists. Arrow clicks only write a
 * target page ID to the blackboard and send a request; the page changes when the reply arrives.
 * OnUpdate counts down activity timers once per second.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using MMLib;
using MMLib.UI;
using Spine;
using Spine.Unity;
using System.Collections.Generic;
using DG.Tweening;

namespace BELVOLOR
{
    /// <summary>
    /// Page layout shared by DealArrows, DealDots and the arrow handlers: with
    /// TimeLimitedSummonCount = 2 and DailyChangeSummonCount = 1 there are four pages, where 0 is
    /// common, 1 and 2 are time-limited, and 3 is daily-change.
    /// </summary>
    [UIWindow("SummonWindow/SummonWindow", UIWindowType.Normal)]
    public class UISummonWindow : UIBaseWindow
    {
        /// <summary>
        /// The slider component is read from this transform in RefreshUI, so the lookup keeps only
        /// the transform.
        /// </summary>
        private Transform _summonProgressSlider;
        private Text _summonProgressText;

        private Image _summonChest;
        private SkeletonGraphic _chestSpine;
        private Image _summonTipButton;

        /// <summary>
        ///上面是道具栏
        /// </summary>

        private Text _friendshipRemainValue;
        private Text _advanceRemainValue;
        private Image _advanceCostIcon;
        private Text _advanceSummonCostValue;
        private Image _advanceTenCostIcon;
        private Text _advanceTenSummonCostValue;
        /// <summary>
        /// 中间是价格
        /// </summary>
        private Text _friend1CostValue;
        private Text _friend10CostValue;
        /// <summary>
        /// 下面是按钮
        /// </summary>

        private Image _tagToTavern;
        private Image _tagToHeroChange;
        private UILockPanel _tagToHeroChangeLock;


        /// <summary>
        /// Shown only while _summonWindowData.timeRemain is above zero; OnUpdate keeps its date
        /// text counting down.
        /// </summary>
        private GameObject _extraUpShowObj;
        private Image _extraUpShowIcon;
        private Text _extraUpShowDate;

        private GameObject _extraStaticText;

        private GameObject _extraNewHeroShowObj;

        private Transform _friendshipSummonOneBtn;
        private Transform _friendshipSummonTenBtn;

        private Transform _advanceSummonOneBtn;
        private Transform _advanceSummonTenBtn;


        private Transform _returnButton;
        /// <summary>
        /// Shows the result list after a summon; it is kept hidden while the ten-summon effect
        /// plays.
        /// </summary>
        private UISummonSuccessPop _summonSuccessPop;

        /// <summary>
        /// Root of the ten-summon spine effect; ShowTenSummonResult shows it and ShowRealTenSummon
        /// hides it again.
        /// </summary>
        private GameObject _summonTenEffect;
        private SkeletonGraphic _summonTenSpine;

        /// <summary>
        /// Holds all page state, counts, costs and timers. It is replaced outright in Open and on
        /// QuerySummonPageData, so nothing should keep a reference to an older copy.
        /// </summary>
        private UISummonWindowData _summonWindowData;


        /// <summary>
        /// Three "new" dot markers: the tavern tag, the summon tag, and the single advanced summon
        /// button. The last two always take the same flag.
        /// </summary>
        private NewDotHelper _pubNew;
        private NewDotHelper _summonNew;
        private NewDotHelper _summonBtnNew;

        private Transform _dots;
        private GameObject _leftArrow;
        private GameObject _rightArrow;
        /// <summary>
        /// 新UI逻辑
        /// </summary>
        private TimeLimitedSummonPageUI _timeLimitedSummonPage;
        private DailyChangeSummonPageUI _dailyChangeSummonPage;
        private Transform _commonSummonPage;
        /// <summary>
        /// Looping arrow tweens, built once in LoadContent and restarted by DealArrows whenever the
        /// arrows are shown.
        /// </summary>
        DG.Tweening.Tweener leftTween;
        DG.Tweening.Tweener rightTween;
        AnimationCurve arrowCurve;
        /// <summary>
        /// Dot images for the current page count, rebuilt on every DealDots call and indexed by
        /// CurrentPageID.
        /// </summary>
        List<Image> dotsList = new List<Image>();
        /// <summary>
        /// Resolves every widget by its hierarchy path under this transform and builds the arrow
        /// tweens. Any path that is missing from the prefab surfaces in this method.
        /// </summary>
        protected override void LoadContent()
        {
            
            _summonProgressSlider = UIUtil.FindComponent<Transform>(this.transform, "allContent/content/summonProgressSlider");
            _summonProgressText = UIUtil.FindComponent<Text>(_summonProgressSlider.transform, "summonProgressText");

            _summonChest = UIUtil.FindComponent<Image>(this.transform, "allContent/content/summonChest");
            _chestSpine = UIUtil.FindComponent<SkeletonGraphic>(this._summonChest.transform, "chest");
            _summonTipButton = UIUtil.FindComponent<Image>(this.transform, "allContent/content/summonTipButton");

            _friendshipRemainValue = UIUtil.FindComponent<Text>(this.transform, "allContent/content/friendSummon/friendshipRemain/friendshipValue");
            _advanceRemainValue = UIUtil.FindComponent<Text>(this.transform, "allContent/content/advanceSummon/advanceRemain/advanceValue");
            _advanceCostIcon = UIUtil.FindComponent<Image>(this.transform, "allContent/content/advanceSummon/advanceSummonButton/summonCost/icon");
            _advanceSummonCostValue = UIUtil.FindComponent<Text>(this.transform, "allContent/content/advanceSummon/advanceSummonButton/summonCost/summonCostValue");
            _advanceTenCostIcon = UIUtil.FindComponent<Image>(this.transform, "allContent/content/advanceSummon/advanceSummonTenButton/summonCost/icon");
            _advanceTenSummonCostValue= UIUtil.FindComponent<Text>(this.transform, "allContent/content/advanceSummon/advanceSummonTenButton/summonCost/summonCostValue");
            _friend1CostValue = UIUtil.FindComponent<Text>(this.transform, "allContent/content/friendSummon/friendSummonButton/summonCost/summonCostValue");
            _friend10CostValue = UIUtil.FindComponent<Text>(this.transform, "allContent/content/friendSummon/friendSummonTenButton/summonCost/summonCostValue");

            _friendshipSummonOneBtn = UIUtil.FindComponent<Transform>(this.transform, "allContent/content/friendSummon/friendSummonButton");
            _friendshipSummonTenBtn = UIUtil.FindComponent<Transform>(this.transform, "allContent/content/friendSummon/friendSummonTenButton");

            _advanceSummonOneBtn = UIUtil.FindComponent<Transform>(this.transform, "allContent/content/advanceSummon/advanceSummonButton");
            _advanceSummonTenBtn = UIUtil.FindComponent<Transform>(this.transform, "allContent/content/advanceSummon/advanceSummonTenButton");

            _returnButton = UIUtil.FindComponent<Transform>(this.transform, "allContent/returnButton");
            _summonSuccessPop = UIUtil.SetComponent<UISummonSuccessPop>(this.transform, "allContent/summonSuccessPop");
            _summonTenEffect = UIUtil.FindComponent<Transform>(this.transform, "allContent/summonTenEffect").gameObject;
            _summonTenSpine = UIUtil.FindComponent<SkeletonGraphic>(this.transform, "allContent/summonTenEffect/effect");
            _tagToTavern = UIUtil.FindComponent<Image>(this.transform, "allContent/topBar/tavernTag/icon");
            _tagToHeroChange = UIUtil.FindComponent<Image>(this.transform, "allContent/topBar/heroChangeTag/icon");
            _tagToHeroChangeLock = UIUtil.SetComponent<UILockPanel>(this.transform, "allContent/topBar/heroChangeTag/lockBg");
            _pubNew = UIUtil.SetComponent<NewDotHelper>(this.transform, "allContent/topBar/tavernTag");
            _summonNew = UIUtil.SetComponent<NewDotHelper>(this.transform, "allContent/topBar/summonTag");
            _summonBtnNew = UIUtil.SetComponent<NewDotHelper>(this.transform, "allContent/content/advanceSummon/advanceSummonButton");
            _dots = UIUtil.FindComponent<Transform>(transform, "allContent/dots");
            _leftArrow = UIUtil.FindComponent<Transform>(transform, "allContent/leftArrow").gameObject;
            _rightArrow = UIUtil.FindComponent<Transform>(transform, "allContent/rightArrow").gameObject;
            _timeLimitedSummonPage = UIUtil.SetComponent<TimeLimitedSummonPageUI>(transform, "allContent/timeLimitContent");
            _commonSummonPage = UIUtil.FindComponent<Transform>(transform, "allContent/content");
            _dailyChangeSummonPage = UIUtil.SetComponent<DailyChangeSummonPageUI>(transform, "allContent/dailyChangeContent");
            // The easing curve comes from an asset loaded as a temporary resource, and only its
            // AnimationCurve is kept.
            arrowCurve = MMSingleton<ResourceManager>.Instance.Load<UIAnimationCurveObject>("Assets/Contents/Prefab/UI/summonArrowCurve.asset",EUnloadResType.ETempResource).AnimationCurve;
            // Each arrow animates toward a fixed anchored position (x of -320 or 320, y of 16)
            // over half a second. SetLoops(-1) repeats this with no end, so the arrows keep moving
            // while they are shown.
            leftTween=_leftArrow.transform.GetComponent<RectTransform>().DOAnchorPos(new UnityEngine.Vector2(-320f,16f),0.5f,false).SetEase(arrowCurve);
            leftTween.SetLoops(-1);
            rightTween = _rightArrow.transform.GetComponent<RectTransform>().DOAnchorPos(new UnityEngine.Vector2(320f, 16f), 0.5f, false).SetEase(arrowCurve);
            rightTween.SetLoops(-1);
            _extraUpShowObj=UIUtil.FindComponent<Transform>(this.transform, "allContent/content/advanceSummon/extraShow").gameObject;
            _extraUpShowIcon=UIUtil.FindComponent<Image>(this.transform, "allContent/content/advanceSummon/extraShow/iconShow");
            _extraUpShowDate=UIUtil.FindComponent<Text>(this.transform, "allContent/content/advanceSummon/extraShow/showDate");


            _extraNewHeroShowObj= UIUtil.FindComponent<Transform>(this.transform, "allContent/content/advanceSummon/newHeroShow").gameObject;
        }

        /// <summary>
        /// Subscribes the three handlers to their channels. RemoveEventListener must detach the
        /// same handlers from the same channel names, or a closed window would keep receiving
        /// messages.
        /// </summary>
        protected override void InitEventListener()
        {
            HUSingleton<MMMessageSystem>.Instance.AddListener(this.HandleLogic2UIMessage, "Logic2UI");
            HUSingleton<MMMessageSystem>.Instance.AddListener(this.HandleNewLogic2UIMessage, "NewLogic2UI");
            HUSingleton<MMMessageSystem>.Instance.AddListener(this.HandleUI2UIMessage, "UI2UI");
        }

        protected override void RemoveEventListener()
        {
            HUSingleton<MMMessageSystem>.Instance.RemoveListener(this.HandleLogic2UIMessage, "Logic2UI");
            HUSingleton<MMMessageSystem>.Instance.RemoveListener(this.HandleNewLogic2UIMessage, "NewLogic2UI");
            HUSingleton<MMMessageSystem>.Instance.RemoveListener(this.HandleUI2UIMessage, "UI2UI");
        }

        /// <summary>
        /// Only RewardDisplayStart is handled here. It tells the success pop to wait, and any other
        /// UI2UI message is ignored.
        /// </summary>
        private void HandleUI2UIMessage(object sender, MMMessageEventArgs e)
        {
            int msgId = e.MsgId;

            switch (msgId)
            {
                case (int)eUI2UIMsgId.RewardDisplayStart:
                    _summonSuccessPop.SetWaitSignal(true);
                    break;
            }
        }

        /// <summary>
        /// Refreshes the "new" dots from NewLogicManager flags. RefreshCastle drives both the
        /// summon tag and the advanced summon button, so the two always match.
        /// </summary>
        private void HandleNewLogic2UIMessage(object sender, MMMessageEventArgs e)
        {
            int msgId = e.MsgId;
            switch (msgId)
            {
                case (int)eNewLogic2UIMsgId.RefreshPub:
                    this._pubNew.SetNewDot(HUSingleton<NewLogicManager>.Instance.NewPubHero);
                    break;
                case (int)eNewLogic2UIMsgId.RefreshCastle:
                    this._summonNew.SetNewDot(HUSingleton<NewLogicManager>.Instance.NewSummon);
                    this._summonBtnNew.SetNewDot(HUSingleton<NewLogicManager>.Instance.NewSummon);
                    break;
            }
        }

        /// <summary>
        /// Main reply handler. Each case reads the payload the logic layer left on the blackboard,
        /// updates _summonWindowData and redraws. QuerySummonPageData replaces the whole data
        /// object instead of patching it.
        /// </summary>
        private void HandleLogic2UIMessage(object sender, MMMessageEventArgs e)
        {
            int msgId = e.MsgId;

            switch (msgId)
            {
                //召唤数据返回
                case (int)eLogic2UIMsgId.RefreshTenSummonInfo:

                    // If "summonType" is missing, the default of 0 is used. The DailyDisCount type
                    // takes the animated path; any other type shows the result straight away.
                    int summonType = GS2CSHandler.BlackBoard.GetInfo<int>("summonType", 0);
                    if (summonType == (int)UISummonType.DailyDisCount)
                    {
                        // Starts the chest effect only. The result pop appears later, when
                        // OnChestOpen sees the animation finish and calls ShowRealTenSummon.
                        ShowTenSummonResult();
                        HUSingleton<CommonConfig>.Instance.PlayCommonSoundEffect(ECommonSound.召唤十连抽);
                    }
                    else
                    {
                        ShowRealTenSummon();
                        HUSingleton<CommonConfig>.Instance.PlayCommonSoundEffect(ECommonSound.召唤单抽);
                    }
                   
                    break;
                case (int)eLogic2UIMsgId.RefreshSummonInfo:
                    // Ten-pulls of either currency (Diamond_10, Friend_10) go through the chest
                    // animation. Every other type opens the result pop at once.
                    UISummonType realSummonType = (UISummonType)GS2CSHandler.BlackBoard.GetInfo<int>("summonType", 0);
                    if (realSummonType == UISummonType.Diamond_10 || realSummonType == UISummonType.Friend_10)
                    {
                        ShowTenSummonResult();
                        HUSingleton<CommonConfig>.Instance.PlayCommonSoundEffect(ECommonSound.召唤十连抽);
                    }
                    else
                    {
                        ShowRealTenSummon();
                        HUSingleton<CommonConfig>.Instance.PlayCommonSoundEffect(ECommonSound.召唤单抽);
                    }



                    // A summon made from the daily-change page also redraws that page, because its
                    // round data may have changed with the pull.
                    if (GS2CSHandler.BlackBoard.GetInfo<SummonActivityType>("summonTypeID",SummonActivityType.UnknwonSummonActivity)== SummonActivityType.DailyChangeSummon) {

                        _dailyChangeSummonPage.RefreshActivityPage(_summonWindowData.DailyChangeSummonData);
                    }
                    break;

                case (int)eLogic2UIMsgId.QueryNewHero:

                    // A redeemed hero is shown in a "got hero" popup as a single-item reward list.
                    // The returned summon point total replaces the local one before the redraw.
                    int summonPoint = GS2CSHandler.BlackBoard.GetInfo<int>("summonPoint", 0);

                    HeroInfo heroInfo = GS2CSHandler.BlackBoard.GetInfo<HeroInfo>("newHero", null);
                    var data = new MessageBoxPopupData();
                    data.MessageType = MessageBoxType.获得英雄弹窗;
                    data.RewardList = new List<CommonReward>();
                    data.RewardList.Add(new CommonReward(heroInfo));
                    DQWindowManager.Instance.OpenWindow<UIMessageBoxPopup>(data);
                    _summonWindowData.SummonPoint = summonPoint;
                    RefreshUI();
                    UIUtil.CheckIfOpenHightStarPage(heroInfo);
                    break;
                //刷新免费召唤邀请卡券数量
                case (int)eLogic2UIMsgId.RefreshFreeFirendShipTicketNum:
                    RefreshUI();
                    break;
                // The target page ID written before the request becomes the current page. The page
                // count is taken from the list length, so the dots and arrows match the pages that
                // came back.
                case (int)eLogic2UIMsgId.QueryTimeLimitedSummonData:
                    _summonWindowData.TimeLimitedSummonDataList = GS2CSHandler.BlackBoard.GetInfo<List<TimeLimitedSummonData>>("TimeLimitedSummonPageData");
                    _summonWindowData.TimeLimitedSummonCount = _summonWindowData.TimeLimitedSummonDataList.Count;
                    _summonWindowData.CurrentPageID = GS2CSHandler.BlackBoard.GetInt("TimeLimitedSummonTargetPageID");

                    
                    RefreshUI();
                    break;

                    
                case (int)eLogic2UIMsgId.QueryDailyChangeSummonData:
                    // A daily-change reply always sets its count to 1. It reads the same
                    // target-page key that the time-limited requests use.
                    _summonWindowData.DailyChangeSummonData = GS2CSHandler.BlackBoard.GetInfo<DailyChangeSummonData>("DailyChangeSummonPageData");
                    _summonWindowData.DailyChangeSummonCount = 1;
                    _summonWindowData.CurrentPageID = GS2CSHandler.BlackBoard.GetInt("TimeLimitedSummonTargetPageID");
                    RefreshUI();
                    break;

                case (int)eLogic2UIMsgId.QuerySummonPageData:
                    // Replaces the whole window data object. Page, counts and costs all come from
                    // the new object, and RefreshUI then rebuilds everything from it.
                    _summonWindowData = GS2CSHandler.BlackBoard.GetInfo<UISummonWindowData>("RefreshCommonSummonData");
                    RefreshUI();
                    break;



            }
        }
        /// <summary>
        /// Completion callback for the ten-summon spine, hooked in Init. It reacts only to the
        /// "open" animation on track 2, the track ShowTenSummonResult uses, so other animations
        /// finishing do nothing.
        /// </summary>
        private void OnChestOpen(TrackEntry trackEntry)
        {
            if (trackEntry.Animation.Name == "open" && trackEntry.TrackIndex == 2)
            {

                ShowRealTenSummon();
            }
        }
        /// <summary>
        /// Shows exactly one of the three page roots, then sets the arrows. For example, with T = 2
        /// and D = 1, page 0 is common, page 3 (which equals D + T) is daily-change, and pages 1
        /// and 2 show time-limited entry CurrentPageID - 1.
        /// </summary>
        private void DealArrows()
        {
            //先把所有的相关结构都关掉
            _commonSummonPage.gameObject.SetActive(false);
            _timeLimitedSummonPage.gameObject.SetActive(false);
            _dailyChangeSummonPage.gameObject.SetActive(false);
            if (_summonWindowData.CurrentPageID == 0)
            {
                _commonSummonPage.gameObject.SetActive(true);


            }
            else if (_summonWindowData.DailyChangeSummonCount == 1 && _summonWindowData.CurrentPageID == (_summonWindowData.DailyChangeSummonCount + _summonWindowData.TimeLimitedSummonCount))
            {
                _dailyChangeSummonPage.gameObject.SetActive(true);
                _dailyChangeSummonPage.RefreshActivityPage(_summonWindowData.DailyChangeSummonData);

            }
            else
            {
                _timeLimitedSummonPage.gameObject.SetActive(true);
                // Guards the list index. For page p, entry p - 1 exists only when Count >= p.
                if (_summonWindowData.TimeLimitedSummonDataList.Count >= _summonWindowData.CurrentPageID)
                {

                    _timeLimitedSummonPage.RefreshActivityPage(_summonWindowData.TimeLimitedSummonDataList[_summonWindowData.CurrentPageID - 1]);

                }
            }

            // With no activities only page 0 exists, so both arrows stay hidden and the arrow
            // checks below are skipped.
            if (_summonWindowData.TimeLimitedSummonCount == 0 && _summonWindowData.DailyChangeSummonCount == 0)
            {
                //没有活动箭头可以关掉了
                _leftArrow.gameObject.SetActive(false);
                _rightArrow.gameObject.SetActive(false);
                return;
            }
            else
            {
                //有可以关的话，箭头需要重置
                _leftArrow.gameObject.SetActive(true);
                leftTween.Play();
                _rightArrow.gameObject.SetActive(true);
                rightTween.Play();
            }

            
            //处理当前左右箭头是否需要显示
            if (_summonWindowData.CurrentPageID == 0)
            {
                _leftArrow.gameObject.SetActive(false);

            }
            if (_summonWindowData.CurrentPageID == _summonWindowData.TimeLimitedSummonCount+ _summonWindowData.DailyChangeSummonCount)
            {
                _rightArrow.gameObject.SetActive(false);
            }


        }

        /// <summary>
        /// Rebuilds the page dots, one for each page (T + D + 1). For example, T = 2 and D = 1
        /// gives 4 dots, and the one at CurrentPageID gets the highlight sprite.
        /// </summary>
        private void DealDots()
        {
            //销毁原来的点
            for (int i = 0; i < _dots.childCount; i++)
            {
                // Existing dots go back to ObjectManager instead of being destroyed.
                Transform targetDot = _dots.GetChild(i);
                MMSingleton<ObjectManager>.Instance.ReleaseObject(targetDot.gameObject);
            }

            dotsList.Clear();
            //再重新生成新的点
            for (int i = 0; i < _summonWindowData.TimeLimitedSummonCount+ _summonWindowData.DailyChangeSummonCount+1; i++)
            {
                Image _newDot = MMSingleton<ObjectManager>.Instance.Instantiate("Assets/Contents/Prefab/UIWindowPrefab/GuildBossWindow/PageDotItem.prefab", _dots).GetComponent<Image>();
                dotsList.Add(_newDot);
            }
            foreach (var _dot in dotsList)
            {
                _dot.gameObject.SetActive(true);
               // Every dot starts with the plain sprite. Only the current page's dot is switched
               // afterwards.
               _dot.sprite = MMSingleton<MMLib.UI.UISpriteManager>.Instance.GetSprite("Common", "1_dot_1");
            }
            //然后根据数量判断是否需要把点全部隐藏
            if (_summonWindowData.TimeLimitedSummonCount == 0 && _summonWindowData.DailyChangeSummonCount == 0)
            {
                foreach (var _dot in dotsList)
                {
                    _dot.gameObject.SetActive(false);
                }
            }
            else
                dotsList[_summonWindowData.CurrentPageID].sprite = MMSingleton<UISpriteManager>.Instance.GetSprite("Common", "1_dot_2");

        }

        /// <summary>
        /// Opens the result pop with the rewards left on the blackboard, stores the returned summon
        /// points and redraws the window. It is called directly for single pulls and from
        /// OnChestOpen after the ten-summon effect.
        /// </summary>
        void ShowRealTenSummon()
        {
            _summonTenEffect.SetActive(false);
            _summonSuccessPop.gameObject.SetActive(true);
            _summonWindowData.SummonPoint = GS2CSHandler.BlackBoard.GetInfo<int>("summonPoint", 0);
            List<CommonReward> summonedRewardsList = GS2CSHandler.BlackBoard.GetInfo<List<CommonReward>>("summonedRewardsList");
            MMLogger.Log("有X个物体" + summonedRewardsList.Count);

            var _debugPriceType = (UISummonType)GS2CSHandler.BlackBoard.GetInfo<int>("summonType", 0);
            var _debugPrice = GS2CSHandler.BlackBoard.GetInfo<int>("summonPrice", 0);

            // A "summonTypeID" of 0 stores the price that came back as the new cost for that
            // summon type. RefreshUI and the button checks then use the updated price.
            if (GS2CSHandler.BlackBoard.GetInt("summonTypeID") == 0)
            {
                _summonWindowData.SummonCost[_debugPriceType] = _debugPrice;
            }
            
            
            _summonSuccessPop.RefreshSummonSuccessUI(summonedRewardsList, _debugPriceType, _debugPrice);
            RefreshUI();
            HUSingleton<AudioManager>.Instance.Play("Assets/Contents/Audio/UI/summon.mp3");

        }

        /// <summary>
        /// Hides the result pop and plays "open" once (not looping) on track 2 of the effect spine.
        /// OnChestOpen listens for that same animation and track.
        /// </summary>
        void ShowTenSummonResult(){
            _summonSuccessPop.gameObject.SetActive(false);
            _summonTenEffect.SetActive(true);
        _summonTenSpine.AnimationState.SetAnimation(2,"open",false);

        }


        /// <summary>
        /// Sets the start visuals and attaches every click handler. The handlers read
        /// _summonWindowData when they run, so they work on whichever data object Open or a reply
        /// stored last.
        /// </summary>
        protected override void Init()
        {
            base.Init();
            _summonSuccessPop.gameObject.SetActive(false);

            _chestSpine.AnimationState.SetAnimation(0, "closed", true);

            _summonTenEffect.SetActive(false);

            // Hooked once here. This subscription is what lets the ten-summon flow reach
            // ShowRealTenSummon.
            _summonTenSpine.AnimationState.Complete += OnChestOpen;

            // Chest click: a redeem request is sent only when at least 1000 points are stored, the
            // premium chest privilege is held, and there is room for at least one more hero. In
            // any other case the player gets a popup with a localized explanation.
            UIEventListener.Get(_chestSpine.gameObject).OnClick = (GameObject go, PointerEventData data) =>
            {
                bool isPremiumSummonUnLocked = User.Me.HasPbExtraPrivilege(PbExtraBonusType.高级召唤宝箱解锁);
                if (_summonWindowData.SummonPoint >= 1000f&&isPremiumSummonUnLocked)
                {
                    // A full hero roster sends the hero-count-max text popup event and makes no
                    // request.
                    if (User.Me.LeftHeroCap < 1)
                    {
                       
                        HUSingleton<MMMessageSystem>.Instance.CastEvent((int)eUI2UIMsgId.HeroCountMax, "TextPopup");
                        return;
                    }
                        CS2GSHandler.ReqSummonRedeem();

                }
                else {
                    var _explain = new MessageBoxPopupData();
                    _explain.MessageType = MessageBoxType.白框提示板适配高度;
                    _explain.Content = "Local_CS_ZYY_29".FormatString();
                    DQWindowManager.Instance.OpenWindow<UIMessageBoxPopup>(_explain);
                }

            };

            UIEventListener.Get(_summonTipButton.gameObject).OnClick = (GameObject go, PointerEventData data) =>
            {

                var _explain = new MessageBoxPopupData();
                _explain.MessageType = MessageBoxType.白框提示板适配高度;
                _explain.Content = "Local_CS_JG_50".FormatString();
                DQWindowManager.Instance.OpenWindow<UIMessageBoxPopup>(_explain);

            };

            UIEventListener.Get(this._returnButton.gameObject).OnClick = (GameObject _onClickFrame, PointerEventData eventdata) =>
            {
                // Goes back to the window recorded as the source. Both the castle case and any
                // unknown source open the castle window.
                switch (_summonWindowData.source)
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




            // Both friendship buttons compare the friendship coin balance with the cost stored for
            // that button's type. If it is short, the "not enough" text popup event is sent and no
            // request is made.
            UIEventListener.Get(this._friendshipSummonOneBtn.gameObject).OnClick = (GameObject _onClickFrame, PointerEventData eventdata) =>
            {
                if (User.Me.FriendCoin < _summonWindowData.SummonCost[UISummonType.Friend_1])
                {
                    HUSingleton<MMMessageSystem>.Instance.CastEvent((int)eUI2UIMsgId.FriendshipNotEnough, "TextPopup");
                    return;
                }
                else
                {
                    CS2GSHandler.ReqSummonLottery(UISummonType.Friend_1);
                }




            };

            UIEventListener.Get(this._friendshipSummonTenBtn.gameObject).OnClick = (GameObject _onClickFrame, PointerEventData eventdata) =>
            {
                if (User.Me.FriendCoin < _summonWindowData.SummonCost[UISummonType.Friend_10])
                {
                    HUSingleton<MMMessageSystem>.Instance.CastEvent((int)eUI2UIMsgId.FriendshipNotEnough, "TextPopup");
                    return;
                }
                else
                {
                    CS2GSHandler.ReqSummonLottery(UISummonType.Friend_10);
                }

            };

            // Any advanced summon ticket allows a single advanced pull. With no tickets, the pull
            // goes ahead only when IsDiamondEnough accepts the Diamond_1 cost; otherwise nothing
            // happens in this handler.
            UIEventListener.Get(this._advanceSummonOneBtn.gameObject).OnClick = (GameObject _onClickFrame, PointerEventData eventdata) =>
            {


                if (User.Me.AdvanSummonTicket > 0)
                {
                    CS2GSHandler.ReqSummonLottery(UISummonType.Diamond_1);

                }
                else
                {
                    if (User.Me.IsDiamondEnough(_summonWindowData.SummonCost[UISummonType.Diamond_1]))
                    {
                        CS2GSHandler.ReqSummonLottery(UISummonType.Diamond_1);
                    }

                }
                

            };

            UIEventListener.Get(this._advanceSummonTenBtn.gameObject).OnClick = (GameObject _onClickFrame, PointerEventData eventdata) =>
            {
                // The ten-pull needs at least 10 tickets. With fewer, it falls back to checking
                // the Diamond_10 cost.
                if (User.Me.AdvanSummonTicket >= 10)
                {
                    CS2GSHandler.ReqSummonLottery(UISummonType.Diamond_10);
                }
                else
                {
                    if (User.Me.IsDiamondEnough(_summonWindowData.SummonCost[UISummonType.Diamond_10]))
                    {
                        CS2GSHandler.ReqSummonLottery(UISummonType.Diamond_10);
                    }


                }

            };

            UIEventListener.Get(this._tagToTavern.gameObject).OnClick = (GameObject _onClickFrame, PointerEventData eventdata) =>
            {
                // The tavern tag only sends a request here; no window is opened in this handler.
                CS2GSHandler.ReqPubData();


            };


            UIEventListener.Get(this._tagToHeroChange.gameObject).OnClick = (GameObject _onClickFrame, PointerEventData eventdata) =>
            {
                HeroChangeWindowData windowData = new HeroChangeWindowData();
                // Offers only heroes whose template star rating lies within the configured minimum
                // and maximum, inclusive at both ends. The choice, target and cost start empty or
                // zero.
                windowData.validHeroList = ListExtension.FindAllInternal<HeroInfo>(User.Me.GetHeroes(), t => t.HeroTemplate.Star >= GameConfig.HeroChangeConfigs.AllowedMinStar && t.HeroTemplate.Star <= GameConfig.HeroChangeConfigs.AllowedMaxStar);
                windowData.chosenHero = null;
                windowData.targetHeroID = 0;
                windowData.changeCost = 0;
                DQWindowManager.Instance.OpenWindow<UIHeroChangeWindow>(windowData);


            };
            // Left arrow: from page 1 the request goes back to the common page through
            // ReqSummonPageData. From any later page it requests time-limited data for page
            // CurrentPageID - 1. For example, leaving daily page 3 when T = 2 asks for page 2.
            UIEventListener.Get(_leftArrow.gameObject).OnClick = (GameObject go, PointerEventData data) =>
              {

                  //根据当前页号，判断是刷新成什么页面，切页不需要请求
                  //从最左侧向左是请求召唤界面
                  if (this._summonWindowData.CurrentPageID == 1)
                  {
                      GS2CSHandler.BlackBoard.WriteInfo("TargetSummonActivityType", SummonActivityType.NormalSummon);
                      CS2GSHandler.ReqSummonPageData();
                        return;
                  }
                  GS2CSHandler.BlackBoard.WriteInt("TimeLimitedSummonTargetPageID", _summonWindowData.CurrentPageID -1);
                  CS2GSHandler.ReqGetTimeLimitedSummonData();




              };

            // Right arrow: from the last time-limited page (page T), when a daily-change page
            // exists, it requests that page as T + 1. Otherwise it requests time-limited data for
            // the next page.
            UIEventListener.Get(_rightArrow.gameObject).OnClick = (GameObject go, PointerEventData data) =>
              {
                  //当前如果是最后一个限时召唤,并且下一个是个可显示的日变
                  if (this._summonWindowData.CurrentPageID == this._summonWindowData.TimeLimitedSummonCount&&this._summonWindowData.DailyChangeSummonCount==1)
                  {
                      GS2CSHandler.BlackBoard.WriteInt("TimeLimitedSummonTargetPageID", _summonWindowData.CurrentPageID + 1);
                      CS2GSHandler.ReqDailyChangeSummonPageData();
                      
                      return;
                  }


                  GS2CSHandler.BlackBoard.WriteInt("TimeLimitedSummonTargetPageID", _summonWindowData.CurrentPageID +1);
                  CS2GSHandler.ReqGetTimeLimitedSummonData();

              };
        }

        /// <summary>
        /// Stores the data passed in and draws it. If the blackboard carries a jump target, it then
        /// requests that activity page and returns early, so the new dots, tutorial events and
        /// opening sound further down run only when there is no jump.
        /// </summary>
        public override void Open(UIBaseData baseData)
        {
            base.Open(baseData);
            _summonWindowData = baseData as UISummonWindowData;
            RefreshUI();
            //打开之后的跳转
            SummonActivityType goToSummonActivityType = GS2CSHandler.BlackBoard.GetInfo<SummonActivityType>("TargetSummonActivityType", SummonActivityType.UnknwonSummonActivity);
            if (goToSummonActivityType == SummonActivityType.TimeLimitedSummon) {
                //如果是限时召唤，那么默认跳转到第一个
                GS2CSHandler.BlackBoard.WriteInt("TimeLimitedSummonTargetPageID",1);
                CS2GSHandler.ReqGetTimeLimitedSummonData();
                return;
            }
            if (goToSummonActivityType == SummonActivityType.DailyChangeSummon)
            {
                //如果是日变召唤，那么默认跳转到最后一个
                GS2CSHandler.BlackBoard.WriteInt("TimeLimitedSummonTargetPageID", _summonWindowData.TimeLimitedSummonCount + _summonWindowData.DailyChangeSummonCount);
                CS2GSHandler.ReqDailyChangeSummonPageData();
                return;
            }


            this._pubNew.SetNewDot(HUSingleton<NewLogicManager>.Instance.NewPubHero);
            this._summonNew.SetNewDot(HUSingleton<NewLogicManager>.Instance.NewSummon);
            this._summonBtnNew.SetNewDot(HUSingleton<NewLogicManager>.Instance.NewSummon);
            HUSingleton<MMMessageSystem>.Instance.CastEvent((int)eLogic2UIMsgId.TutorialGetRewardTipsClose, "Tutorial");
            HUSingleton<MMMessageSystem>.Instance.CastEvent((int)eUI2UIMsgId.CloseBoxPopup, "Tutorial");
            HUSingleton<CommonConfig>.Instance.PlayCommonSoundEffect(ECommonSound.酒馆页面开启);

        }

        /// <summary>
        /// Before the unlock stage, the hero change tag ignores clicks (raycastTarget off) and
        /// shows a lock panel. The panel text is filled with the unlock stage's localized name.
        /// From the unlock stage on, both are reversed.
        /// </summary>
        private void SetToHeroChangeLockPanel()
        {
            int unlockStageId = HUSingleton<CommonConfig>.Instance.GetUnlockStageByModuleId(ModuleUnlockType.英雄置换);

            if (User.Me.CurStageId < unlockStageId)
            {
                _tagToHeroChange.GetComponent<Image>().raycastTarget = false;
                _tagToHeroChangeLock.gameObject.SetActive(true);
                _tagToHeroChangeLock.RefreshUI("Local_CS_ZYY_28".FormatString(HUSingleton<StageManager>.Instance.GetStageInfoById(unlockStageId).LocalName));

            }
            else
            {

                _tagToHeroChange.GetComponent<Image>().raycastTarget = true;
                _tagToHeroChangeLock.gameObject.SetActive(false);
            }


        }

        /// <summary>
        /// Central redraw, called after every data change. It draws pages and dots first, then the
        /// lock state, then copies the live balances into the data object before the cost text is
        /// chosen from them.
        /// </summary>
        private void RefreshUI()
        {
            this.DealArrows();
            DealDots();
            SetToHeroChangeLockPanel();

            _summonWindowData.FriendCoinRemain = User.Me.FriendCoin;
            _summonWindowData.AdvanTicketRemain = User.Me.AdvanSummonTicket;


            //检查是否有UP角色，刷新角色召唤界面显示
            ShowUpIcon();
            //检查是否NEW角色，刷新角色召唤界面显示
            ShowNewHeroIcon();
            

            // Progress is measured against a fixed target of 1000. For example, 250 points shows
            // "250/1000" and a slider value of 0.25.
            _summonProgressText.text = $"{ _summonWindowData.SummonPoint}/1000";
            _summonProgressSlider.GetComponent<Slider>().value = (float)_summonWindowData.SummonPoint / 1000f;


            // At 1000 points or more the chest loops its "complete" animation; below that it loops
            // "closed". This matches the redeem check on chest click.
            if (_summonWindowData.SummonPoint >= 1000f)
            {
                _chestSpine.AnimationState.SetAnimation(0, "complete", true);
            }
            else
            {
                _chestSpine.AnimationState.SetAnimation(0, "closed", true);
            }

            _friendshipRemainValue.text = User.Me.FriendCoin.ToString();
            _advanceRemainValue.text = User.Me.AdvanSummonTicket.ToString();
            _friend1CostValue.text = _summonWindowData.SummonCost[UISummonType.Friend_1].ToString();
            _friend10CostValue.text = _summonWindowData.SummonCost[UISummonType.Friend_10].ToString();

            // A Diamond_1 cost of 0 shows localized text in place of a number. Otherwise, with no
            // tickets, the diamond price is shown. With any tickets, the other sprite is shown
            // with a count of "1".
            if (this._summonWindowData.SummonCost[UISummonType.Diamond_1] == 0)
            {
                this._advanceCostIcon.sprite = MMSingleton<UISpriteManager>.Instance.GetSprite("Common", "1_ico_2");
                this._advanceSummonCostValue.text = "Local_CS_ZYY_3".FormatString();
            }

            else if (this._summonWindowData.AdvanTicketRemain == 0)
            {
                this._advanceCostIcon.sprite = MMSingleton<UISpriteManager>.Instance.GetSprite("Common", "1_ico_2");
                this._advanceSummonCostValue.text = _summonWindowData.SummonCost[UISummonType.Diamond_1].ToString();
            }

            else
            {
                this._advanceCostIcon.sprite = MMSingleton<UISpriteManager>.Instance.GetSprite("Common", "1_ico_6");
                this._advanceSummonCostValue.text = "1";
            }

            // The ten-pull shows "10" when at least 10 tickets are held, matching the click
            // handler's threshold. Below that it shows the Diamond_10 price.
            if (_summonWindowData.AdvanTicketRemain >= 10)
            {
                this._advanceTenCostIcon.sprite = MMSingleton<UISpriteManager>.Instance.GetSprite("Common", "1_ico_6");
                this._advanceTenSummonCostValue.text = "10";
            }
            else
            {
                this._advanceTenCostIcon.sprite = MMSingleton<UISpriteManager>.Instance.GetSprite("Common", "1_ico_2");
                this._advanceTenSummonCostValue.text = _summonWindowData.SummonCost[UISummonType.Diamond_10].ToString();
            }

        }

        /// <summary>
        /// Shows the extra panel and its countdown only while timeRemain is positive. OnUpdate
        /// keeps the date text ticking afterwards.
        /// </summary>
        void ShowUpIcon()
        {

            bool showOut = (_summonWindowData.timeRemain > 0) ? true : false;
            this._extraUpShowObj.SetActive(showOut);

            if (showOut == true)
            {
                this._extraUpShowIcon.sprite = MMSingleton<UISpriteManager>.Instance.GetLocalSpriteByPath("3.3_2_1");
                this._extraUpShowDate.text = UIUtil.FormatSecDisplay(_summonWindowData.timeRemain);
            }
        }

        void ShowNewHeroIcon()
        {
            this._extraNewHeroShowObj.SetActive(_summonWindowData.isNewHeroExtraShow);
        }
        /// <summary>
        /// Runs two separate one-second accumulators. The first ticks the activity timers and
        /// redraws only the page that is visible. The second counts down the extra panel timer only
        /// while it is above zero.
        /// </summary>
        public override void OnUpdate()
        {
           
            
            base.OnUpdate();
            //这里处理活动1s的刷新
            tabTimeCount += Time.deltaTime;
            if (tabTimeCount > 1.0f)
            {
                //时限召唤剩余时间处理
                if (_summonWindowData.TimeLimitedSummonDataList.Count != 0)
                {
                    foreach (var _summonData in _summonWindowData.TimeLimitedSummonDataList)
                    {
                        _summonData.RemainSec--;
                        if (_summonData.RemainSec < 0)
                        {
                            _summonData.RemainSec = 0;
                        }
                    }
                    if (_timeLimitedSummonPage.gameObject.activeSelf)
                    {
                        _timeLimitedSummonPage.RefreshTime();
                    }
                }
                //日变召唤剩余时间处理
                if (_summonWindowData.DailyChangeSummonData != null)
                {
                    // Both the activity countdown and the round countdown drop by one second on
                    // each tick.
                    _summonWindowData.DailyChangeSummonData.ActivityRemainSec--;
                    _summonWindowData.DailyChangeSummonData.RoundRemainSec--;
                    if (_dailyChangeSummonPage.gameObject.activeSelf)
                    {
                        _dailyChangeSummonPage.RefreshTime();
                    }

                }
                // Resetting to zero drops the extra time past one second, so each tick takes
                // slightly longer than a second.
                tabTimeCount = 0f;
            }

            //上方出现界面的时间处理
            if (_summonWindowData.timeRemain > 0)
            {
                upShowTimeCount += Time.deltaTime;
                if (upShowTimeCount > 1f)
                {
                    _summonWindowData.timeRemain--;
                    this._extraUpShowDate.text = UIUtil.FormatSecDisplay(_summonWindowData.timeRemain);
                    upShowTimeCount = 0f;
                } 

            }
        }

        /// <summary>
        /// Seconds built up toward the next activity timer tick, compared against 1.0 in OnUpdate.
        /// </summary>
        private float tabTimeCount = 0;
        /// <summary>
        /// Seconds built up toward the next countdown tick of the extra panel timer.
        /// </summary>
        private float upShowTimeCount = 0;

    }
}
