/*
 * A popup for opening hang-up boxes. Open reads how many boxes of this id the user owns, sets the
 * slider's maximum and value to that count, and shows the box's details. The plus and minus
 * buttons and the slider itself all set the open count, and each change recomputes the gold and
 * hero-exp preview from the current stage's per-minute rates. The open button sends a request with
 * the box id and the count, and the mask closes the popup.
 */
using MMLib;
using MMLib.UI;
using UnityEngine;
using UnityEngine.UI;

namespace BELVOLOR
{
        public class UIHangUpBoxItem:DecorateMono
        {
            public Text _name;
            public Image _icon;
            public Text _num;
            private Text _des;
            private HangUpBoxInfo _boxInfo;

            protected override void Initialize()
            {
                LoadContent();
            }

            void LoadContent()
            {
                _icon = UIUtil.FindComponent<Image>(transform, "Icon");
                _num = UIUtil.FindComponent<Text>(transform, "num");
                _des = UIUtil.FindComponent<Text>(transform, "bg/desLabel");
            }

            public void RefreshUI(HangUpBoxInfo info,int boxCount)
            {
                _boxInfo = info;
                // An empty icon path falls back to a common box sprite.
                _icon.sprite = _boxInfo.IconPath == ""
                    ? MMSingleton<UISpriteManager>.Instance.GetSprite("Common", "1_box_1")
                    : MMSingleton<UISpriteManager>.Instance.GetSpriteByPath(_boxInfo.IconPath);
                // A count of zero shows a blank label instead of "0".
                _num.text = boxCount == 0 ? "" : boxCount.ToString();
                _des.text = LocalizationHelper.FormatString("Local_CS_JG_42", _boxInfo.HangUpTime);
            }
        }
        
         public class HangUpBoxPopupData : UIBaseData
        {
            public HangUpBoxInfo boxInfo;
        }
        
    [UIWindow("TipWindow/HangUpBoxPopup", type: UIWindowType.Popup)]
    public class UIHangUpBoxPopup : UIBaseWindow
    {
        private UIHangUpBoxItem _boxItem;
        private Text _name;
        private Text _des;
        private Text _count;
        private GameObject _addBtn;
        private GameObject _reduceBtn;
        private Slider _buySlider;
        private GameObject _openBtn;
        private GameObject goldPanel;
        private Text goldNumLabel;
        private GameObject itemPanel;
        private Text itemNumLabel;
        private GameObject mask;
        /// <summary>
        /// How many boxes will be opened; the buttons keep it between 1 and _boxUserCount.
        /// </summary>
        private int _boxOpenCount;
        /// <summary>
        /// Number of boxes of this id that the user owns; it is the slider maximum and the upper
        /// limit for the plus button.
        /// </summary>
        private int _boxUserCount;
        
        private HangUpBoxPopupData _boxTipData;
        protected override void Init()
        {
            LoadContent();

            UIEventListener.Get(_addBtn).OnClick = (go, eventData) =>
            {
                // Allowed only while count + 1 does not exceed the owned count; with 5 owned and 5
                // selected, it logs instead.
                if (_boxOpenCount + 1 <=_boxUserCount)
                {
                    // Setting the slider value also raises onValueChanged, so both paths end in
                    // ValueChangeCheck.
                    _buySlider.value++;
                    ValueChangeCheck(_buySlider.value);
                }
                else
                {
                    MMLogger.Log("已经增加到最大");
                }
            };

            UIEventListener.Get(_reduceBtn).OnClick = (go, eventData) =>
            {
                // Allowed only while count - 1 stays above 0, so from a count of 1 it logs
                // instead.
                if (_boxOpenCount-1>0)
                {
                    _buySlider.value--;
                    ValueChangeCheck(_buySlider.value);
                }
                else
                {
                    MMLogger.Log("不能再减少咯");
                }
            };

            UIEventListener.Get(_openBtn).OnClick = (go, eventData) =>
            {
                // The popup stays open after sending.
                CS2GSHandler.ReqHangUpBoxOpenData(_boxTipData.boxInfo.BoxId, _boxOpenCount);
            };

            UIEventListener.Get(mask).OnClick = (go, eventData) => { DQWindowManager.Instance.CloseWindow<UIHangUpBoxPopup>();};

            _buySlider.onValueChanged.AddListener(ValueChangeCheck);
        }

