/*
 * Shows kingdom privilege card offers. A panel shows and fills one child item view per data entry,
 * matched by index. Each item view uses its entry's activityModleType to pick one of two layouts:
 * a direct purchase offer, or a progress display toward a cumulative target. Both classes find
 * their child objects on the first RefreshUI call. Click handlers are bound only once and read the
 * current `_itemData` when clicked, so a later RefreshUI also changes what a click does. A buy
 * click writes order details to the game blackboard and then requests a card order. The event
 * button either opens the diamond purchase flow or claims the cumulative card.
 */
using System.Collections.Generic;
using MMLib;
using MMLib.UI;
using UnityEngine;
using UnityEngine.UI;
using BELVOLOR;

namespace BELVOLOR
{
    /// <summary>
    /// Payload for the panel: its list is mapped onto the child item views by index.
    /// </summary>
    public class UIKingdomPrivilegeActivityData
    {
        public List<UIKingdomPrivilegeItemData> kingdomPrivilegeItemList;
    }

    public class UIKingdomPrivilegeActivity : DecorateMono
    {
        private Transform _itemListObj;
        /// <summary>
        /// Found once under "bannerList". The number of these views, not the number of data
        /// entries, limits how many entries can show.
        /// </summary>
        private UIKingdomPrivilegeItem[] _itemList;

        /// <summary>
        /// Set after the first RefreshUI so the child lookup runs only once.
        /// </summary>
        private bool _isInit = false;
        private UIKingdomPrivilegeActivityData _activityData;

        private void Init()
        {
            LoadContent();
            _isInit = true;
        }


        private void LoadContent()
        {
            _itemListObj = UIUtil.FindComponent<Transform>(transform, "bannerList");
            _itemList = UIUtil.SetComponentsInChildren<UIKingdomPrivilegeItem>(_itemListObj);
        }

        /// <summary>
        /// data and its list must be non-null. Example: with 3 item views and 2 entries, views 0
        /// and 1 are shown and refreshed and view 2 is hidden. With 2 views and 3 entries, the
        /// third entry is never shown.
        /// </summary>
        public void RefreshUI(UIKingdomPrivilegeActivityData data)
        {
            if (!_isInit)
            {
                Init();
            }
            _activityData = data;
            List<UIKingdomPrivilegeItemData> cardList = _activityData.kingdomPrivilegeItemList;
            for (int i = 0; i < _itemList.Length; i++)
            {
                if (i < cardList.Count)
                {
                    _itemList[i].gameObject.SetActive(true);
                    _itemList[i].RefreshUI(cardList[i]);
                }
                else
                {
                    _itemList[i].gameObject.SetActive(false);
                }
            }
        }
    }

    public class UIKingdomPrivilegeItemData
    {
        /// <summary>
        /// Chooses the layout in UIKingdomPrivilegeItem.RefreshUI; any value other than the two
        /// handled types changes neither layout.
        /// </summary>
        public ActivityModleType activityModleType;
        //卡类型
        public int cardType;
        //卡背景图
        public int iconId;
        //卡说明
        public string des;
        //卡保留的时间
        public int cardKeepDay;
        //bool  true 玩家是否领取该卡
        public bool isGetCard;
        /// <summary>
        /// Shown after the SDK currency code and multiplied by 100 for the order (5 becomes 500).
        /// If it differs from basePrice, the discount block appears.
        /// </summary>
        public float price;
        public int getDiamond;
        //基础购入价格:显示折扣的时候 对比
        public float basePrice;
        /// <summary>
        /// Sent as the order's product name without passing through localization.
        /// </summary>
        public string name;

        //累计获得卡的进度
        public int curAmount;
        /// <summary>
        /// Compared with curAmount to choose both the event button label and what a click on that
        /// button does.
        /// </summary>
        public int targetAmount;
        /// 玩家已购买，该卡剩余时间（大于0的时候显示！！！）
        public int cardLeftDay;
    }

    public class UIKingdomPrivilegeItem : DecorateMono
    {
        private Image _titleImg;
        private Image _bgImg;
        private Text _desLabel;
        private Text _cardKeepTimeLabel;


        private GameObject _buyBtn;
        private Text _buyPrice;

        private GameObject _cardBroughtShow;
        private Text _cardLeftLabel;

        private GameObject _firstBuyShow;
        private Text _priceDiscount;
        private Text _priceNormal;
        private GameObject _lineText;

        private GameObject _cumulativeRechargeShow;
        private GameObject _progressObj;
        private Text _progressLable;
        private Text _cardTargetLable;
        private GameObject _eventBtn;
        private Text _eventLable;

        /// <summary>
        /// Set at the end of Init so the handlers and lookups are set up only once.
        /// </summary>
        private bool _isInit;

        private UIKingdomPrivilegeItemData _itemData;


