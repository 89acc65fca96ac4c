/*
 * Popup window for buying a quantity of an item with diamonds. Open takes the page data, and
 * RefreshWindow sets the buy button or sold-out text, the slider range and the layout for the page
 * type, resetting the quantity to 0. The slider and its minus and add buttons drive
 * ValueChangeCheck, which updates the cost and quantity labels. The buy button sends the chosen
 * quantity when the user can pay. A logic message after a purchase re-reads the remaining count
 * and refreshes the window.
 */
using MMLib;
using MMLib.UI;
using UnityEngine;
using UnityEngine.UI;

namespace BELVOLOR
{
    [UIWindow("TicketPurchasePopup/TicketPurchasePopup", UIWindowType.Popup, 0, false)]
    public class UITicketPurchasePopup : UIBaseWindow
    {
        private Image _bg;

        private Text _tintText;

        private Text _refreshText;
        
        private Button _closeButton;

        private Button _butButton;
        private Text _coinNumLabel;
        private Image _coinIcon;

        private Text _soldOutText;
        private Image _contentBar;
        private Image _itemIcon;
        private Text _itemNameLabel;
 
        private Slider _buySlider;
        private Text _numberLabel;
        private Button _minusButton;
        private Button _addButton;
 

        /// <summary>
        /// Set in Open. The buy button, ValueChangeCheck and RefreshWindow all read it, so they
        /// depend on Open having run.
        /// </summary>
        private TicketPurchasePopupData _pageData;

        protected override void LoadContent()
        {
            _bg = UIUtil.FindComponent<Image>(transform, "bg");
            _tintText = UIUtil.FindComponent<Text>(transform, "bg/tintText");
                
            _refreshText = UIUtil.FindComponent<Text>(transform, "bg/refreshText");
            _closeButton = UIUtil.FindComponent<Button>(transform, "bg/closeButton");
            _butButton = UIUtil.FindComponent<Button>(transform,"bg/butButton");
            _coinNumLabel = UIUtil.FindComponent<Text>(transform, "bg/butButton/costBg/coinNumLabel");
            _coinIcon = UIUtil.FindComponent<Image>(transform, "bg/butButton/costBg/coinIcon");
            _soldOutText = UIUtil.FindComponent<Text>(transform, "bg/soldOutText");
            _contentBar = UIUtil.FindComponent<Image>(transform,"bg/contentBar");
            _itemIcon = UIUtil.FindComponent<Image>(transform, "bg/contentBar/itemIcon");
            _itemNameLabel = UIUtil.FindComponent<Text>(transform, "bg/contentBar/itemIcon/itemNameLabel");
            _buySlider = UIUtil.FindComponent<Slider>(transform, "bg/contentBar/buySlider");
            _numberLabel = UIUtil.FindComponent<Text>(transform, "bg/contentBar/buySlider/Handle Slide Area/Handle/numberLabel");
            _minusButton = UIUtil.FindComponent<Button>(transform, "bg/contentBar/buySlider/minusButton");
            _addButton = UIUtil.FindComponent<Button>(transform, "bg/contentBar/buySlider/addButton");
        }

        protected override void Init()
        {
            base.Init();
            UIEventListener.Get(_closeButton.gameObject).OnClick = (a, b) =>
            {
                DQWindowManager.Instance.CloseWindow<UITicketPurchasePopup>();
            };
            UIEventListener.Get(_butButton.gameObject).OnClick = (a, b) =>
            {
                // Buys only a positive quantity the user can pay for: price 20 with 3 chosen needs
                // 60 diamonds. If either check fails, nothing happens.
                if (_buySlider.value > 0 && User.Me.IsDiamondEnough((int)(_pageData.price*_buySlider.value)))
                {
                     // The quantity sent is the slider value truncated to int.
                     CS2GSHandler.ReqPurchaseTicket(_pageData.moduleTypeID,(int)_buySlider.value);
                }
            };

            UIEventListener.Get(_minusButton.gameObject).OnClick = (a, b) =>
            {
                // Stops at the 0 minimum set in RefreshWindow.
                if (_buySlider.value > 0)
                {
                    _buySlider.value--;
                    ValueChangeCheck(_buySlider.value);
                }
            };
            
            UIEventListener.Get(_addButton.gameObject).OnClick = (a, b) =>
            {
                if (_buySlider.value < _buySlider.maxValue)
                {
                    _buySlider.value++;
                    ValueChangeCheck(_buySlider.value);
                }
            };
            // Dragging the slider updates the labels through this listener.
            _buySlider.onValueChanged.AddListener(ValueChangeCheck);
            
        }

        public override void Terminate()
        {
            // This pairs with the AddListener in Init, so a terminated window no longer reacts to
            // slider changes.
            _buySlider.onValueChanged.RemoveListener(ValueChangeCheck);
            base.Terminate();
        }

