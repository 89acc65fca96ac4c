/*
 * Renders a spinning prize-wheel activity. RefreshUI binds the widgets on first use, then fills
 * the wheel slots, banner, countdown and chance labels from SingleChargeRollActivityData, and
 * hides the roll button once the status is 抽完. Pressing the roll button requests a roll. With no
 * chances left and status 未参与, it instead closes the popup and opens the diamond purchase page.
 * RotateToItem plays the spin, and when the pointer tween ends it refreshes with the new data and
 * shows the reward won; isAnimating blocks presses until that refresh clears it.
 */
using System.Collections.Generic;
using MMLib;
using MMLib.UI;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using DG.Tweening;

namespace BELVOLOR
{

    public class SingleChargeRollActivityData
    {
        public int activityIconID;
        public List<CommonReward> RewardItemList = new List<CommonReward>();
        /// <summary>
        /// Parallel to RewardItemList: slot i shows reward i with multiplier i, so this list needs
        /// an entry for every slot that gets filled.
        /// </summary>
        public List<float> multipleValueList = new List<float>();
        public int availableCount;
        public int currentBaseDiamond;
        public string dateTimeLabel;
        public int remainSec;
        public RollStatus rollStatus;
        /// <summary>
        /// Zero switches the next-chance label to a different message.
        /// </summary>
        public int currentNeedPrice;
    }

    public class UISingleChargeRollActivity : DecorateMono
    {
        public SingleChargeRollActivityData pageData;
        /// <summary>
        /// Replaced in LoadContent by the slot components found under the wheel.
        /// </summary>
        DiamondRollMultipleItem[] _rewardsItem = new DiamondRollMultipleItem[8];
        Image _coloredPart;
        Image titleImg;
        Text desLabel;
        Text datetimeLabel;
        Text remainSecLabel;
        GameObject allTimesOverLabel;
        Transform _indicatorParent;
        Text currentBaseDiamondLabel;
        GameObject startButton;
        Text nextChanceDiamondLabel;
        Text currentChanceCountLabel;

        

        /// <summary>
        /// Seconds gathered since the last countdown tick.
        /// </summary>
        float timeFlag=0;
        bool _isInit;
        AnimationCurve rotateCurveHere;
        Tweener outAni;
        Tweener inAni;
        /// <summary>
        /// Set by RotateToItem and cleared by RefreshUI, including the refresh run when the spin
        /// ends.
        /// </summary>
        bool isAnimating;
        void Init()
        {
            _isInit = true;
            LoadContent();
            // This only logs; fewer slots simply means fewer rewards are drawn in RefreshUI.
            if (_coloredPart.transform.childCount < 8)
            {
                MMLogger.Log("转盘元素出现异常：少于8个");
            }
            rotateCurveHere = MMSingleton<ResourceManager>.Instance.Load<UIAnimationCurveObject>("Assets/Contents/Prefab/UI/wishPoolPointerCurve.asset", EUnloadResType.PlaceHolder).AnimationCurve;

            UIEventListener.Get(startButton.gameObject).OnClick = (GameObject obj, PointerEventData eventData) =>
            {
                // Presses are ignored during a spin.
                if (isAnimating)
                    return;

                if (pageData.availableCount > 0)
                {
                    CS2GSHandler_Activity.ReqDoSingleChargeDiamondRoll();
                }
                else
                {
                    if (pageData.rollStatus == RollStatus.未参与)
                    {
                        DQWindowManager.Instance.CloseWindow<UIActivityPopup>();
                        CS2GSHandler.ReqGetBuyDiamondPageData();
                    }
                }
            };
        }