        /// <summary>
        /// Handlers are bound once and read _itemData when clicked, so they always act on the entry
        /// from the latest RefreshUI.
        /// </summary>
        private void Init()
        {
            LoadContent();
			UIEventListener.Get(_buyBtn).OnClick = delegate(GameObject go, UnityEngine.EventSystems.PointerEventData p)
			{
                MMLogger.Log("购买卡：" + _itemData.activityModleType + "  ----  " + _itemData.cardType);
                SDKOrderInfoStruct info = new SDKOrderInfoStruct();
                // The order price is the item price times 100, for example 5 becomes 500.
                info.price = _itemData.price * 100;
                info.level = User.Me.Level;
                info.productId = _itemData.cardType.ToString();
                info.cpUserInfo = "";
                info.channelId = HUSingleton<MMSDKManager>.Instance.ChannelID;
                info.productName = _itemData.name;
                info.roleId = User.Me.UserId;
                info.roleName = User.Me.UserName;
                info.serverId =LS2CSHandler.BlackBoard.GetInfo<Login.ResLoginDistrict>("DistrictInfo").DistrictID;
                info.userId = HUSingleton<MMSDKManager>.Instance.SDKUserID;
                // The order details are written to the blackboard before the order request is
                // sent, so they are already stored when the request goes out.
                GS2CSHandler.BlackBoard.WriteInfo("CardTempOrderInfo", info);
				CS2GSHandler.ReqKingdomCardGetOrder(_itemData.cardType);
			};


            UIEventListener.Get(_eventBtn).OnClick = delegate (GameObject go, UnityEngine.EventSystems.PointerEventData p)
            {
                // Same threshold as the event label. Below target (3 of 5), the activity popup
                // closes and diamond page data is requested. At or above target (5 of 5), the
                // cumulative card is claimed for this cardType.
                if (_itemData.curAmount < _itemData.targetAmount)
                {
                    DQWindowManager.Instance.CloseWindow<UIActivityPopup>();
                    CS2GSHandler.ReqGetBuyDiamondPageData();
                }
                else
                {
                    # region 领取
                        CS2GSHandler_Activity.ReqActiveCumulativeCard(_itemData.cardType);
                    #endregion
                }
            }; 

            _isInit = true;
        }

        /// <summary>
        /// Every path must exist under this item's transform. The background image is the Image on
        /// this object itself, not on a child.
        /// </summary>
        private void LoadContent()
        {
            _titleImg = UIUtil.FindComponent<Image>(transform, "title");
            _bgImg = this.GetComponent<Image>();
            // The StyleText results are assigned to Text fields, so StyleText is used here through
            // its Text type.
            _desLabel = UIUtil.FindComponent<StyleText>(transform, "Des");
            _cardKeepTimeLabel = UIUtil.FindComponent<StyleText>(transform, "TimeRemain");


            _buyBtn = UIUtil.FindComponent<Transform>(transform, "buyButton").gameObject;
            _buyPrice = UIUtil.FindComponent<Text>(transform, "buyButton/Text");


            _cardBroughtShow = UIUtil.FindComponent<Transform>(transform, "broughtLabelShow").gameObject;
            _cardLeftLabel = UIUtil.FindComponent<StyleText>(transform, "broughtLabelShow/Des2");


            _firstBuyShow = UIUtil.FindComponent<Transform>(transform, "firstBuyShow").gameObject;
            _priceDiscount = UIUtil.FindComponent<Text>(transform, "firstBuyShow/priceDiscount");
            _priceNormal = UIUtil.FindComponent<Text>(transform, "firstBuyShow/price");
            _lineText = UIUtil.FindComponent<Transform>(transform, "firstBuyShow/textLine").gameObject;

            _cumulativeRechargeShow = UIUtil.FindComponent<Transform>(transform, "cumulativeRechargeShow").gameObject;
            _progressObj = UIUtil.FindComponent<Transform>(transform, "cumulativeRechargeShow/progressBg").gameObject;
            _progressLable = UIUtil.FindComponent<Text>(transform, "cumulativeRechargeShow/progressBg/progressValue");
            _cardTargetLable = UIUtil.FindComponent<Text>(transform, "cumulativeRechargeShow/targetDes");
            _eventBtn = UIUtil.FindComponent<Transform>(transform, "cumulativeRechargeShow/eventButton").gameObject;
            _eventLable = UIUtil.FindComponent<Text>(transform, "cumulativeRechargeShow/eventButton/Text");
        }

