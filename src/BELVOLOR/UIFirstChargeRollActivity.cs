/*
 * Draws a wheel of reward slots under _coloredPart, with the current base diamond count, banner
 * texts and a countdown. RefreshUI runs Init lazily, stores pageData, fills the slots and sets the
 * start button text from rollStatus. Update counts remainSec down once per second while it is
 * positive. RotateToItem spins the wheel and an indicator. isAnimating blocks the start button
 * until the indicator's tween completes; that completion calls RefreshUI with the new data, which
 * clears the flag, and then shows the won reward.
 */
using MMLib;
using MMLib.UI;
using DG.Tweening;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace BELVOLOR
{
    public class FirstChargeRollActivityData
    {
        public int activityIconID;
        public RollStatus rollStatus;
        public List<CommonReward> RewardItemList = new List<CommonReward>();
        public int currentBaseDiamond;
        public List<float> multipleValueList = new List<float>();
        public string dateTimeLabel;
        public int remainSec;
    }

    public class UIFirstChargeRollActivity : DecorateMono
    {
        public FirstChargeRollActivityData pageData;

        private Image _coloredPart;

        private Image titleImg;
        private Text desLabel;
        private Text datetimeLabel;
        private Text remainSecLabel;
        private float timeFlag;
        /// <summary>
        /// LoadContent replaces this array with the components found under the wheel, so its length
        /// is that of the found set.
        /// </summary>
        private DiamondRollMultipleItem[] _rewardsItem = new DiamondRollMultipleItem[8];

        private Transform _indicatorParent;
        private Text currentItemCountLabel;

        private Text startButtonText;
        private GameObject startButton;


        private bool _isInit;

        private AnimationCurve rotateCurveHere;

        /// <summary>
        /// Checks that the wheel has eight children; fewer only logs, and RefreshUI still fills as
        /// many slots as exist. It also loads the indicator's ease curve and wires the start
        /// button.
        /// </summary>
        void Init()
        {
            _isInit = true;
            LoadContent();
            if(_coloredPart.transform.childCount<8)
            {
                MMLogger.Log("转盘元素出现异常：少于8个");
            }

            rotateCurveHere = MMSingleton<ResourceManager>.Instance.Load<UIAnimationCurveObject>("Assets/Contents/Prefab/UI/wishPoolPointerCurve.asset", EUnloadResType.CacheLogic, 300).AnimationCurve;
            UIEventListener.Get(startButton.gameObject).OnClick = (a, b) =>
            {
                // Clicks during a spin are ignored. 可抽 sends the roll request. 未参与 closes
                // UIActivityPopup and requests the diamond purchase page. Any other status does
                // nothing.
                if (isAnimating)
                {
                    return;
                }
                if (pageData.rollStatus == RollStatus.可抽)
                {
                    CS2GSHandler_Activity.ReqDoFirstChargeDiamondRoll();
                    return;
                }
                else if (pageData.rollStatus == RollStatus.未参与)
                {
                    DQWindowManager.Instance.CloseWindow<UIActivityPopup>();
                    CS2GSHandler.ReqGetBuyDiamondPageData();
                }

            };
        }

        /// <summary>
        /// Counts whole seconds: once more than one second of frame time has built up, it lowers
        /// remainSec by one and redraws the label. timeFlag resets to zero instead of keeping the
        /// spare fraction. It reads pageData, so it relies on RefreshUI having run.
        /// </summary>
        public void Update()
        {
            if (pageData.remainSec <= 0)
            {
                return;
            }
            timeFlag += Time.deltaTime;
            if (timeFlag > 1)
            {
                pageData.remainSec--;
                timeFlag = 0;
                remainSecLabel.text = LocalizationHelper.FormatString("Local_CS_JG_262", MMUIHelper.FormatSecDisplay(pageData.remainSec));
            }

        }

        void LoadContent()
        {

            _coloredPart = UIUtil.FindComponent<Image>(transform, "rollBg/coloredPart");
            _rewardsItem = UIUtil.SetComponentsInChildren<DiamondRollMultipleItem>(_coloredPart.transform);
            titleImg = UIUtil.FindComponent<Image>(transform, "activityBanner/title");
            desLabel = UIUtil.FindComponent<Text>(transform, "activityBanner/Des");
            _indicatorParent = UIUtil.FindComponent<Transform>(transform, "rollBg/roundBg/indicatorParent");
            currentItemCountLabel = UIUtil.FindComponent<Text>(transform, "rollBg/currentBg/value");
            startButton = UIUtil.FindComponent<Image>(transform, "bottomBg/rollButton").gameObject;
            startButtonText = UIUtil.FindComponent<Text>(transform, "bottomBg/rollButton/title");

            datetimeLabel = UIUtil.FindComponent<Text>(transform, "activityBanner/validDateTime");
            remainSecLabel = UIUtil.FindComponent<Text>(transform, "activityBanner/remainSec");




        }


        public void RefreshUI(FirstChargeRollActivityData data)
        {
            if (!_isInit)
            {
                Init();
            }
            pageData = data;
            HUSingleton<CommonConfig>.Instance.PlayCommonSoundEffect(ECommonSound.许愿池页面开启);
            // Clearing the flag here is what re-enables the start button after RotateToItem's
            // completion calls back into this method.
            isAnimating = false;
            // Bounded by both lengths. multipleValueList is read with the same index, so it needs
            // at least as many entries as the rewards drawn.
            for (int i = 0; i < _rewardsItem.Length && i < pageData.RewardItemList.Count; i++)
            {
                _rewardsItem[i].RefreshUI(pageData.RewardItemList[i],pageData.multipleValueList[i]);
            }

            currentItemCountLabel.text = pageData.currentBaseDiamond.ToString();




            titleImg.sprite = UIUtil.GetActivityTitleSprite(pageData.activityIconID);
            desLabel.text = UIUtil.GetActivityBannerDes(pageData.activityIconID);
            datetimeLabel.text = pageData.dateTimeLabel;
            remainSecLabel.text = LocalizationHelper.FormatString("Local_CS_JG_262", MMUIHelper.FormatSecDisplay(pageData.remainSec));
            MMLogger.Log("当前状态是" + pageData.rollStatus);
            if (pageData.rollStatus == RollStatus.可抽)
            {
                startButtonText.text = LocalizationHelper.FormatString("Local_CS_JG_266");
            }
            else if (pageData.rollStatus == RollStatus.未参与)
            {
                startButtonText.text = LocalizationHelper.FormatString("Local_CS_JG_267");
            }
            else if (pageData.rollStatus == RollStatus.抽完)
            {
                startButtonText.text = LocalizationHelper.FormatString("Local_CS_JG_271");
            }
        }



        Tweener outAni;
        Tweener inAni;
        bool isAnimating;
        /// <summary>
        /// Resets both transforms to zero and tweens them together. The wheel turns 3600 degrees,
        /// ten whole turns, in 4 s, so it stops at its starting angle. The indicator turns for 4.8
        /// s along the loaded curve, with 45 degrees per item so that eight items span a turn. Its
        /// completion therefore fires after the wheel has stopped.
        /// </summary>
        public void RotateToItem(int itemID, CommonReward inReward, FirstChargeRollActivityData data)
        {
            isAnimating = true;
            _coloredPart.transform.localEulerAngles = Vector3.zero;
            outAni = _coloredPart.transform.GetComponent<RectTransform>().DOLocalRotate(new Vector3(0, 0, 3600), 4.0f, RotateMode.FastBeyond360).SetEase(Ease.OutQuint);

            // Unity's integer Random.Range excludes the upper bound, so addUp adds -15 to 14
            // degrees of jitter.
            int addUp = Random.Range(-15, 15);
            _indicatorParent.transform.localEulerAngles = Vector3.zero;
            // For example, itemID 2 with addUp 0 gives a target of -(5040 + 292.5 + 90) = -5422.5
            // degrees.
            inAni = _indicatorParent.GetComponent<RectTransform>().DOLocalRotate(new Vector3(0, 0, -(360 * 14 + 292.5f + 45 * itemID) + addUp), 4.8f, RotateMode.FastBeyond360).SetEase(rotateCurveHere);
            // Redraws with the post-roll data first, which clears isAnimating, and then shows the
            // single reward in the reward popup.
            inAni.OnComplete(() =>
            {
                RefreshUI(data);
                List<CommonReward> rewardList = new List<CommonReward>();
                rewardList.Add(inReward);
                UIUtil.ShowRewardPopup(rewardList);

            });

        }

    }
}
