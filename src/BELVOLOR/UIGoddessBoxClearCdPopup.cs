/*
 * A popup that asks to spend diamonds to clear a goddess box's cooldown. Open stores the data and
 * fills in the cost number, the diamond icon and a description made with the cost. The confirm
 * button sends ReqClearBoxCd for boxId only if the player has enough diamonds. The close button
 * deactivates this window's GameObject directly.
 */
using MMLib;
using MMLib.UI;
using UnityEngine;
using UnityEngine.UI;

namespace BELVOLOR
{
	public class UIGoddessBoxClearCdPopupData : UIBaseData
	{
		public int boxId;
		public int diamondCost;
	}

	[UIWindow("GoddessTempleWindow/GoddessClearBoxCdPopup", UIWindowType.Popup)]
	public class UIGoddessBoxClearCdPopup : UIBaseWindow
    {
		private Text _des;
		private Text _unlockCost;
		private Image _costIcon;
		private GameObject _closeBtn;
		private GameObject _comfirmBtn;
		private bool _isCostItem;
		private UIGoddessBoxClearCdPopupData _uiData;

		protected override void Init()
		{
			base.Init();
			UIEventListener.Get(_closeBtn).OnClick = (go, evtData) =>
			{
				gameObject.SetActive(false);
			};
			UIEventListener.Get(_comfirmBtn).OnClick = (go, evtData) =>
			{
				MMLogger.Log("清时间请求");
				// With too few diamonds, nothing past the log happens in this handler.
				if (User.Me.IsDiamondEnough(_uiData.diamondCost))
				{
					CS2GSHandler_Goddess.ReqClearBoxCd(_uiData.boxId);
				}
			};
		}

		protected override void LoadContent()
		{
			_des = UIUtil.FindComponent<Text>(transform, "bg/content/des");
			_unlockCost = UIUtil.FindComponent<Text>(transform, "bg/confirmButton/changeNameCost/value");
			_closeBtn = UIUtil.FindComponent<Transform>(transform, "bg/closeButton").gameObject;
			_comfirmBtn = UIUtil.FindComponent<Transform>(transform, "bg/confirmButton").gameObject;
			_costIcon = UIUtil.FindComponent<Image>(transform, "bg/confirmButton/changeNameCost/icon");
		}

		private void RefreshUI()
		{
			_unlockCost.text = _uiData.diamondCost.ToString();
			_costIcon.sprite = UISpriteManager.Instance.GetSprite("Common", "1_ico_2");
			// The description text is formatted with the same diamondCost shown on the button.
			_des.text = LocalizationHelper.FormatString("Local_CS_ZYY_243", _uiData.diamondCost);
		}

		public override void Open(UIBaseData baseData)
		{
			base.Open(baseData);
			_uiData = baseData as UIGoddessBoxClearCdPopupData;
			RefreshUI();
		}
	}
}