        /// <summary>
        /// Must be called before either button can be clicked, because the handlers read _itemData.
        /// </summary>
        public void RefreshUI(UIKingdomPrivilegeItemData data)
        {
            if (!_isInit)
            {
                Init();
            }

            _itemData = data;
            // The title and background sprites both come from the same iconId.
            _titleImg.sprite = UIUtil.GetActivityTitleSprite(_itemData.iconId);
            _bgImg.sprite = UIUtil.GetActivityBannerSprite(_itemData.iconId);

            _desLabel.text = LocalizationHelper.FormatString(_itemData.des);
            // The localized keep-time line is set for both layouts.
            _cardKeepTimeLabel.text = LocalizationHelper.FormatString("Local_CS_ZYY_102", _itemData.cardKeepDay);


            // If the type matches neither branch, the active states left by the previous refresh
            // stay as they were.
            if (_itemData.activityModleType == ActivityModleType.王国特权)
            {
                SetPurchaseCardUI();
            }
            else if (_itemData.activityModleType == ActivityModleType.累计获取王国特权)
            {
                SetCumulativeCardUI();
            }
        }


        //类型1： 直接购卡
        private void SetPurchaseCardUI()
        {
            // The cumulative section is hidden first so that it does not remain from an earlier
            // cumulative entry.
            _cumulativeRechargeShow.SetActive(false);
            // Owned: shows the remaining days and hides the buy button. Not owned: shows the buy
            // button with the currency code and price.
            if (_itemData.isGetCard)
            {
                _cardBroughtShow.SetActive(true);
                _cardLeftLabel.text = LocalizationHelper.FormatString("Local_CS_ZYY_103", _itemData.cardLeftDay);
                _buyBtn.SetActive(false);
            }
            else
            {
                _buyBtn.SetActive(true);
                _buyPrice.text = HUSingleton<MMSDKManager>.Instance.CurrencyCode + _itemData.price;
                _cardBroughtShow.SetActive(false);
            }


            //如果没有显示折扣的信息
            if (_itemData.basePrice == _itemData.price)
            {
                // The prices are compared as floats for exact equality, so any difference at all
                // shows the discount block.
                _firstBuyShow.SetActive(false);
            }
            else 
            {
                // Example: base 10, price 6, not owned. The buy button text is cleared, and the
                // block shows the base price 10 with a strike line and the price 6. When the card
                // is owned, both texts are blank and the line is hidden.
                _firstBuyShow.SetActive(true);
                _buyPrice.text = "";
                _priceNormal.text = _itemData.isGetCard ? "" : HUSingleton<MMSDKManager>.Instance.CurrencyCode + _itemData.basePrice;
                _priceDiscount.text = _itemData.isGetCard ? "" : HUSingleton<MMSDKManager>.Instance.CurrencyCode + _itemData.price;

                _lineText.SetActive((_itemData.isGetCard ? 0 : 1) == 1);
            }
        }

        //类型2： 累积购卡->活动卡
        private void SetCumulativeCardUI()
        {
            // Purchase-only elements are hidden so that they do not carry over from a
            // purchase-type entry shown earlier in this view.
            _buyBtn.SetActive(false);
            _firstBuyShow.SetActive(false);

            // The target line is formatted from targetAmount through
            // GetCumulativeCardProgressShow.
            _cardTargetLable.text = LocalizationHelper.FormatString("Local_CS_ZYY_200",UIUtil.GetCumulativeCardProgressShow(_itemData.targetAmount));
            SetComulativeCardStatus();
        }


        //1：大于目标量  2：小于目标量
        private void SetComulativeCardStatus()
        {
            // Every sub-element is hidden first. The branch below then shows only its own parts,
            // so no state from an earlier entry remains.
            _buyBtn.SetActive(false);
            _firstBuyShow.SetActive(false);

            _cumulativeRechargeShow.SetActive(true);

            _progressObj.SetActive(false);
            _eventBtn.SetActive(false);
            _cardBroughtShow.SetActive(false);

            #region 领取
            // Owned: only the remaining-days label shows. Not owned: the progress bar and the
            // event button show.
            if (_itemData.isGetCard)
            {
                _cardBroughtShow.SetActive(true);
                _cardLeftLabel.text = LocalizationHelper.FormatString("Local_CS_ZYY_103", _itemData.cardLeftDay);

            }
            #endregion
            else
            {
                _progressObj.SetActive(true);
                // The localized progress line receives the current and target amounts, each
                // converted by GetCumulativeCardProgressShow.
                _progressLable.text = LocalizationHelper.FormatString("Local_CS_ZYY_201",
                    UIUtil.GetCumulativeCardProgressShow(_itemData.curAmount), 
                    UIUtil.GetCumulativeCardProgressShow(_itemData.targetAmount));
                _eventBtn.SetActive(true);

                // The label uses the same below-target check as the event button click, so the
                // text always matches what a click does.
                var showDes = _itemData.curAmount < _itemData.targetAmount ? LocalizationHelper.FormatString("Local_CS_ZYY_202") : LocalizationHelper.FormatString("Local_CS_ZYY_203");
                _eventLable.text = showDes;
            }
        } 
    }
}
