/*
 * Fills a piggy-bank item from UIPiggyBankItemData and turns an exchange click into an order
 * request. The first RefreshUI finds the child widgets and wires the exchange button. Each call
 * then writes the saved and left diamond counts, the price and the remaining time. A click with
 * saved diamonds above zero builds an SDKOrderInfoStruct from the item and the current user,
 * stores it on the GS2CSHandler blackboard and requests an order for the card type. Otherwise the
 * click only shows a short message.
 */
using UnityEngine;
using UnityEngine.UI;
using MMLib;
using MMLib.UI;
using Login;

namespace BELVOLOR
{
	public class UIPiggyBankItem : DecorateMono
	{
		private Text _savedText;
		private Text _savedLeftText;
        private Text _titleTimeRemain;
		private GameObject _exchangeBtn;
		private Text _priceText;

		private bool _isInit;
		private UIPiggyBankItemData _itemData;
		/// <summary>
		/// Runs once, from the first RefreshUI. The click handler reads _itemData when clicked, so
		/// it always uses the data from the latest refresh.
		/// </summary>
		void Init()
		{
			LoadContent();
			UIEventListener.Get(_exchangeBtn).OnClick = (go, eventData) =>
			{
				if(_itemData.savedDiamond>0)
				{
					SDKOrderInfoStruct _orderInfo = new SDKOrderInfoStruct();
                    // The price is sent scaled by 100, so a price of 6 goes into the order as 600.
                    _orderInfo.price = _itemData.price*100;
                    _orderInfo.level = User.Me.Level;
					_orderInfo.productId = _itemData.cardType.ToString();
                    _orderInfo.cpUserInfo = "";
                    _orderInfo.channelId = HUSingleton<MMSDKManager>.Instance.ChannelID;
					_orderInfo.productName = LocalizationHelper.FormatString("Local_CS_ZYY_109");
                    _orderInfo.roleId = User.Me.UserId;
                    _orderInfo.roleName = User.Me.UserName;
                    _orderInfo.serverId = LS2CSHandler.BlackBoard.GetInfo<ResLoginDistrict>("DistrictInfo").DistrictID;
                    _orderInfo.userId = HUSingleton<MMSDKManager>.Instance.SDKUserID;
                    // The order details go onto the blackboard under "CardTempOrderInfo" before
                    // the order request is sent.
                    GS2CSHandler.BlackBoard.WriteInfo("CardTempOrderInfo", _orderInfo);
                    CS2GSHandler.ReqKingdomCardGetOrder(_itemData.cardType);
                }
                else
                {
                    UIUtil.ShowShortMessage(LocalizationHelper.FormatString("Local_CS_ZYY_132"));
                }    
			};
			_isInit = true;
		}

		void LoadContent()
		{

			_savedText = UIUtil.FindComponent<Text>(transform, "pig/hasSavedText");
			_savedLeftText = UIUtil.FindComponent<Text>(transform, "pig/leftSavedText");
			_exchangeBtn = UIUtil.FindComponent<Transform>(transform, "exchangeButton").gameObject;
			_priceText = UIUtil.FindComponent<Text>(transform, "exchangeButton/Text");
			_titleTimeRemain = UIUtil.FindComponent<Text>(transform, "title");
			
		}

		public void RefreshUI(UIPiggyBankItemData data)
		{
			// Lazy init means the widget fields are set before any text below is written.
			if (!_isInit)
				Init();
			_itemData = data;
			_savedText.text = _itemData.savedDiamond.ToString();
			_savedLeftText.text = _itemData.leftDiamond.ToString();
            _priceText.text = HUSingleton<MMSDKManager>.Instance.CurrencyCode + LocalizationHelper.FormatString("Local_CS_ZYY_110", _itemData.price);
            RefreshTimeUI(_itemData.timeRemain);
			// A positive time is handed to the message system as an UpdateTimeRemaining event;
			// zero or less is rendered directly.
			if (_itemData.timeRemain > 0)
			{
				HUSingleton<MMMessageSystem>.Instance.CastEvent(this, new UISetActivityTimeEventArgs((int)EventManager.UpdateTimeRemaining, _itemData.timeRemain));
			}
			else
				RefreshTimeUI(_itemData.timeRemain);
		}

		/// <summary>
		/// Reads _itemData, so RefreshUI must run first. A negative item time shows zero hours;
		/// otherwise time is formatted. At exactly 0 it logs and casts RefreshActivityList to other
		/// UI.
		/// </summary>
		public void RefreshTimeUI(int time)
		{
			if (_itemData.timeRemain < 0)
			{
				_titleTimeRemain.text = LocalizationHelper.FormatString("Local_CS_ZYY_172", UIUtil.GetActivityHourTimeFormat(0));
			}
			else
			{
				_titleTimeRemain.text = LocalizationHelper.FormatString("Local_CS_ZYY_172", UIUtil.GetActivityHourTimeFormat(time));
				if (time == 0)
				{
					MMLogger.Log("该活动结束");
					HUSingleton<MMMessageSystem>.Instance.CastEvent((int)EventManager.RefreshActivityList, "UI2UI");
				}
			}
		}
	}
}
