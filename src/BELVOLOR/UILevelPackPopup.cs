/*
 * Pages through a list of level-based timed gift packs, one per page, with previous and next
 * buttons, page dots, a per-second countdown and a buy button. Open takes the list from
 * UILevelPackPopupData and starts on the last page. Every page change goes through RefreshUI,
 * which redraws the art, price, rewards, navigation and dots from
 * _uiData.activityList[_curPageIndex]. OnUpdate counts _activityTimeLeft down once per second, and
 * RefreshTimeUI casts an event when it reaches zero. Buying stores the order details on the GS2CS
 * blackboard and requests an order, and Logic2UI message 169 removes the current pack from the
 * list.
 */
using System.Collections.Generic;
using MMLib;
using MMLib.UI;
using UnityEngine;
using UnityEngine.UI;

namespace BELVOLOR
{
	[UIWindowAttribute("LevelPackPopup/LevelPackPopup", UIWindowType.Popup)]
	public class UILevelPackPopup : UIBaseWindow
	{
		private GameObject _mask;
		private GameObject _preBtn;
		private GameObject _nextBtn;

		private Image _bg;
		private Image _title;

		private Text _timeRemain;
		private Text _limitCount;

		private Transform _rewardPanel;
		private CommonRewardItemUI[] _rewardItemList;

		private Transform _dotPanel;
		private UIDotItem[] _dotItemList;

		private GameObject _buyBtn;

		private Text _price;

		private string CommonRewardPath;
		private string _dotPath;

		private UILevelPackPopupData _uiData;
		/// <summary>
		/// Index into _uiData.activityList of the page being shown. The navigation buttons and the
		/// removal handler keep it between 0 and Count - 1.
		/// </summary>
		private int _curPageIndex;
		/// <summary>
		/// Seconds left for the shown page. RefreshUI seeds it and OnUpdate decrements it.
		/// </summary>
		private int _activityTimeLeft;
		/// <summary>
		/// Seconds accumulated since the last countdown step.
		/// </summary>
		private float _timeCount;

		protected override void Init()
		{
			base.Init();

			UIEventListener.Get(_mask).OnClick = delegate(GameObject a, UnityEngine.EventSystems.PointerEventData b)
			{
				DQWindowManager.Instance.CloseWindow<UILevelPackPopup>();
			};
			UIEventListener.Get(_preBtn).OnClick = delegate(GameObject a, UnityEngine.EventSystems.PointerEventData b)
			{
				// Previous and next stay within the list bounds; at either end the click changes
				// nothing.
				if (_curPageIndex - 1 >= 0)
				{
					_curPageIndex--;
					RefreshUI();
				}
			};
			UIEventListener.Get(_nextBtn).OnClick = delegate(GameObject a, UnityEngine.EventSystems.PointerEventData b)
			{
				if (_curPageIndex + 1 < _uiData.activityList.Count)
				{
					_curPageIndex++;
					RefreshUI();
				}
			};
			UIEventListener.Get(_buyBtn).OnClick = delegate(GameObject a, UnityEngine.EventSystems.PointerEventData b){
				UILevelGiftActivityData curData = _uiData.activityList[_curPageIndex];
				MMLogger.Log("等级  限时礼包购买" + curData.activityId);

				SDKOrderInfoStruct orderInfo = new SDKOrderInfoStruct();
				// The price is multiplied by 100 for the SDK order; for example, a price of 6 is
				// sent as 600.
				orderInfo.price = curData.price * 100;
				orderInfo.level = User.Me.Level;
				// The product id joins the activity and detail ids; for example, activity 12 with
				// detail 3 gives "12_3".
				orderInfo.productId = string.Format("{0}_{1}", curData.activityId, curData.detailId);
				orderInfo.cpUserInfo = "";
				orderInfo.channelId = MMLib.HUSingleton<MMSDKManager>.Instance.ChannelID;
				orderInfo.productName = LocalizationHelper.FormatString(curData.name);
				orderInfo.roleId = User.Me.UserId;
				orderInfo.roleName = User.Me.UserName;
				orderInfo.serverId = LS2CSHandler.BlackBoard.GetInfo("DistrictInfo", (Login.ResLoginDistrict)null).DistrictID;
				orderInfo.userId = MMLib.HUSingleton<MMSDKManager>.Instance.SDKUserID;
				// 这三个参数的原因是：游戏中按下充值按钮发请求到服务器拿订单号之后，还需要转到SDK支付界面，回到游戏客户端之后还会发请求去查询有没有成功扣费
				// 而GS到CS的BB在这个过程中不会一直存在，80%概率会在执行CS这边的逻辑之前就被GS释放掉了，所以这个会导致请求查询订单信息的时候客户端已经崩溃（大概率）
				// 留在GS这边存起来等CS销毁，应该就不会出先上述问题了
				GS2CSHandler.BlackBoard.WriteInfo("TimeGiftTempOrderInfo", orderInfo);
				GS2CSHandler.BlackBoard.WriteInt("TimeGiftTempActivityId", curData.activityId);
				GS2CSHandler.BlackBoard.WriteInt("TimeGiftTempActivityDetailId", curData.detailId);
				CS2GSHandler.ReqPurchaseTimedGiftOrder(curData.activityId, curData.detailId);
			};
		}

