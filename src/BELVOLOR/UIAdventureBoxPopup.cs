/*
 * Shows the box-opening popup for an adventure grid cell. It is opened with UIAdvSpineSimpleData,
 * which carries the cell's info and index. Open stores that data, fills the view and plays the
 * intro tween. The open button either asks the server to open the box or shows a message when no
 * key is left. While the window listens on "Logic2UI", message 67 refreshes the displayed key
 * count to match the box type.
 */
using System;
using MMLib;
using MMLib.UI;
using Spine.Unity;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace BELVOLOR
{
	/// <summary>
	/// Data passed to the box popup: the grid cell's info and its index.
	/// </summary>
	public class UIAdvSpineSimpleData : UIBaseData
	{
		public AdvGridInfo GridInfo;
		public int GridIndex;
	}
	
	[UIWindow("AdventureWindow/BoxPopup", UIWindowType.Popup, invokeOrder:0)]
	public class UIAdventureBoxPopup : UIBaseWindow
	{
		private GameObject _closeBtn;
		private GameObject _cancelBtn;
		private GameObject _openBtn;

		private Text _titleLabel;
		
		private Transform _costRemainPanel;
		private Image _remainIcon;
		private Text _remainValue;
		private GameObject _addBtn;

		private SkeletonGraphic _iconSpine;

		private UIAdvSpineSimpleData _boxData;
		
		protected override void Init()
		{
			base.Init();
			UIEventListener.Get(_closeBtn).OnClick = (GameObject a, PointerEventData b) =>
			{
				DQWindowManager.Instance.CloseWindow<UIAdventureBoxPopup>();
			};
			
			UIEventListener.Get(_cancelBtn).OnClick = (GameObject a, PointerEventData b) =>
			{
				DQWindowManager.Instance.CloseWindow<UIAdventureBoxPopup>();
			};
			
			// The check uses the gold key count for a boss box and the silver key count otherwise;
			// the server request sends the grid index.
			UIEventListener.Get(_openBtn).OnClick = (GameObject a, PointerEventData b) =>
			{
				if ((_boxData.GridInfo.Type == AdvGridType.首领宝箱 ? User.Me.GoldKey : User.Me.SilverKey) > 0)
				{
					CS2GSHandler.ReqAdventureBoxOpen(_boxData.GridIndex);
				}
				else
				{
					UIUtil.ShowShortMessage(LocalizationHelper.FormatString("Local_CS_ZYY_64"));
				}
			};
			
			UIEventListener.Get(_addBtn).OnClick = (args, eventData) =>
			{
				// Only a silver box opens the purchase page. Every other box type ignores this
				// button.
				if (_boxData.GridInfo.Type == AdvGridType.银宝箱)
				{
					CS2GSHandler.ReqTicketPurchasePage(16);
				}
			};
		}
		
		protected override void LoadContent()
		{
			_closeBtn = UIUtil.FindComponent<Transform>(transform, "BoxBg/closeButton").gameObject;
			_openBtn = UIUtil.FindComponent<Transform>(transform, "BoxBg/openButton").gameObject;
			_cancelBtn = UIUtil.FindComponent<Transform>(transform, "BoxBg/cancelButton").gameObject;
			
			_titleLabel = UIUtil.FindComponent<Text>(transform, "BoxBg/title");
			_costRemainPanel = UIUtil.FindComponent<Transform>(transform, "BoxBg/content/CostRemainPanel");
			_remainIcon = UIUtil.FindComponent<Image>(_costRemainPanel, "icon");
			_remainValue = UIUtil.FindComponent<Text>(_costRemainPanel, "Value");
			_addBtn = UIUtil.FindComponent<Transform>(_costRemainPanel, "addButton").gameObject;
			
			_iconSpine = UIUtil.FindComponent<SkeletonGraphic>(transform, "BoxBg/content/iconSpine");
		}

		public override void Open(UIBaseData baseData)
		{
			base.Open(baseData);
			// The button handlers and RefreshUI all read _boxData, so the window has to be opened
			// with UIAdvSpineSimpleData.
			_boxData = baseData as UIAdvSpineSimpleData;
			RefreshUI(); 
			this.gameObject.GetComponent<UITweenAnimationController>().PlayTweenAnimation(1);
		}

		private void RefreshUI()
		{
			// Only a silver box sets the title, key icon, key count and spine animation here.
			if (_boxData.GridInfo.Type == AdvGridType.银宝箱)
			{
				_titleLabel.text = LocalizationHelper.FormatString("Local_CS_ZYY_47");
				_remainIcon.sprite =
					MMSingleton<UISpriteManager>.Instance.GetSprite("Common", "1_ico_14");
				_remainValue.text = User.Me.SilverKey.ToString();
				_iconSpine.AnimationState.SetAnimation(0, "boxwooden_1", true);
			}
		}

		protected override void InitEventListener()
		{
			// Added here and removed in RemoveEventListener. The handler reads _boxData and the
			// count label.
			HUSingleton<MMMessageSystem>.Instance.AddListener(HandleLogic2UIMessage, "Logic2UI");
		}

		protected override void RemoveEventListener()
		{
			HUSingleton<MMMessageSystem>.Instance.RemoveListener(HandleLogic2UIMessage, "Logic2UI");
		}

		private void HandleLogic2UIMessage(object sender, MMMessageEventArgs e)
		{
			var msgId = e.MsgId;
			switch (msgId)
			{
				case 67:
					// Shows the gold key count for a boss box and the silver key count for a
					// silver box. For any other type the text stays unchanged.
					if (_boxData.GridInfo.Type == AdvGridType.首领宝箱)
					{
						_remainValue.text = User.Me.GoldKey.ToString();
					}
					else if (_boxData.GridInfo.Type == AdvGridType.银宝箱)
					{
						_remainValue.text = User.Me.SilverKey.ToString();
					}
					break;
			}
		}
	}
}
