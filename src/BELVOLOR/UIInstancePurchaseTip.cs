/*
 * Runs a purchase popup for one instance type. RefreshTipUI takes a UIInstancePurchaseTipData,
 * sets the type title and the remaining-count label, resets the chosen count to 1 and draws it.
 * The add and reduce buttons change _purchaseTimes and call RefreshContentUI, which clamps the
 * count to 0..purchaseMax and then updates the number label, slider and cost label together.
 * Controls are looked up and click listeners attached lazily, on the first RefreshTipUI call.
 */
using BELVOLOR;
using MMLib;
using MMLib.UI;
using System;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace BELVOLOR
{
    public class UIInstancePurchaseTip : DecorateMono
    {
        #region 参数
        private GameObject _closeBtn;
        private Text _instanceType;
        private Text _instanceChallengeRemainLabel;
        private Slider _purchaseSlider;
        private GameObject _reduceBtn;
        private GameObject _addBtn;
        private Text _purchaseNumLabel;
        private GameObject _buyBtn;
        private Text _costLabel;
        #endregion

        /// <summary>
        /// Guards Init so the child lookups and click listeners are set up once; RefreshTipUI
        /// checks it before touching any control.
        /// </summary>
        private bool _isInit = false;
        /// <summary>
        /// Holds the last data passed to RefreshTipUI. RefreshContentUI reads purchaseMax from it,
        /// so RefreshTipUI must run before any add or reduce click.
        /// </summary>
        private UIInstancePurchaseTipData _tipData;
        // 增减按钮1次，购买次数加1
        private int _purchaseTimes;

        private void Init()
        {
            LoadContent();
            UIEventListener.Get(_closeBtn).OnClick = delegate
            {
                gameObject.SetActive(false);
            };
            UIEventListener.Get(_buyBtn).OnClick = delegate
            {
            };
            UIEventListener.Get(_reduceBtn).OnClick = delegate
            {
                // The count can drop below 0 here; RefreshContentUI clamps it back to 0 before
                // anything is displayed.
                _purchaseTimes--;
                RefreshContentUI();
            };
            UIEventListener.Get(_addBtn).OnClick = delegate
            {
                _purchaseTimes += 1;
                RefreshContentUI();
            };
            _isInit = true;
        }

        private void LoadContent()
        {
            _closeBtn = UIUtil.FindComponent<Transform>(transform, "bg/closeButton").gameObject;
            _instanceType = UIUtil.FindComponent<Text>(transform, "bg/content/instanceType");
            _instanceChallengeRemainLabel = UIUtil.FindComponent<Text>(transform, "bg/content/instanceChallengeRemain");
            _purchaseSlider = UIUtil.FindComponent<Slider>(transform, "bg/content/purchaseSlider");
            _reduceBtn = UIUtil.FindComponent<Transform>(transform, "bg/content/reduceButton").gameObject;
            _addBtn = UIUtil.FindComponent<Transform>(transform, "bg/content/addButton").gameObject;
            // The number label sits under the slider's handle, so it is looked up relative to the
            // slider rather than this transform.
            _purchaseNumLabel = UIUtil.FindComponent<Text>(_purchaseSlider.transform, "Handler/Handle/Text");
            _buyBtn = UIUtil.FindComponent<Transform>(transform, "bg/purchaseButton").gameObject;
            _costLabel = UIUtil.FindComponent<Text>(transform, "bg/purchaseButton/costBg/value");
        }
        
        public void RefreshTipUI(UIInstancePurchaseTipData data)
        {
            if (!_isInit)
            {
                Init();
            }
            _tipData = data;
            // A type other than GOLD, EXP or FRAG leaves the title text as it was from the
            // previous call.
            switch (_tipData.instanceType)
            {
                case InstanceType.GOLD:
                    _instanceType.text = LocalizationHelper.FormatString("Local_CS_ZYY_23");  // 金币副本
                    break;
                case InstanceType.EXP:
                    _instanceType.text = LocalizationHelper.FormatString("Local_CS_ZYY_24");  // 经验副本
                    break;
                case InstanceType.FRAG:
                    _instanceType.text = LocalizationHelper.FormatString("Local_CS_ZYY_25");  // 碎片副本
                    break;
            }
            //挑战剩余次数(每天可免费挑战2次)
            _instanceChallengeRemainLabel.text = String.Format("{0}/2", _tipData.remainTimes);     
            // Each refresh starts from one purchase, which RefreshContentUI then clamps; with
            // purchaseMax 0 it becomes 0.
            _purchaseTimes = 1;
            RefreshContentUI();
        }
        
        public void RefreshContentUI()
        {
            // Clamps to [0, purchaseMax] first so the label, slider and cost agree; e.g.
            // purchaseMax 5 after six add clicks gives 5, label "5" and slider 1.0.
            if (_purchaseTimes < 0)
            {
                _purchaseTimes = 0;
            }
            else if (_purchaseTimes > _tipData.purchaseMax)
            {
                _purchaseTimes = _tipData.purchaseMax;
            }
            _purchaseNumLabel.text = _purchaseTimes.ToString();
            // The slider shows the count as a fraction of the maximum: 2 of 5 gives 0.4.
            _purchaseSlider.value = _purchaseTimes * 1.0f / _tipData.purchaseMax;
            Debug.Log("---------------------- " + _tipData.purchaseMax + " !---- " + _purchaseTimes * 1.0f / _tipData.purchaseMax);
            // Cost grows by 100 per purchase: 3 purchases show "300".
            _costLabel.text = (100 * _purchaseTimes).ToString();
        }
    }

} // namespace BELVOLOR
