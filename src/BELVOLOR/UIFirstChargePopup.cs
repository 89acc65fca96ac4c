/*
 * Popup with two tabs, 首充活动 and 累充活动, each with three day tags and a reward list per day. All
 * state lives in the FirstChargePopupData given to Open: the current tab, one page per tab, and on
 * each page the chosen day tag. Click handlers change that state and call RefreshUI, which redraws
 * the whole popup from it. When a tab's page is null, the handlers and RefreshUI request it and
 * return instead. HandleLogic2UIMessage takes fresh pages from the GS2CSHandler blackboard on
 * messages 162 and 163 and redraws.
 */
using MMLib;
using MMLib.UI;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace BELVOLOR
{
    [UIWindow("ActivityPopup/FirstChargePopup", UIWindowType.Popup, 900, false)]
    public class UIFirstChargePopup : UIBaseWindow
    {
        private GameObject _closeButton;
        private CommonRewardItemUI _mainReward;
        private Transform _rewardItem;
        private GameObject _day1Button;
        private GameObject _day2Button;
        private GameObject _day3Button;
        private Text _gotTag;
        private GameObject _goRechargeButton;
        private Text _goGetText;
        private GameObject _goGetButton;

        private GameObject activityTags;
        private Image _firstChargeActivityTag;
        private Image _totalChargeActivityTag;
        private Text _totalChargeNumLabel;

        private Text _valueLabel;
        private Text _totalChargeActivityTagLabel;
        private Image _staticImg;
        private Image _staticImg2;

        /// <summary>
        /// Set in Open and read by every handler and by RefreshUI without a null check, so Open
        /// must run with a FirstChargePopupData before any click or message arrives.
        /// </summary>
        private FirstChargePopupData _uidata;

        /// <summary>
        /// Caches every child used later, by fixed paths relative to the window root. Init and
        /// RefreshUI rely on all of these fields being filled.
        /// </summary>
        protected override void LoadContent()
        {
            _closeButton = UIUtil.FindComponent<Transform>(transform, "bg/closeButton").gameObject;
            _mainReward = UIUtil.SetComponent<CommonRewardItemUI>(transform, "bg/mainRewardBg/mainReward");
            _rewardItem = UIUtil.FindComponent<Transform>(transform, "bg/rewardItem");
            _day1Button = UIUtil.FindComponent<Transform>(transform, "bg/tags/day1Button").gameObject;
            _day2Button = UIUtil.FindComponent<Transform>(transform, "bg/tags/day2Button").gameObject;
            _day3Button = UIUtil.FindComponent<Transform>(transform, "bg/tags/day3Button").gameObject;
            _gotTag = UIUtil.FindComponent<Text>(transform, "bg/gotTag");
            _goRechargeButton = UIUtil.FindComponent<Transform>(transform, "bg/goRechargeButton").gameObject;
            _goGetButton = UIUtil.FindComponent<Transform>(transform, "bg/goGetButton").gameObject;
            _goGetText = UIUtil.FindComponent<Text>(transform, "bg/goGetButton/text");
            _staticImg = UIUtil.FindComponent<Image>(transform, "bg/staticImg");
            _staticImg2 = UIUtil.FindComponent<Image>(transform, "bg/staticImg2");
            _valueLabel = UIUtil.FindComponent<Text>(transform, "bg/valueCountLabel");

            //activity tags
            activityTags = UIUtil.FindComponent<Transform>(transform, "bg/activityTag").gameObject;
            _firstChargeActivityTag = UIUtil.FindComponent<Image>(transform, "bg/activityTag/firstTag");
            _totalChargeActivityTag = UIUtil.FindComponent<Image>(transform, "bg/activityTag/totalTag");
            _totalChargeActivityTagLabel = UIUtil.FindComponent<Text>(transform, "bg/activityTag/totalTag/text");
            _totalChargeNumLabel = UIUtil.FindComponent<Text>(transform, "bg/currentTotalTag");




        }

        /// <summary>
        /// Runs base.Init first, then wires the six buttons to named handlers. The two tab images
        /// get inline handlers that only switch _uidata.CurrentType and redraw. Clicking the tab
        /// already shown does nothing.
        /// </summary>
        protected override void Init()
        {
            base.Init();
            UIEventListener.Get(_closeButton.gameObject).OnClick = On_closeButton_Click;
            UIEventListener.Get(_day1Button.gameObject).OnClick = On_day1Button_Click;
            UIEventListener.Get(_day2Button.gameObject).OnClick = On_day2Button_Click;
            UIEventListener.Get(_day3Button.gameObject).OnClick = On_day3Button_Click;
            UIEventListener.Get(_goRechargeButton.gameObject).OnClick = On_goRechargeButton_Click;
            UIEventListener.Get(_goGetButton.gameObject).OnClick = On_goGetButton_Click;


            UIEventListener.Get(_firstChargeActivityTag.gameObject).OnClick = (a, b) =>
            {
                // Once the first charge is finished, its tab cannot be opened: a localized message
                // is shown and the type stays unchanged.
                if (_uidata.IsFirstChargeFinished)
                {
                    UIUtil.ShowShortMessage(LocalizationHelper.FormatString("Local_CS_JG_277"));
                    return;
                }
                if(_uidata.CurrentType == FirstChargePageType.首充活动)
                {
                    return;
                }

                _uidata.CurrentType = FirstChargePageType.首充活动;
                RefreshUI();

            };
           
            // The total tab has no finished check, so it can be selected whenever it is not
            // already current.
            UIEventListener.Get(_totalChargeActivityTag.gameObject).OnClick = (a, b) =>
            {
                if (_uidata.CurrentType == FirstChargePageType.累充活动)
                {
                    return;
                }
                _uidata.CurrentType = FirstChargePageType.累充活动;
                RefreshUI();
            };
        }

        /// <summary>
        /// Subscribes to the UI2UI and Logic2UI channels. RemoveEventListener passes new delegates
        /// for the same methods on the same instance, and these compare equal to the ones added
        /// here, so removal matches.
        /// </summary>
        protected override void InitEventListener()
        {
            HUSingleton<MMMessageSystem>.Instance.AddListener(new MMMessageSystem.MMMessageDeleate(this.HandleUI2UIMessage), EMessageMainType.UI2UI.ToString());
            HUSingleton<MMMessageSystem>.Instance.AddListener(new MMMessageSystem.MMMessageDeleate(this.HandleLogic2UIMessage), EMessageMainType.Logic2UI.ToString());
        }

        protected override void RemoveEventListener()
        {
            HUSingleton<MMMessageSystem>.Instance.RemoveListener(new MMMessageSystem.MMMessageDeleate(this.HandleUI2UIMessage), EMessageMainType.UI2UI.ToString());
            HUSingleton<MMMessageSystem>.Instance.RemoveListener(new MMMessageSystem.MMMessageDeleate(this.HandleLogic2UIMessage), EMessageMainType.Logic2UI.ToString());
        }

        private void On_closeButton_Click(GameObject obj, PointerEventData eventData)
        {
            DQWindowManager.Instance.CloseWindow<UIFirstChargePopup>();
        }

        /// <summary>
        /// Selects day 1 on the page of the tab shown, so each tab keeps its own chosen day.
        /// Without a page for that tab it only requests the page and returns, and the tag does not
        /// change until the page exists. The day 2 and day 3 handlers follow the same steps with
        /// their own ids.
        /// </summary>
        private void On_day1Button_Click(GameObject obj, PointerEventData eventData)
        {
            FirstChargeActivityPageData target = new FirstChargeActivityPageData();

            if (_uidata.CurrentType == FirstChargePageType.首充活动)
            {
                target = _uidata.FirstChargeActivityData;
                if (target == null)
                {

                    CS2GSHandler.ReqGetFirstRechargePageData();
                    return;
                }
            }
            else
            {
                target = _uidata.TotalChargeActivityData;
                if (target == null)
                {
                    CS2GSHandler.ReqGetTotalChargePageData();
                    return;
                }
            }

            // Reselecting the tag already shown skips a redraw.
            if(target.CurrentTagID == 1)
            {
                return;
            }
            target.CurrentTagID = 1;
            
            RefreshUI();
        }

        private void On_day2Button_Click(GameObject obj, PointerEventData eventData)
        {
            FirstChargeActivityPageData target = new FirstChargeActivityPageData();
            if (_uidata.CurrentType == FirstChargePageType.首充活动)
            {
                target = _uidata.FirstChargeActivityData;
                if (target == null)
                {
                    
                    CS2GSHandler.ReqGetFirstRechargePageData();
                    return;
                }
            }
            else
            {
                target = _uidata.TotalChargeActivityData;
                if (target == null)
                {
                    CS2GSHandler.ReqGetTotalChargePageData();
                    return;
                }
            }
            if (target.CurrentTagID == 2)
            {
                return;
            }
            target.CurrentTagID = 2;
            

            RefreshUI();
        }

        private void On_day3Button_Click(GameObject obj, PointerEventData eventData)
        {
            FirstChargeActivityPageData target = new FirstChargeActivityPageData();
            if (_uidata.CurrentType == FirstChargePageType.首充活动)
            {
                target = _uidata.FirstChargeActivityData;
                if (target == null)
                {

                    CS2GSHandler.ReqGetFirstRechargePageData();
                    return;
                }
            }
            else
            {
                target = _uidata.TotalChargeActivityData;
                if (target == null)
                {
                    CS2GSHandler.ReqGetTotalChargePageData();
                    return;
                }
            }
            if (target.CurrentTagID == 3)
            {
                return;
            }
            target.CurrentTagID = 3;
            RefreshUI();
        }

        /// <summary>
        /// Only requests the diamond purchase page; this popup is not closed here.
        /// </summary>
        private void On_goRechargeButton_Click(GameObject obj, PointerEventData eventData)
        {
            CS2GSHandler.ReqGetBuyDiamondPageData();

        }

        /// <summary>
        /// Claims the reward for the current tab's page, with the same page request when the page
        /// is null. A chosen tag above nextRewardIndex is refused with a localized message. For
        /// example, with nextRewardIndex 2, tag 3 is refused and tag 2 sends the claim request.
        /// </summary>
        private void On_goGetButton_Click(GameObject obj, PointerEventData eventData)
        {
            FirstChargeActivityPageData target = new FirstChargeActivityPageData();
            if (_uidata.CurrentType == FirstChargePageType.首充活动)
            {
                target = _uidata.FirstChargeActivityData;
                if (target == null)
                {
                    CS2GSHandler.ReqGetFirstRechargePageData();
                    return;
                }

                if (target.CurrentTagID > target.nextRewardIndex)
                {
                    UIUtil.ShowShortMessage(LocalizationHelper.FormatString("Local_CS_JG_134"));
                    return;
                }
                CS2GSHandler.ReqGetFirstRechargeReward();
            }
            else
            {
                target = _uidata.TotalChargeActivityData;
                if (target == null)
                {
                    CS2GSHandler.ReqGetTotalChargePageData();
                    return;
                }

                if (target.CurrentTagID > target.nextRewardIndex)
                {
                    UIUtil.ShowShortMessage(LocalizationHelper.FormatString("Local_CS_JG_134"));
                    return;
                }
                CS2GSHandler.ReqGetTotalChargeReward();
            }
        }

        /// <summary>
        /// Casts the data with "as", so any other data type leaves _uidata null. It sets the static
        /// image, draws, and then plays tween animation 1.
        /// </summary>
        public override void Open(UIBaseData baseData)
        {
            base.Open(baseData);
            _uidata = baseData as FirstChargePopupData;


            _staticImg.sprite = MMSingleton<UISpriteManager>.Instance.GetLocalSpriteByPath("UI_2.7_9_1");

            RefreshUI();
            
            gameObject.GetComponent<UITweenAnimationController>().PlayTweenAnimation(1, false, null);
        }

        /// <summary>
        /// Redraws in a fixed order: page and tab art, day-tag highlight, rewards, then claim
        /// controls. If the page for the current tab is null, it requests the page and returns
        /// before touching the day tags or rewards.
        /// </summary>
        private void RefreshUI()
        {
            activityTags.gameObject.SetActive(true);
            _totalChargeActivityTagLabel.text = LocalizationHelper.FormatString("Local_CS_JG_273");
            FirstChargeActivityPageData currentData = new FirstChargeActivityPageData();
            // The tab chooses the page, the value label, and the sprites of the two tab images,
            // which swap between tabs so the selected one shows the other art. Only the 累充活动 tab
            // shows the total-charge label.
            if (_uidata.CurrentType == FirstChargePageType.首充活动)
            {
                currentData = _uidata.FirstChargeActivityData;
                if (currentData == null)
                {
                    CS2GSHandler.ReqGetFirstRechargePageData();
                    return;
                }
                _valueLabel.text = LocalizationHelper.FormatString("Local_CS_JG_275");

                _firstChargeActivityTag.sprite = MMSingleton<UISpriteManager>.Instance.GetSprite("Activity", "UI_2.7_3_1");
                _totalChargeActivityTag.sprite = MMSingleton<UISpriteManager>.Instance.GetSprite("Activity", "UI_2.7_3_2");
                _totalChargeNumLabel.gameObject.SetActive(false);
            }
            else
            {
                currentData = _uidata.TotalChargeActivityData;
                if (currentData == null)
                {
                    CS2GSHandler.ReqGetTotalChargePageData();
                    return;
                }
                
                _valueLabel.text = LocalizationHelper.FormatString("Local_CS_JG_276");

                _firstChargeActivityTag.sprite = MMSingleton<UISpriteManager>.Instance.GetSprite("Activity", "UI_2.7_3_2");
                _totalChargeActivityTag.sprite = MMSingleton<UISpriteManager>.Instance.GetSprite("Activity", "UI_2.7_3_1");
                _totalChargeNumLabel.gameObject.SetActive(true);
                // TotalChargeNum is divided by 100 for display, so 1280 shows as 12.8.
                _totalChargeNumLabel.text = LocalizationHelper.FormatString("Local_CS_JG_272", _uidata.TotalChargeNum/100f);
            }

            // All three tags are reset first, so only the chosen one ends up highlighted.
            SetChosenState(false, _day1Button);
            SetChosenState(false, _day2Button);
            SetChosenState(false, _day3Button);

            List<CommonReward> rewardList = new List<CommonReward>();
            // Any CurrentTagID other than 1 or 2 falls through to day 3.
            if (currentData.CurrentTagID == 1)
            {
                SetChosenState(true, _day1Button);
                rewardList = currentData.RewardListDay1;
            }
            else if(currentData.CurrentTagID == 2)
            {
                SetChosenState(true, _day2Button);
                rewardList = currentData.RewardListDay2;
            }
            else
            {
                SetChosenState(true, _day3Button);
                rewardList = currentData.RewardListDay3;
            }

            // The first reward fills the main slot and the rest are spawned as items. Old children
            // are released first, so a redraw does not stack items. An empty list leaves the
            // previously drawn rewards in place.
            if(rewardList.Count > 0)
            {
                CommonReward mainData = rewardList[0];
                _mainReward.RefreshUI(mainData);
                for (int i = 0; i < _rewardItem.childCount; i++)
                {
                    Transform child = _rewardItem.GetChild(i);
                    MMSingleton<ObjectManager>.Instance.ReleaseObject(child.gameObject);
                }
                // Starts at 1 because index 0 is in the main slot, so four rewards spawn three
                // items.
                for (int i = 1; i < rewardList.Count; i++)
                {
                    // Each extra reward is an ObjectManager instance under _rewardItem, wrapped in
                    // a new CommonRewardItemUI. Its local position and scale are reset to zero and
                    // one after it is filled.
                    GameObject rewardItemObj = MMSingleton<ObjectManager>.Instance.Instantiate("Assets/Contents/Prefab/UIWindowPrefab/MessageBoxPopup/CommonRewardItemPrefab.prefab", _rewardItem, 300);
                    CommonRewardItemUI spawnedItem = new CommonRewardItemUI();
                    spawnedItem.SetTransform(rewardItemObj);
                    spawnedItem.RefreshUI(rewardList[i]);
                    spawnedItem.transform.localPosition = new Vector3(0, 0, 0);
                    spawnedItem.transform.localScale = new Vector3(1, 1, 1);
                }
            }


            // The claim controls follow CurrentTagID against nextRewardIndex. With nextRewardIndex
            // 0, only the recharge button shows. With nextRewardIndex 2: tag 1 shows the got tag,
            // tag 3 shows the get button with Local_CS_JG_136, and tag 2 shows it with
            // Local_CS_JG_135 unless isTodayGot picks 136.
            if(currentData.nextRewardIndex == 0)
            {
                _goGetButton.gameObject.SetActive(false);
                _gotTag.gameObject.SetActive(false);
                _goRechargeButton.gameObject.SetActive(true);
                return;
            }
            // Tags below nextRewardIndex show only the got tag.
            if(currentData.CurrentTagID < currentData.nextRewardIndex)
            {
                _goGetButton.gameObject.SetActive(false);
                _gotTag.gameObject.SetActive(true);
                _goRechargeButton.gameObject.SetActive(false);
                return;
            }
            // Later tags still show the get button, but On_goGetButton_Click refuses their claim.
            if (currentData.CurrentTagID > currentData.nextRewardIndex)
            {
                _goGetButton.gameObject.SetActive(true);
                _goGetText.text = LocalizationHelper.FormatString("Local_CS_JG_136");
                _gotTag.gameObject.SetActive(false);
                _goRechargeButton.gameObject.SetActive(false);
                return;
            }
            // Only a tag equal to nextRewardIndex reaches this point; isTodayGot chooses only the
            // button text.
            if (currentData.isTodayGot)
            {
                _goGetButton.gameObject.SetActive(true);
                _goGetText.text = LocalizationHelper.FormatString("Local_CS_JG_136");
                _gotTag.gameObject.SetActive(false);
                _goRechargeButton.gameObject.SetActive(false);
            }
            else
            {
                _goGetButton.gameObject.SetActive(true);
                _goGetText.text = LocalizationHelper.FormatString("Local_CS_JG_135");
                _gotTag.gameObject.SetActive(false);
                _goRechargeButton.gameObject.SetActive(false);
            }

           
        }

        /// <summary>
        /// Swaps the tag's sprite and the colour style of its first two children. The object needs
        /// an Image and at least two children that carry StyleText.
        /// </summary>
        private void SetChosenState(bool isChosen, GameObject obj)
        {
            if (isChosen)
            {
                obj.GetComponent<Image>().sprite = MMSingleton<UISpriteManager>.Instance.GetSprite("Activity", "UI_2.7_2_2");
                obj.transform.GetChild(0).GetComponent<StyleText>().FontColorStyle = StyleText.ColorStyle.ButtonYellowText;
                obj.transform.GetChild(1).GetComponent<StyleText>().FontColorStyle = StyleText.ColorStyle.ButtonYellowText;
            }
            else
            {
                obj.GetComponent<Image>().sprite = MMSingleton<UISpriteManager>.Instance.GetSprite("Activity", "UI_2.7_2_1");
                obj.transform.GetChild(0).GetComponent<StyleText>().FontColorStyle = StyleText.ColorStyle.ButtonBlueText;
                obj.transform.GetChild(1).GetComponent<StyleText>().FontColorStyle = StyleText.ColorStyle.ButtonBlueText;
            }

        }

        private void HandleUI2UIMessage(object sender, MMMessageEventArgs e)
        {
            int msgId = e.MsgId;
            switch (msgId)
            {
                
            }
        }

        /// <summary>
        /// On 162 and 163, replaces the tab's page with the blackboard copy but carries over the
        /// chosen day tag, or uses 1 when there was no earlier page. A refresh therefore does not
        /// jump tags. On 163 it also stores the total charge number read from the blackboard.
        /// </summary>
        private void HandleLogic2UIMessage(object sender, MMMessageEventArgs e)
        {
            int msgId = e.MsgId;
            switch (msgId)
            {
                case 162:
                    FirstChargeActivityPageData temp = GS2CSHandler.BlackBoard.GetInfo<FirstChargeActivityPageData>("GetFirstChargePageData", null);
                    int currentTag = 1;
                    if(_uidata.FirstChargeActivityData !=null)
                    {
                        currentTag = _uidata.FirstChargeActivityData.CurrentTagID;
                    }
                    _uidata.FirstChargeActivityData = temp;
                    _uidata.FirstChargeActivityData.CurrentTagID = currentTag;
                    RefreshUI();
                    break;
                case 163:
                    FirstChargeActivityPageData temp2 = GS2CSHandler.BlackBoard.GetInfo<FirstChargeActivityPageData>("GetTotalChargePageData", null);
                    int num = GS2CSHandler.BlackBoard.GetInt("CurrentTotalChargeNum");
                    int currentTag2 = 1;
                    if (_uidata.TotalChargeActivityData != null)
                    {
                        currentTag2 = _uidata.TotalChargeActivityData.CurrentTagID;
                    }
                    _uidata.TotalChargeActivityData = temp2;
                    _uidata.TotalChargeNum = num;
                    _uidata.TotalChargeActivityData.CurrentTagID = currentTag2;
                    RefreshUI();
                    break;
            }
        }

    }
}
