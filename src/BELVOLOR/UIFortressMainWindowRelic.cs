/*
 * Clickable fortress relic icon. RefreshUI stores the relic and shows its icon, a click opens the
 * tip window in relic mode for the stored relic, and press and release drive the UIButtonBounce on
 * a parent.
 */
using MMLib;
using MMLib.UI;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace BELVOLOR
{
    public class UIFortressMainWindowRelic : DecorateMono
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
				UITipWindowData d = new UITipWindowData();

				d.tipType= TipType.FORTRESSRELICTIP;
				// The relic shown is whichever one RefreshUI stored last; before any refresh this
				// is null.
				d.relicInfo= thisInfo;
				d.isSetPos=false;
				DQWindowManager.Instance.OpenWindow<UITipWindow>(d);
			};
		}

		


		public void RefreshUI(FortressRelicInfo info)
		{
			thisInfo = info;
			_icon.sprite = MMSingleton<UISpriteManager>.Instance.GetSpriteByPath(info.RelicIconName);

		}
        Image _icon;
		FortressRelicInfo thisInfo;
	}




}
