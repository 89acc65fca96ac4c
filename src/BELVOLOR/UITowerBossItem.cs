/*
 * Shows one boss icon in a tower list. RefreshUI sets the icon and a killed marker, and clicking
 * the icon opens the boss detail popup for that boss.
 */
using UnityEngine;
using MMLib.UI;
using MMLib;
using UnityEngine.UI;

namespace BELVOLOR
{
	public class UITowerBossItem : DecorateMono
	{
		private Image _icon;
		private GameObject _killedShow;
		private bool _isInit;
		private SpeBossInfo _bossInfo;

		void Init ()
		{
			LoadContent ();
			UIEventListener.Get (_icon.gameObject).OnClick = delegate(GameObject a, UnityEngine.EventSystems.PointerEventData b) {
				UITowerBossDetailPopupData data = new UITowerBossDetailPopupData ();
				data.bossInfo = _bossInfo;
				DQWindowManager.Instance.OpenWindow<UITowerBossDetailPopup> (data);
			};
			_isInit = true;
		}

		void LoadContent ()
		{
			_icon = UIUtil.FindComponent<Image> (transform, "icon");
			_killedShow = UIUtil.FindComponent<Transform> (transform, "killed").gameObject;
		}

		/// <summary>
		/// Initializes lazily on the first call. The click handler reads _bossInfo at click time,
		/// so it opens the boss from the latest refresh.
		/// </summary>
		public void RefreshUI (SpeBossInfo bossInfo, bool isPass)
		{
			if (!_isInit) {
				Init ();
			}
			_bossInfo = bossInfo;
			_killedShow.SetActive (isPass);
			_icon.sprite = MMSingleton<UISpriteManager>.Instance.GetSpriteByPath (_bossInfo.SpeBossTemplate.IconPath);
		}

	}
}
