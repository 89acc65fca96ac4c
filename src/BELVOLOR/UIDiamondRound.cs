/*
 * A diamond-roll wheel. The wheel face shows up to eight rewards, and the start button asks the
 * server for a roll. RotateToItem(itemID) plays the spin for a given slot. RefreshUI binds the
 * widgets on first use, loads the pointer's easing curve, and fills the reward slots, price, item
 * count, title and description. isAnimating stops the button from sending new roll requests while
 * a spin plays. It is cleared when the pointer tween finishes, and at that point the won reward
 * appears in a popup.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using MMLib;
using MMLib.UI;
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine.EventSystems;

namespace BELVOLOR
{
    public class DiamondRoundData
    {
        public int activityIconID;
        public int currentPrice;

        public List<CommonReward> RewardItemList = new List<CommonReward>();
       
    }

    public class UIDiamondRound : DecorateMono
    {
        DiamondRoundData roundData;
        Image _coloredPart;//转盘

        Image titleImg;
        Text desLabel;

        Transform _indicatorParent;//上方指针

        Text currentItemCountLabel;//当前道具数量
        Text currentCostPrice;//当前价格
        Image startButton;//开始按钮
        
       /// <summary>
       /// LoadContent replaces this array with whatever components it finds under the wheel face,
       /// so the length follows the scene, not this initial size of 8.
       /// </summary>
       private CommonRewardItemUI[] _rewardsItem = new CommonRewardItemUI[8];
        
        bool _isInit;

        bool isAnimating;

        private void Init()
        {
            _isInit = true;
            LoadContent();

            // Fewer than eight children is only logged. The angles in RotateToItem assume 45° per
            // slot, which is eight slots.
            if (_coloredPart.transform.childCount<8)
            {
                MMLogger.Log("转盘元素出现异常：少于8个");
            }

            rotateCurveHere = MMSingleton<ResourceManager>.Instance.Load<UIAnimationCurveObject>("Assets/Contents/Prefab/UI/wishPoolPointerCurve.asset", EUnloadResType.OnScene, 300f).AnimationCurve;
            UIEventListener.Get(startButton.gameObject).OnClick = (a1, a2) =>
            {
                if (isAnimating)
                {
                    return;
                }

                // The cost is checked locally against item 36 before the request is sent. With too
                // few items, the click does nothing.
                if (User.Me.IsItemEnough(36, roundData.currentPrice))
                    CS2GSHandler_Activity.ReqDoDiamondRoll();               
            };
        }

        private void LoadContent()
        {
            _coloredPart = UIUtil.FindComponent<Image>(transform,"rollBg/coloredPart");
            _rewardsItem = UIUtil.SetComponentsInChildren<CommonRewardItemUI>(_coloredPart.transform);
            titleImg = UIUtil.FindComponent<Image>(transform, "activityBanner/title");
            desLabel = UIUtil.FindComponent<Text>(transform, "activityBanner/Des");
            _indicatorParent = UIUtil.FindComponent<Transform>(transform, "rollBg/roundBg/indicatorParent");
            currentItemCountLabel = UIUtil.FindComponent<Text>(transform, "rollBg/currentBg/value");
            currentCostPrice = UIUtil.FindComponent<Text>(transform, "bottomBg/rollButton/costBg/value");
            startButton = UIUtil.FindComponent<Image>(transform, "bottomBg/rollButton");
        }



        public void RefreshUI(DiamondRoundData data)
        {
            if (!_isInit)
            {
                Init();
            }

            HUSingleton<CommonConfig>.Instance.PlayCommonSoundEffect(ECommonSound.许愿池页面开启);
            roundData = data;
          
            isAnimating = false;
            
            // Only as many slots are filled as both the wheel and the list allow. Any extra slots
            // keep their earlier rewards.
            for (int i = 0; i < _rewardsItem.Length && i < roundData.RewardItemList.Count; i++)
            {
                _rewardsItem[i].RefreshUI(roundData.RewardItemList[i]);
            }
            currentCostPrice.text = roundData.currentPrice.ToString();
            currentItemCountLabel.text = User.Me.GetItemNum(36).ToString();
            titleImg.sprite = UIUtil.GetActivityTitleSprite(roundData.activityIconID);
            desLabel.text = UIUtil.GetActivityBannerDes(roundData.activityIconID);

        }

       
       
        AnimationCurve rotateCurveHere;
        Tweener outAni;
        Tweener inAni;
        public void RotateToItem(int itemID)
        {           
            isAnimating = true;
            
            // The face is reset and spun 3600° over 4 s. That is ten full turns, so it ends
            // exactly where it started and the slot layout stays lined up with the pointer's final
            // angle.
            this._coloredPart.transform.localEulerAngles = Vector3.zero;
            this.currentItemCountLabel.text = User.Me.GetItemNum(36).ToString();

        
            outAni = this._coloredPart.transform.GetComponent<RectTransform>().DOLocalRotate(new Vector3(0, 0, 3600), 4f, RotateMode.FastBeyond360).SetEase(Ease.OutQuint);

            // The integer overload of Range excludes its upper bound, so the jitter is -15° to
            // 14°, inside a 45° slot.
            int ra = UnityEngine.Random.Range(-15, 15);
            _indicatorParent.transform.localEulerAngles = Vector3.zero;
            // The target angle is -5332.5 - 45·itemID + ra. For example, itemID 1 with ra 0 gives
            // -5377.5°, which is -337.5° after removing fourteen turns (5040°). Each higher itemID
            // ends 45° further in the negative direction. At 4.8 s, the pointer stops after the
            // face.
            inAni= _indicatorParent.GetComponent<RectTransform>().DOLocalRotate(new Vector3(0, 0, -5332.5f - itemID * 45f+ra), 4.8f).SetEase(rotateCurveHere);

            inAni.OnComplete(() =>
            {
                isAnimating = false;
                List<CommonReward> items = new List<CommonReward>();
                // itemID is 1-based, because entry itemID-1 is shown. It must therefore lie
                // between 1 and the count of RewardItemList.
                items.Add(roundData.RewardItemList[itemID -1]);
                UIUtil.ShowRewardPopup(items);//弹出转盘内容
            });
        }
    }
}