        void LoadContent()
        {
            _coloredPart = UIUtil.FindComponent<Image>(transform, "rollBg/coloredPart");
            _rewardsItem = UIUtil.SetComponentsInChildren<DiamondRollMultipleItem>(_coloredPart.transform);

            titleImg = UIUtil.FindComponent<Image>(transform, "activityBanner/title");
            desLabel = UIUtil.FindComponent<Text>(transform, "activityBanner/Des");
            _indicatorParent = UIUtil.FindComponent<Transform>(transform, "rollBg/roundBg/indicatorParent");
            currentBaseDiamondLabel = UIUtil.FindComponent<Text>(transform, "rollBg/currentBg/value");
            startButton = UIUtil.FindComponent<Image>(transform, "bottomBg/rollButton").gameObject;

            datetimeLabel = UIUtil.FindComponent<Text>(transform, "activityBanner/validDateTime");
            remainSecLabel = UIUtil.FindComponent<Text>(transform, "activityBanner/remainSec");
            nextChanceDiamondLabel = UIUtil.FindComponent<Text>(transform, "bottomBg/nextLabel");
            currentChanceCountLabel = UIUtil.FindComponent<Text>(transform, "bottomBg/remainCount");
            allTimesOverLabel = UIUtil.FindComponent<Transform>(transform, "bottomBg/allTimesOver").gameObject;

        }
        public void Update()
        {
            if (pageData.remainSec <= 0)
                return;

            timeFlag += Time.deltaTime;
            // Ticks once more than a second has gathered, then resets to zero and drops the
            // overshoot.
            if (timeFlag > 1)
            {
                pageData.remainSec--;
                timeFlag = 0;
                remainSecLabel.text = LocalizationHelper.FormatString("Local_CS_JG_262", MMUIHelper.FormatSecDisplay(pageData.remainSec));
            }
        }
        public void RefreshUI(SingleChargeRollActivityData data)
        {
            if (_isInit == false)
                Init();

            pageData = data;
            //播放入场声音
            HUSingleton<CommonConfig>.Instance.PlayCommonSoundEffect(ECommonSound.许愿池页面开启);
            isAnimating = false;

            // Bounded by both lengths: 8 slots with 6 rewards fill slots 0–5 and leave 6 and 7 as
            // they were.
            for (int i = 0; i < _rewardsItem.Length && i < pageData.RewardItemList.Count; i++)
            {                
                _rewardsItem[i].RefreshUI(pageData.RewardItemList[i],pageData.multipleValueList[i]);
            }

            currentBaseDiamondLabel.text = pageData.currentBaseDiamond.ToString();
            titleImg.sprite = UIUtil.GetActivityTitleSprite( pageData.activityIconID);
            desLabel.text = UIUtil.GetActivityBannerDes(pageData.activityIconID);
            datetimeLabel.text = pageData.dateTimeLabel;

            remainSecLabel.text = LocalizationHelper.FormatString("Local_CS_JG_262", MMUIHelper.FormatSecDisplay(pageData.remainSec));
            currentChanceCountLabel.text = LocalizationHelper.FormatString("Local_CS_JG_268", pageData.availableCount);
            nextChanceDiamondLabel.text = LocalizationHelper.FormatString("Local_CS_JG_269", pageData.currentNeedPrice);
            if(pageData.currentNeedPrice == 0)
            {
                nextChanceDiamondLabel.text = LocalizationHelper.FormatString("Local_CS_JG_270");
            }

            // Once all rolls are used, the done label replaces the roll button and the next-chance
            // label.
            bool isAllTimesOver = pageData.rollStatus == RollStatus.抽完;
            allTimesOverLabel.SetActive(isAllTimesOver);
            startButton.SetActive(!isAllTimesOver);
            nextChanceDiamondLabel.gameObject.SetActive(!isAllTimesOver);
        }

        /// <summary>
        /// 旋转效果
        /// </summary>
        /// <param name="itemID">从0开始为第一项</param>
        /// <param name="inReward"></param>
        public void RotateToItem(int itemID, CommonReward inReward, SingleChargeRollActivityData data)
        {
            isAnimating = true;
            // Both parts reset to zero angle so every spin starts from the same pose.
            _coloredPart.transform.localEulerAngles = Vector3.zero;
            // The wheel turns 3600 degrees, ten full turns, over 4 seconds with an easing-out
            // curve.
            outAni = _coloredPart.transform.GetComponent<RectTransform>().DOLocalRotate(new Vector3(0, 0, 3600), 4, RotateMode.FastBeyond360).SetEase(Ease.OutQuint);

            // Integer offset from -15 to 14 degrees; this overload excludes the upper bound.
            var randomError = UnityEngine.Random.Range(-15, 15);
            _indicatorParent.transform.localEulerAngles = Vector3.zero;
            // Slots are 45 degrees apart, eight per turn, so the target steps by 45 per itemID:
            // itemID 2 aims at -5332.5 - 90 = -5422.5 plus the offset. The pointer runs 4.8
            // seconds, longer than the wheel, so its completion marks the end.
            inAni = _indicatorParent.GetComponent<RectTransform>().DOLocalRotate(new Vector3(0, 0, -5332.5f - (itemID * 45) + randomError), 4.8f).SetEase(rotateCurveHere);

            // Completion refreshes with the post-roll data, which also clears isAnimating, then
            // shows the single reward won.
            var endSeq = inAni.OnComplete(() =>
             {
                 RefreshUI(data);
                 var temp = new List<CommonReward>();
                 temp.Add(inReward);
                 UIUtil.ShowRewardPopup(temp);
             });
        }
    }
}
