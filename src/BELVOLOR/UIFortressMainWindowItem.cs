/*
 * Clickable fortress item icon. RefreshUI stores the item and shows its icon, a click opens
 * UIFortressUseItemPopup for the stored item, and press and release drive the UIButtonBounce on a
 * parent.
 */
using MMLib;
using MMLib.UI;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace BELVOLOR
{
	public class UIFortressMainWindowItem :DecorateMono
	{
		protected override void Initialize()
		{	

			_icon = UIUtil.FindComponent<Image>(this.transform, "");
			UIEventListener.Get(_icon.gameObject).OnDown = (obj, pData) => obj.transform
				.GetComponentInParent<UIButtonBounce>().OnDown();
			UIEventListener.Get(_icon.gameObject).OnUp = (obj, pData) => obj.transform
				.GetComponentInParent<UIButtonBounce>().OnUp();

			UIEventListener.Get(_icon.gameObject).OnClick = (a, b) =>
			{
				UIUseItemPopupData d = new UIUseItemPopupData();
				// Uses the item from the latest RefreshUI; before any refresh this is null.
				d.Item= _thisItemInfo;
				DQWindowManager.Instance.OpenWindow<UIFortressUseItemPopup>(d);
			};	
			
		}

		 


		public void RefreshUI(FortressItemInfo info)
		{
			_thisItemInfo = info;
			_icon.sprite = MMSingleton<UISpriteManager>.Instance.GetSpriteByPath(info.ItemIconName);

		}
        Image _icon;
     
		FortressItemInfo _thisItemInfo;
	}




}
