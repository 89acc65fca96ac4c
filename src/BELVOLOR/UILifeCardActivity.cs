/*
 * Shows a lifetime card offer in one of two layouts, chosen by activityType. The direct purchase
 * layout shows either an owned marker or a buy button with a price. The cumulative layout shows
 * either an owned marker or progress with an event button. Lookups and click handlers are set up
 * once, on the first RefreshUI call. The handlers read the current `_activityData`. A buy click
 * writes the order details to the blackboard and requests a card order. The event button either
 * opens the diamond purchase flow or claims the cumulative card, depending on whether curAmount
 * has reached targetAmount.
 */
using MMLib;
using MMLib.UI;
using UnityEngine;
using UnityEngine.UI;
using BELVOLOR;

namespace BELVOLOR
{
    public class UILifeCardActivityData
    {
        public ActivityModleType activityType;
        public int cardType;
        /// <summary>
        /// Selects the title sprite and, through CommonConfig, the order's product name.
        /// </summary>
        public int iconId;
        public string activityDes;
        public float price;
        public int getHeadFrameId; //奖励的头像id
        public bool isGetCard;
    
        public int curAmount;
        /// <summary>
        /// Compared with curAmount to choose the event button label and its click action.
        /// </summary>
        public int targetAmount;
    }


    public class UILifeCardActivityContent : DecorateMono
    {
        private Text _des;
        private Image _getHeadFrame;
        private GameObject _buyBtn;
        private Text _priceText;
        private GameObject _broughtObj;

        private Image _titleIcon;
        private GameObject _cumulativeRechargeShow;
        private GameObject _progressObj;
        private Text _progressLable;
        private GameObject _eventBtn;
        private Text _eventLable;

        private bool _isInit = false;
        private UILifeCardActivityData _activityData;

        /// <summary>
        /// Handlers are bound once and read _activityData when clicked, so each click uses the
        /// latest refreshed entry.
        /// </summary>
        private void Init()
        {
            LoadContent();

            UIEventListener.Get(_buyBtn).OnClick = delegate(GameObject go, UnityEngine.EventSystems.PointerEventData p)
            {
                MMLogger.Log("卡购买" + _activityData.iconId);
                // cardType is read once, so the product id and the order request use the same
                // value.
                int cardType = _activityData.cardType;
                SDKOrderInfoStruct info = new SDKOrderInfoStruct();
                // The price is multiplied by 100 for the order, for example 5 becomes 500.
                info.price = _activityData.price*100;
                info.level = User.Me.Level;
                info.productId = cardType.ToString();
                info.cpUserInfo = "";
                info.channelId = HUSingleton<MMSDKManager>.Instance.ChannelID;
                info.productName = HUSingleton<CommonConfig>.Instance.GetActiviyTypeById(_activityData.iconId).ToString();
                info.roleId = User.Me.UserId;
                info.roleName = User.Me.UserName;
                info.serverId = LS2CSHandler.BlackBoard.GetInfo<Login.ResLoginDistrict>("DistrictInfo").DistrictID;
                info.userId = HUSingleton<MMSDKManager>.Instance.SDKUserID;
                GS2CSHandler.BlackBoard.WriteInfo("CardTempOrderInfo", info);
                CS2GSHandler.ReqKingdomCardGetOrder(cardType);
            };

            UIEventListener.Get(_eventBtn).OnClick = delegate (GameObject go, UnityEngine.EventSystems.PointerEventData p)
            {
                // Below target, the popup closes and diamond page data is requested. At or above
                // target, for example 10 of 10, the cumulative card is claimed.
                if (_activityData.curAmount < _activityData.targetAmount)
                {
                    DQWindowManager.Instance.CloseWindow<UIActivityPopup>();
                    CS2GSHandler.ReqGetBuyDiamondPageData();
                }
                else
                {
                    #region 领取
                    CS2GSHandler_Activity.ReqActiveCumulativeCard(_activityData.cardType);
                    #endregion
                }
            };

            _isInit = true;
        }