        protected override void LoadContent()
        {
            _boxItem = UIUtil.SetComponent<UIHangUpBoxItem>(transform, "bg/Item");
            _name = UIUtil.FindComponent<Text>(transform, "bg/name");
            _des = UIUtil.FindComponent<Text>(transform, "bg/des");
            _count = UIUtil.FindComponent<Text>(transform, "bg/openPanel/buySlider/Handle Slide Area/Handle/numberLabel");
            _addBtn = UIUtil.FindComponent<Transform>(transform, "bg/openPanel/buySlider/addButton").gameObject;
            _reduceBtn = UIUtil.FindComponent<Transform>(transform, "bg/openPanel/buySlider/minusButton").gameObject;
            _buySlider = UIUtil.FindComponent<Slider>(transform, "bg/openPanel/buySlider");
            goldPanel = UIUtil.FindComponent<Transform>(transform, "bg/preViewPanel/goldBar").gameObject;
            goldNumLabel = UIUtil.FindComponent<Text>(transform, "bg/preViewPanel/goldBar/NumLabel");
            itemPanel = UIUtil.FindComponent<Transform>(transform, "bg/preViewPanel/itemBar").gameObject;
            itemNumLabel = UIUtil.FindComponent<Text>(transform, "bg/preViewPanel/itemBar/NumLabel");
            _openBtn = UIUtil.FindComponent<Transform>(transform, "bg/openPanel/openButton").gameObject;
            mask = UIUtil.FindComponent<Transform>(transform, "mask").gameObject;
        }

        public override void Open(UIBaseData baseData)
        {
            base.Open(baseData);
            _boxTipData = baseData as HangUpBoxPopupData;
            RefreshUI();
            transform.GetComponent<UITweenAnimationController>().PlayTweenAnimation(PopupTweenAnimationType.Ratation);
        }

        public  void ValueChangeCheck(float value)
        {
            // The cast truncates the slider's float value toward zero.
            _boxOpenCount = (int)value;
            _count.text = value.ToString();
            RefreshTexts();
        }

        public void RefreshTexts()
        {
            var boxInfo = _boxTipData.boxInfo;
            StageInfo info = HUSingleton<StageManager>.Instance.GetStageInfoById(User.Me.CurStageId);
            // gold = per-minute rate × count × 60 × HangUpTime; for example, a rate of 10, a count
            // of 2 and a HangUpTime of 1 give 1200.
            int goldNum = info.GoldPM * _boxOpenCount * 60 * boxInfo.HangUpTime;
            int exp = info.HeroExpPM * _boxOpenCount * 60 * boxInfo.HangUpTime;
            
            goldNumLabel.text = goldNum.ToString();
            itemNumLabel.text = exp.ToString();
        }

        public void RefreshUI()
        {
            var boxInfo = _boxTipData.boxInfo;
            _boxUserCount = User.Me.GetHangUpBoxNum(boxInfo.BoxId);
            _boxOpenCount = _boxUserCount;
            // The maximum is set before the value because the slider clamps its value to the
            // current maximum.
            _buySlider.maxValue = _boxUserCount;
            _buySlider.value = _boxUserCount;
            _boxItem.RefreshUI(boxInfo, _boxUserCount);
            _name.text = boxInfo.LocalName;
            _des.text = boxInfo.LocalDes;
            _count.text = _boxOpenCount.ToString();

            RefreshTexts();
            
            // Both panels are shown first and then one is hidden by reward type; any other type
            // leaves both visible.
            goldPanel.SetActive(true);
            itemPanel.SetActive(true);
            if (boxInfo.RewardTypeEnum == HangUpBoxType.金币)
            {
                itemPanel.SetActive(false);
            }
            else if(boxInfo.RewardTypeEnum == HangUpBoxType.精华)
            {
                goldPanel.SetActive(false);
            }
        }

        /// <summary>
        /// Plays the same rotation tween that Open plays.
        /// </summary>
        void showAnimation() => transform.GetComponent<UITweenAnimationController>().PlayTweenAnimation(PopupTweenAnimationType.Ratation);
    }
}
