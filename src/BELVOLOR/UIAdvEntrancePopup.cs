/*
 * Asks the player to confirm entering an adventure. Close and cancel both dismiss the popup and
 * reopen the castle window. Confirm dismisses it and opens the hero-team selection popup with the
 * player's hero list, no grid info and the enter-adventure team mode. The button handlers use
 * objects that LoadContent finds by path.
 */
using MMLib;
using MMLib.UI;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace BELVOLOR
{
	[UIWindow("AdventureWindow/AdvEntrancePopup", UIWindowType.Popup, invokeOrder:0)]
	public class UIAdvEntrancePopup:UIBaseWindow
	{
		private GameObject _closeBtn;
		private GameObject _cancleBtn;
		private GameObject _confirmBtn;


		protected override void Init()
		{
			base.Init();
			UIEventListener.Get(_closeBtn).OnClick = (GameObject a, PointerEventData b) =>
			{
				DQWindowManager.Instance.CloseWindow<UIAdvEntrancePopup>();
				DQWindowManager.Instance.OpenWindow<UICastleWindow>();
			};
			
			UIEventListener.Get(_cancleBtn).OnClick = (GameObject a, PointerEventData b) =>
			{
				DQWindowManager.Instance.CloseWindow<UIAdvEntrancePopup>();
				DQWindowManager.Instance.OpenWindow<UICastleWindow>();
			};
			
			UIEventListener.Get(_confirmBtn).OnClick = (GameObject a, PointerEventData b) =>
			{
				DQWindowManager.Instance.CloseWindow<UIAdvEntrancePopup>();
				var param = new UIAdvSelectHeroTeamPopupData();
				param.heroData = User.Me.MyHeroList;
				// Grid info stays null because this selection starts from the entrance popup and
				// is not tied to a cell.
				param.GridInfo = null;
				param.setTeamType = SetAdvTeamType.进入冒险选阵容;

				DQWindowManager.Instance.OpenWindow<UIAdvSelectHeroTeamPopup>(param);
			};
		}
		
		protected override void LoadContent()
		{
			_closeBtn = UIUtil.FindComponent<Transform>(transform, "AdvEntrance/closeButton").gameObject;
			_cancleBtn = UIUtil.FindComponent<Transform>(transform, "AdvEntrance/content/cancelButton").gameObject;
			_confirmBtn = UIUtil.FindComponent<Transform>(transform, "AdvEntrance/content/comfirmButton").gameObject;
		}

		/// <summary>
		/// Adds nothing to the base open, because this popup reads no window data.
		/// </summary>
		public override void Open(UIBaseData baseData)
		{
			base.Open(baseData);
		}
	}
}
