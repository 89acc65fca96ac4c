/*
 * Popup for buying more hero capacity. Open stores the passed HeroCapacityPurchasePopupData and
 * draws it, while the buy button only sends a purchase request. The reply on the Logic2UI channel
 * copies the new capacities and price into the stored data and redraws. A NextCapacity of -1
 * switches the popup to its full view.
 */
using MMLib;
using MMLib.UI;
using System;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace BELVOLOR
{
    [UIWindow("HeroCapacityPurchasePopup/HeroCapacityPurchasePopup", UIWindowType.Popup, 0, false)]
    public class UIHeroCapacityPurchasePopup : UIBaseWindow
    {
        private Image _bg;
        private Text _tintText;
        private Button _closeButton;
        private Button _buyButton;
        private Text _coinNumLabel;
        private Image _coinIcon;
        private Image _contentBar;
        private Text _currentCap;
        private Text _nextCap;
        private Transform _content;
        private Transform _fullContent;
        private Text _fullCap;
        private HeroCapacityPurchasePopupData _pageData;

        /// <summary>
        /// Paths follow the prefab hierarchy under bg. content and fullContent are the two
        /// alternative views RefreshWindow switches between.
        /// </summary>
        protected override void LoadContent()
        {
            this._bg = UIUtil.FindComponent<Image>(transform, "bg");
            this._tintText = UIUtil.FindComponent<Text>(transform, "bg/tintText");
            this._closeButton = UIUtil.FindComponent<Button>(transform, "bg/closeButton");
            this._buyButton = UIUtil.FindComponent<Button>(transform, "bg/buyButton");
            this._coinNumLabel = UIUtil.FindComponent<Text>(transform, "bg/buyButton/costBg/coinNumLabel");
            this._coinIcon = UIUtil.FindComponent<Image>(transform, "bg/buyButton/costBg/coinIcon");
            this._contentBar = UIUtil.FindComponent<Image>(transform, "bg/contentBar");
            this._currentCap = UIUtil.FindComponent<Text>(transform, "bg/contentBar/content/currentCap");
            this._nextCap = UIUtil.FindComponent<Text>(transform, "bg/contentBar/content/nextCap");
            this._content = UIUtil.FindComponent<Transform>(transform, "bg/contentBar/content");
            this._fullContent = UIUtil.FindComponent<Transform>(transform, "bg/contentBar/fullContent");
            this._fullCap = UIUtil.FindComponent<Text>(transform, "bg/contentBar/fullContent/fullCap");
        }

        protected override void Init()
        {
            base.Init();
            UIEventListener.Get(_closeButton.gameObject).OnClick = delegate (GameObject a, PointerEventData b)
            {
                DQWindowManager.Instance.CloseWindow<UIHeroCapacityPurchasePopup>();
            };
            UIEventListener.Get(_buyButton.gameObject).OnClick = delegate (GameObject a, PointerEventData b)
            {
                CS2GSHandler.ReqHeroCapacityPurchase();
            };
        }

        /// <summary>
        /// Open expects a HeroCapacityPurchasePopupData, because RefreshWindow reads _pageData with
        /// no null check.
        /// </summary>
        public override void Open(UIBaseData baseData)
        {
            base.Open(baseData);
            _pageData = baseData as HeroCapacityPurchasePopupData;
            RefreshWindow();
            gameObject.GetComponent<UITweenAnimationController>().PlayTweenAnimation(1, false);
        }

        /// <summary>
        /// Example: current 100, next 110 and price 50 shows 100 and 110, a cost of 50 and the
        /// max-capacity hint. When NextCapacity is -1, the hint and buy button hide, and only the
        /// current capacity shows in the full view.
        /// </summary>
        private void RefreshWindow()
        {
            if (_pageData.NextCapacity != -1)
            {
                _content.gameObject.SetActive(true);
                _fullContent.gameObject.SetActive(false);
                _tintText.gameObject.SetActive(true);
                _buyButton.gameObject.SetActive(true);
                _coinNumLabel.text = _pageData.Price.ToString();
                _currentCap.text = _pageData.CurrentCapacity.ToString();
                _nextCap.text = _pageData.NextCapacity.ToString();
                // The hint is formatted with MaxCapacity, which keeps the value from the opening
                // data because the purchase reply never updates it.
                _tintText.text = LocalizationHelper.FormatString("Local_CS_JG_63", _pageData.MaxCapacity);
            }
            else
            {
                _content.gameObject.SetActive(false);
                _fullContent.gameObject.SetActive(true);
                _tintText.gameObject.SetActive(false);
                _buyButton.gameObject.SetActive(false);
                _fullCap.text = _pageData.CurrentCapacity.ToString();
            }
        }

        #region Event Listener
        /// <summary>
        /// Both channel listeners are paired with the removals in RemoveEventListener, using the
        /// same handler and channel names.
        /// </summary>
        protected override void InitEventListener()
        {
            HUSingleton<MMMessageSystem>.Instance.AddListener(HandleUI2UIMessage, "UI2UI");
            HUSingleton<MMMessageSystem>.Instance.AddListener(HandleLogic2UIMessage, "Logic2UI");
        }

        protected override void RemoveEventListener()
        {
            HUSingleton<MMMessageSystem>.Instance.RemoveListener(HandleUI2UIMessage, "UI2UI");
            HUSingleton<MMMessageSystem>.Instance.RemoveListener(HandleLogic2UIMessage, "Logic2UI");
        }

        private void HandleUI2UIMessage(System.Object sender, MMMessageEventArgs eventArgs)
        {

        }

        /// <summary>
        /// Only one message id is handled here; others are ignored.
        /// </summary>
        private void HandleLogic2UIMessage(System.Object sender, MMMessageEventArgs eventArgs)
        {
            int msgID = eventArgs.MsgId;
            switch (msgID)
            {
                case (int)EUIEventTypeCL.英雄补仓返回:
                    // The reply is read from the blackboard with a null default, so this case
                    // expects the entry to be present. Only current capacity, next capacity and
                    // price are copied over.
                    HeroCapacityPurchasePopupData data = GS2CSHandler.BlackBoard.GetInfo<HeroCapacityPurchasePopupData>("NewHeroCapacityPageInfo",null);
                    _pageData.CurrentCapacity = data.CurrentCapacity;
                    _pageData.NextCapacity = data.NextCapacity;
                    _pageData.Price = data.Price;
                    RefreshWindow();
                    break;
            }
        }
        #endregion
    }
}
