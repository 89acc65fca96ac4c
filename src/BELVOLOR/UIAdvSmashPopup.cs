/*
 * Popup that lets the player choose an amount from 0 up to the remaining stamina on a slider,
 * nudged by plus and minus buttons, and sends that amount as a smash request. LoadContent must
 * have bound the widgets before Init attaches handlers to them. Open stores the data and resets
 * the slider to its maximum. The number label follows the slider through onValueChanged as well as
 * the explicit refresh calls.
 */
using MMLib;
using MMLib.UI;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

namespace BELVOLOR
{
    [UIWindowAttribute("AdventureWindow/AdvSmashPopup", UIWindowType.Popup, 0, false)]
    public class UIAdvSmashPopup : UIBaseWindow
    {
        private GameObject _closeBtn;
        private GameObject _addBtn;
        private GameObject _minuBtn;
        private GameObject _smashBtn;
        private Slider _buySlider;
        private Text _numberLabel;

        private UIAdvSmashPopupData _uiData;
        private int _curNum;

        protected override void Init()
        {
            base.Init();

            UIEventListener.Get(_addBtn).OnClick = (obj, pData) =>
            {
                // Stops the plus button at the stamina cap, so a press at the maximum does
                // nothing.
                if (_buySlider.value < _uiData.staminaRemain)
                {
                    _buySlider.value += 1;
                    RefreshNumLable(_buySlider.value);
                }
            };
            UIEventListener.Get(_minuBtn).OnClick = (obj, pData) =>
            {
                if (_buySlider.value > 0)
                {
                    _buySlider.value -= 1;
                    RefreshNumLable(_buySlider.value);
                }
            };
            UIEventListener.Get(_smashBtn).OnClick = (obj, pData) =>
            {
                // The float slider value is truncated to an int before it is sent.
                CS2GSHandler.ReqAdvSmash((int)_buySlider.value);
            };
            UIEventListener.Get(_closeBtn).OnClick = (obj, pData) =>
            {
                DQWindowManager.Instance.CloseWindow<UIAdvSmashPopup>();
            };
            // Keeps the label in sync when the handle is dragged, not only on button presses.
            _buySlider.onValueChanged.AddListener(RefreshNumLable);
        }

        protected override void LoadContent()
        {
            _closeBtn = transform.FindComponent<Transform>("bg/closeButton").gameObject;
            _addBtn = transform.FindComponent<Transform>("bg/contentBar/buySlider/addButton").gameObject;
            _minuBtn = transform.FindComponent<Transform>("bg/contentBar/buySlider/minusButton").gameObject;
            _smashBtn = transform.FindComponent<Transform>("bg/butButton").gameObject;
            _buySlider = transform.FindComponent<Slider>("bg/contentBar/buySlider");
            _numberLabel = transform.FindComponent<Text>("bg/contentBar/buySlider/Handle Slide Area/Handle/numberLabel");
        }

        private void RefreshUI()
        {
            _buySlider.maxValue = _uiData.staminaRemain;
            _buySlider.minValue = 0;
            // Starts at the full amount, e.g. staminaRemain 5 gives a 0..5 slider showing 5.
            _buySlider.value = _uiData.staminaRemain;
            RefreshNumLable(_buySlider.value);
        }

        private void RefreshNumLable(float value)
        {
            // Truncates rather than rounds, e.g. 3.7 shows "3".
            _numberLabel.text = ((int)value).ToString();
        }

        public override void Open(UIBaseData baseData)
        {
            base.Open(baseData);
            // Expects a UIAdvSmashPopupData, because RefreshUI reads staminaRemain from it
            // straight away.
            _uiData = baseData as UIAdvSmashPopupData;
            RefreshUI();
        }
    }
}