		protected override void LoadContent()
		{
			_mask = UIUtil.FindComponent<Transform>(transform, "mask").gameObject;
			// The lookup path is spelled "pretBtn", so renaming that child means changing this
			// string.
			_preBtn = UIUtil.FindComponent<Transform>(transform, "pretBtn").gameObject;
			_nextBtn = UIUtil.FindComponent<Transform>(transform, "nextBtn").gameObject;
			_bg = UIUtil.FindComponent<Image>(transform, "bg");
			_title = UIUtil.FindComponent<Image>(transform, "bg/title");
			_timeRemain = UIUtil.FindComponent<Text>(transform, "bg/TimeRemain");
			_limitCount = UIUtil.FindComponent<Text>(transform, "bg/limitRemain");
			_buyBtn = UIUtil.FindComponent<Transform>(transform, "bg/buyButton").gameObject;
			_price = UIUtil.FindComponent<Text>(transform, "bg/buyButton/Text");

			_rewardPanel = UIUtil.FindComponent<Transform>(transform, "bg/rewardPanel");

			_dotPanel = UIUtil.FindComponent<Transform>(transform, "bg/pointPanel");

			CommonRewardPath = "Assets/Contents/Prefab/UIWindowPrefab/MessageBoxPopup/CommonRewardItemPrefab.prefab";
			_dotPath = "Assets/Contents/Prefab/UIWindowPrefab/LevelPackPopup/dot.prefab";
		}

		void RefreshUI()
		{
			var theChoosedTimeGift = _uiData.activityList[_curPageIndex];
			// Title and background art come from the level activity config matched by the pack's
			// iconId, not by its activityId.
			LevelActivityInfo actInfo = HUSingleton<TimeLimitedSummonManager>.Instance.GetLevelActivityInfoByID(theChoosedTimeGift.iconId);
			_title.sprite = MMSingleton<UISpriteManager>.Instance.GetLocalSpriteByPath(actInfo.TitlePath);
			_bg.sprite = MMSingleton<UISpriteManager>.Instance.GetSprite("Textures", actInfo.PopBgPath);
			_limitCount.text = theChoosedTimeGift.limitBuy.ToString();
			_price.text = HUSingleton<MMSDKManager>.Instance.CurrencyCode + theChoosedTimeGift.price;

			// With no rewards, every reward slot already under the panel is hidden.
			if (theChoosedTimeGift.rewardList != null && theChoosedTimeGift.rewardList.Count > 0)
			{
				SetRewards(theChoosedTimeGift.rewardList);
			}
			else
			{
				_rewardItemList = UIUtil.SetComponentsInChildren<CommonRewardItemUI>(_rewardPanel);
				for (int i = 0; i < _rewardItemList.Length; i++)
				{
					_rewardItemList[i].gameObject.SetActive(false);
				}
			}

			// The time label is drawn at once, and _activityTimeLeft takes the same value so
			// OnUpdate continues the countdown from it; a value of zero or less leaves OnUpdate
			// idle.
			RefreshTimeUI(theChoosedTimeGift.timeLeft);
			if (theChoosedTimeGift.timeLeft > 0)
			{
				_activityTimeLeft = theChoosedTimeGift.timeLeft;
			}
			else
			{
				_activityTimeLeft = theChoosedTimeGift.timeLeft;
				RefreshTimeUI(theChoosedTimeGift.timeLeft);
			}
			_preBtn.gameObject.SetActive(true);
			_nextBtn.gameObject.SetActive(true);
			// First page hides previous and last page hides next. For example, with 3 packs, index
			// 0 shows only next and index 2 shows only previous.
			if (_curPageIndex == 0)
			{
				_preBtn.gameObject.SetActive(false);
			}
			else if (_curPageIndex == _uiData.activityList.Count - 1)
			{
				_nextBtn.gameObject.SetActive(false);
			}

			// A single pack takes the first-page branch above, so this block also hides next.
			if (_uiData.activityList.Count == 1)
			{
				_preBtn.gameObject.SetActive(false);
				_nextBtn.gameObject.SetActive(false);
			}

			// Dots are redrawn on every page change so the highlighted dot follows _curPageIndex.
			SetDots(_uiData.activityList.Count);
		}

		/// <summary>
		/// Negative times are shown as zero without the end event, while exactly zero also casts
		/// message 36 on "UI2UI".
		/// </summary>
		public void RefreshTimeUI(int time)
		{
			if (time < 0)
			{
				_timeRemain.text = UIUtil.GetActivityHourTimeFormat(0);
				return;
			}

			_timeRemain.text = UIUtil.GetActivityHourTimeFormat(time);
			if (time == 0)
			{
				MMLogger.Log("该活动结束");
				HUSingleton<MMMessageSystem>.Instance.CastEvent(36, "UI2UI");
			}
		}

