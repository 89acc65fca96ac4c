/*
 * Shows one purchasable card as a banner. RefreshUI fills the title, background and description
 * from a UICardItemData. It then shows either a buy button with a price or an owned marker with
 * the remaining time. Init runs once, lazily, from the first RefreshUI: it finds the child objects
 * through LoadContent and wires the buy button. RefreshTimeUI is public but reads _cardData, so it
 * can only be used after a RefreshUI call.
 */
using DG.Tweening;
using MMLib;
using MMLib.UI;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace BELVOLOR
{
    public class UIExtremeCardPanel : DecorateMono
    {
        private Image _title;
        private Image _bg;
        private StyleText _des;
        private GameObject _broughtShow;
        private Text _timeRemain;
        private Text _price;
        private GameObject _buyBtn;

        private bool _isInit;
        private UICardItemData _cardData;

        private TimeCountDownEntity _countDown;

        private void Init()
        {
            LoadContent();

            // Reads _cardData when the click fires, so it uses the card from the latest RefreshUI.
            // It builds an SDK order record from the card, the player and the login district and
            // stores it on the GS2CSHandler blackboard under "CardTempOrderInfo". Only then does
            // it send the order request for this card type.
            UIEventListener.Get(_buyBtn).OnClick = (a,b) =>
            {
                MMLogger.Log("卡购买"+_cardData.iconId);
                int cardType = _cardData.cardType;

                SDKOrderInfoStruct orderInfo = default(SDKOrderInfoStruct);
                // The price is scaled by 100 for the order; a card price of 6 gives 600.
                orderInfo.price = _cardData.price * 100f;
                orderInfo.level = User.Me.Level;
                orderInfo.productId = cardType.ToString();
                orderInfo.cpUserInfo = "";
                orderInfo.channelId = HUSingleton<global::MMSDKManager>.Instance.ChannelID;
                orderInfo.productName = HUSingleton<CommonConfig>.Instance.GetActiviyTypeById(_cardData.iconId).ToString();
                orderInfo.roleId = User.Me.UserId;
                orderInfo.roleName = User.Me.UserName;
                orderInfo.serverId = LS2CSHandler.BlackBoard.GetInfo<Login.ResLoginDistrict>("DistrictInfo", null).DistrictID;
                orderInfo.userId = HUSingleton<global::MMSDKManager>.Instance.SDKUserID;
                GS2CSHandler.BlackBoard.WriteInfo("CardTempOrderInfo", orderInfo);
                CS2GSHandler.ReqKingdomCardGetOrder(cardType);
            };
            // The flag keeps later RefreshUI calls from looking up components and attaching the
            // click handler again.
            _isInit = true;
        }

        void LoadContent()
        {
            _title = UIUtil.FindComponent<Image>(this.transform, "title");
            _bg = UIUtil.FindComponent<Image>(this.transform, "");
            _des = UIUtil.FindComponent<StyleText>(this.transform, "Des");
            _price = UIUtil.FindComponent<Text>(this.transform, "price");

            _broughtShow = UIUtil.FindComponent<Transform>(this.transform, "broughtLabelShow").gameObject;
            _timeRemain = UIUtil.FindComponent<Text>(this.transform, "broughtLabelShow/cardLimitTime");

            _buyBtn = UIUtil.FindComponent<Transform>(this.transform, "buyButton").gameObject;
        }

        /// <summary>
        /// Runs Init on first use, then draws the art and description for the card's iconId. The
        /// text colour and size are updated after the colour style is set.
        /// </summary>
        public void RefreshUI(UICardItemData itemData)
        {
            if (!_isInit)
            {
                Init();
            }
            _cardData = itemData;
            _des.text = _cardData.activityDes;
            _des.FontColorStyle = UIUtil.GetActivityBannerDesColor(_cardData.iconId);
            _des.UpdateColor();
            _des.UpdateSize();
            _title.sprite = UIUtil.GetActivityTitleSprite(_cardData.iconId);
            _bg.sprite = UIUtil.GetActivityBannerSprite(_cardData.iconId);

            
            // Both state widgets are hidden and the price is cleared before one branch is chosen.
            // A panel reused for another card therefore does not keep the previous card's button
            // or marker.
            _broughtShow.SetActive(false);
            
            _buyBtn.SetActive(false);
            _price.text = "";
            // An owned card shows the marker. A positive remaining time is sent to the message
            // system as event 63 together with the seconds. Zero or less goes straight to
            // RefreshTimeUI, so timeRemian 0 shows a zero time and casts the end event.
            if (_cardData.isGetCard)
            {
                _broughtShow.SetActive(true);
                if(_cardData.timeRemian>0)
                {
                    HUSingleton<MMMessageSystem>.Instance.CastEvent(this, new UISetActivityTimeEventArgs(63, _cardData.timeRemian));
                    
                }
                else
                {
                    RefreshTimeUI(_cardData.timeRemian);
                }
                
            }
            else
            {
                _buyBtn.SetActive(true);
                // An unowned card shows the SDK currency code followed by the raw price, not the
                // scaled order price.
                _price.text = HUSingleton<global::MMSDKManager>.Instance.CurrencyCode + _cardData.price;
            }
        }

        /// <summary>
        /// The guard tests _cardData.timeRemian: when it is negative, the label shows zero and the
        /// method returns with no event. Otherwise the label shows timeLeft. Reaching exactly 0
        /// logs and casts event 36 on the UI2UI channel.
        /// </summary>
        public void RefreshTimeUI(int timeLeft)
        {
            if (_cardData.timeRemian < 0)
            {
                _timeRemain.text = UIUtil.GetActivityDayTimeFormat(0);
                return;
            }
            _timeRemain.text = UIUtil.GetActivityDayTimeFormat(timeLeft);
            if (timeLeft == 0)
            {
                MMLogger.Log("该活动结束");
                HUSingleton<MMMessageSystem>.Instance.CastEvent(36, "UI2UI");
            }
        }

    }
}