        public override void Open(UIBaseData baseData)
        {
            base.Open(baseData);
            // The as-cast yields null for any other UIBaseData type, and RefreshWindow would then
            // fail on its first field access.
            _pageData = baseData as TicketPurchasePopupData;
            RefreshWindow();
            // The data is applied before open animation 1 plays.
            GetComponent<UITweenAnimationController>().PlayTweenAnimation(1);
        }

        public void ValueChangeCheck(float value)
        {
            // The cost uses the truncated quantity: price 15 at value 4 shows "60".
            _coinNumLabel.text = (_pageData.price * (int) value).ToString();
            _numberLabel.text = value.ToString();
        }

        private void RefreshWindow()
        {
            if (_pageData.availablePurchaseNum > 0)
            {
                _butButton.gameObject.SetActive(true);
                // The slider reset further down fires onValueChanged whenever the value changes,
                // so the cost label ends at 0 either way.
                _coinNumLabel.text = (_pageData.price * _buySlider.value).ToString();
                _soldOutText.gameObject.SetActive(false);
            }
            else
            {
                _butButton.gameObject.SetActive(false);
                _soldOutText.gameObject.SetActive(true);
            }

            _buySlider.minValue = 0;
            _buySlider.maxValue = _pageData.availablePurchaseNum;
            // Counts above 1000 cap the slider at 10, so with 5000 remaining at most 10 can be
            // bought per purchase.
            if (_pageData.availablePurchaseNum > 1000)
            {
                _buySlider.maxValue = 10;
            }
            // This runs after the 1000 cap, so for the 盲盒 module the maximum is 50 whatever the
            // remaining count, even with 3 left.
            if (_pageData.moduleTypeID == (int) BlackMarketFunctionType.盲盒)
            {
                _buySlider.maxValue = 50;
            }
            // The quantity is reset after the range is set, so every refresh starts at 0.
            _buySlider.value = 0;
            _tintText.text = LocalizationHelper.FormatString("Local_CS_JG_55", _pageData.availablePurchaseNum);
            // The 购券 page shows the item row and a taller layout (603 and 312). Other page types
            // hide the item icon, show the refresh text and use 520 and 150.
            if (_pageData.pageType == TicketPurchasePopupType.购券)
            {
                // Above 1000 remaining, the tint text switches from the remaining-count string to
                // the item's description.
                if (_pageData.availablePurchaseNum > 1000)
                {
                    _tintText.text = HUSingleton<GoodDataManager>.Instance.GetItemInfo(_pageData.itemID).LocalDes;
                }

                _itemIcon.gameObject.SetActive(true);
                _itemIcon.sprite =
                    MMSingleton<UISpriteManager>.Instance.GetSpriteByPath(
                        HUSingleton<GoodDataManager>.Instance.GetItemInfo(_pageData.itemID).IconPath);
                _itemNameLabel.text =
                    HUSingleton<GoodDataManager>.Instance.GetItemInfo(_pageData.itemID).LocalName;
                _refreshText.gameObject.SetActive(false);
                _bg.rectTransform.SetSizeWithCurrentAnchors(RectTransform.Axis.Vertical, 603);
                _contentBar.rectTransform.SetSizeWithCurrentAnchors(RectTransform.Axis.Vertical, 312);
            }
            else
            {
                _itemIcon.gameObject.SetActive(false);
                _refreshText.gameObject.SetActive(true);
                _bg.rectTransform.SetSizeWithCurrentAnchors(RectTransform.Axis.Vertical, 520);
                _contentBar.rectTransform.SetSizeWithCurrentAnchors(RectTransform.Axis.Vertical, 150);
            }
        }

        protected override void InitEventListener()
        {
            // Listens on both channels; RemoveEventListener removes the same pair.
            HUSingleton<MMMessageSystem>.Instance.AddListener(HandleUI2UIMessage, "UI2UI");
            HUSingleton<MMMessageSystem>.Instance.AddListener(HandleLogic2UIMessage, "Logic2UI");
        }

        protected override void RemoveEventListener()
        {
            HUSingleton<MMMessageSystem>.Instance.RemoveListener(HandleUI2UIMessage, "UI2UI");
            HUSingleton<MMMessageSystem>.Instance.RemoveListener(HandleLogic2UIMessage, "Logic2UI");
        }

        /// <summary>
        /// UI2UI messages are received but ignored.
        /// </summary>
        private void HandleUI2UIMessage(object sender, MMMessageEventArgs eventArgs)
        {
        }

        private void HandleLogic2UIMessage(object sender, MMMessageEventArgs eventArgs)
        {
            int msgId = eventArgs.MsgId;
            switch (msgId)
            {
                case (int)MessageIDLogic2UI.兑换商城购买成功刷新UI:
                    // Re-reads the remaining count from the blackboard, then rebuilds the window,
                    // which also resets the quantity to 0.
                    _pageData.availablePurchaseNum = GS2CSHandler.BlackBoard.GetInfo<int>("TicketPurchasePageRemainTime");
                    RefreshWindow();
                    break;
            }
        }
    }
}