        /// <summary>
        /// Every path is under "activityBanner"; each one must exist or the lookup result is
        /// unusable.
        /// </summary>
        private void LoadContent()
        {
            _des = UIUtil.FindComponent<Text>(transform, "activityBanner/Des");
            _getHeadFrame = UIUtil.FindComponent<Image>(transform, "activityBanner/rewardHeadFrame");
            _buyBtn = UIUtil.FindComponent<Transform>(transform, "activityBanner/buyButton").gameObject;
            _priceText = UIUtil.FindComponent<Text>(transform, "activityBanner/buyButton/Text");
            _broughtObj = UIUtil.FindComponent<Transform>(transform, "activityBanner/broughtLabelShow").gameObject;

            _titleIcon = UIUtil.FindComponent<Image>(transform, "activityBanner/title");

            _cumulativeRechargeShow = UIUtil.FindComponent<Transform>(transform, "activityBanner/cumulativeRechargeShow").gameObject;
            _progressObj = UIUtil.FindComponent<Transform>(transform, "activityBanner/cumulativeRechargeShow/progress").gameObject;
            _progressLable = UIUtil.FindComponent<Text>(transform, "activityBanner/cumulativeRechargeShow/progress/progressValue");
            _eventBtn = UIUtil.FindComponent<Transform>(transform, "activityBanner/cumulativeRechargeShow/eventButton").gameObject;
            _eventLable = UIUtil.FindComponent<Text>(transform, "activityBanner/cumulativeRechargeShow/eventButton/Text");
        }


        /// <summary>
        /// A getHeadFrameId of zero leaves the head frame sprite from the previous refresh
        /// unchanged.
        /// </summary>
        public void RefreshUI(UILifeCardActivityData activityData )
        {
            if (!_isInit)
            {
                Init();
            }
            _activityData = activityData;

            // The description is shown as given, without the localization lookup that other texts
            // use.
            _des.text = _activityData.activityDes;
            _titleIcon.sprite = UIUtil.GetActivityTitleSprite(activityData.iconId);

            if (activityData.getHeadFrameId != 0)
            {
                _getHeadFrame.sprite = UIUtil.GetHeroHeadFrameSprite(_activityData.getHeadFrameId);
            }


            //类型1： 王国终身卡
            if (_activityData.activityType == ActivityModleType.终身卡)
            {
                SetPurchaseCardUI();
            }
                //类型2： 累积购卡-终身卡
            else if (_activityData.activityType == ActivityModleType.累计终身卡)
            {
                // If the type matches neither branch, all active states stay as the previous
                // refresh left them.
                SetComulativeCardStatus();
            }
        }

        /// <summary>
        /// Both elements are hidden first, then exactly one is shown: the owned marker when
        /// isGetCard is true, otherwise the buy button with the currency code and price.
        /// </summary>
        private void SetPurchaseCardUI()
        {
            _cumulativeRechargeShow.SetActive(false);
            _broughtObj.SetActive(false);
            _buyBtn.SetActive(false);
            if (_activityData.isGetCard)
            {
                _broughtObj.SetActive(true);
            }
            else
            {
                _buyBtn.SetActive(true);
                _priceText.text = HUSingleton<MMSDKManager>.Instance.CurrencyCode + _activityData.price;
            }
        }

        //1：大于目标量  2：小于目标量
        private void SetComulativeCardStatus()
        {
            // The buy button is hidden and the cumulative section shown, then each part inside it
            // is reset before a branch chooses what to show.
            _buyBtn.SetActive(false);

            _cumulativeRechargeShow.SetActive(true);

            _broughtObj.SetActive(false);
            _progressObj.SetActive(false);
            _eventBtn.SetActive(false);

            #region 领取
            // An owned card returns early, so the progress bar and the event button stay hidden.
            if (_activityData.isGetCard)
            {
                _broughtObj.SetActive(true);
                return;
            }
            #endregion

            {
                _progressObj.SetActive(true);
                // Joins the two converted amounts with a slash instead of using a localized
                // format.
                _progressLable.text = string.Format("{0}/{1}",
                    UIUtil.GetCumulativeCardProgressShow(_activityData.curAmount),
                    UIUtil.GetCumulativeCardProgressShow(_activityData.targetAmount));
                _eventBtn.SetActive(true);

                // Same below-target check as the event click handler, so the label and the action
                // always agree.
                var showDes = _activityData.curAmount < _activityData.targetAmount ? LocalizationHelper.FormatString("Local_CS_ZYY_202") : LocalizationHelper.FormatString("Local_CS_ZYY_203");
                _eventLable.text = showDes;
            }
        }
    }
}