		public override void OnUpdate()
		{
			if (_uiData == null)
			{
				return;
			}
			// The countdown stops at zero, so after each seeding OnUpdate reaches the zero case of
			// RefreshTimeUI at most once.
			if (_activityTimeLeft <= 0)
			{
				return;
			}
			_timeCount += Time.deltaTime;
			// Once just over a second has passed, the timer drops by one and the accumulator
			// resets to zero, discarding any surplus time.
			if (_timeCount > 1.0f)
			{
				_activityTimeLeft--;
				RefreshTimeUI(_activityTimeLeft);
				_timeCount = 0;
			}


		}

		void SetRewards(List<CommonReward> rewardList)
		{
			// The slot array is rebuilt from the panel's children on each call. Slots past the
			// reward count are hidden, and missing ones are instantiated at 0.8 scale.
			_rewardItemList = UIUtil.SetComponentsInChildren<CommonRewardItemUI>(_rewardPanel);
			if (_rewardItemList.Length > rewardList.Count)
			{
				for (int i = rewardList.Count; i < _rewardItemList.Length; i++)
				{
					_rewardItemList[i].gameObject.SetActive(false);
				}
			}

			for (int i = 0; i < rewardList.Count; i++)
			{
				if (i < _rewardItemList.Length)
				{
					_rewardItemList[i].gameObject.SetActive(true);
					_rewardItemList[i].RefreshUI(rewardList[i]);
				}
				else
				{
					GameObject go = MMSingleton<ObjectManager>.Instance.Instantiate(CommonRewardPath, _rewardPanel);
					CommonRewardItemUI commonRewardItemUI = new CommonRewardItemUI();
					commonRewardItemUI.SetTransform(go);
					commonRewardItemUI.RefreshUI(rewardList[i]);
					commonRewardItemUI.transform.localScale = new Vector3(0.8f, 0.8f, 0.8f);
					commonRewardItemUI.transform.localPosition = new Vector3(0, 0, 0);
				}
			}
		}

		void SetDots(int count)
		{
			// Uses the same reuse scheme as SetRewards for the page dots; RefreshUI(true) marks
			// the dot of the current page.
			_dotItemList = UIUtil.SetComponentsInChildren<UIDotItem>(_dotPanel);
			if (_dotItemList.Length > count)
			{
				for (int i = count; i < _dotItemList.Length; i++)
				{
					_dotItemList[i].gameObject.SetActive(false);
				}
			}
			for (int i = 0; i < count; i++)
			{
				if (i < _dotItemList.Length)
				{
					_dotItemList[i].gameObject.SetActive(true);
					_dotItemList[i].RefreshUI(i == _curPageIndex);
				}
				else
				{
					GameObject go = MMSingleton<ObjectManager>.Instance.Instantiate(_dotPath, _dotPanel);
					UIDotItem dotItem = new UIDotItem();
					dotItem.SetTransform(go);
					dotItem.RefreshUI(i == _curPageIndex);
					dotItem.transform.localScale = new Vector3(1, 1, 1);
					dotItem.transform.localPosition = new Vector3(0, 0, 0);
				}
			}
		}

		protected override void InitEventListener()
		{
			MMMessageSystem _msgSys = HUSingleton<MMMessageSystem>.Instance;
            _msgSys.AddListener(HandleLogic2UIMessage, "Logic2UI");
		}

		protected override void RemoveEventListener()
		{
			MMMessageSystem _msgSys = HUSingleton<MMMessageSystem>.Instance;
            _msgSys.RemoveListener(HandleLogic2UIMessage, "Logic2UI");
		}

		void HandleLogic2UIMessage(System.Object sender, MMMessageEventArgs eventArgs)
		{
			int messageId = eventArgs.MsgId;
			switch (messageId)
			{
				// Removes the current pack. With one pack left the popup closes. Removing the last
				// page steps back one; otherwise the index stays and now points at the following
				// pack. For example, 3 packs at index 2 leave index 1, and at index 0 the former
				// index 1 moves into view.
				case 169:
					{
						if (_uiData.activityList.Count == 1)
						{
							DQWindowManager.Instance.CloseWindow<UILevelPackPopup>();
						}
						else
						{
							if (_curPageIndex == _uiData.activityList.Count - 1)
							{
								_uiData.activityList.RemoveAt(_curPageIndex);
								_curPageIndex--;
							}
							else
							{
								_uiData.activityList.RemoveAt(_curPageIndex);
							}
							RefreshUI();
						}
						break;
					}
			}
		}
		public override void Open(UIBaseData baseData)
		{
			base.Open(baseData);
			_uiData = baseData as UILevelPackPopupData;
			// Starts on the last pack in the list.
			_curPageIndex = _uiData.activityList.Count - 1;
			RefreshUI();
		}
	}
}
