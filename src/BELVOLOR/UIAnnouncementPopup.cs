/*
 * Popup that shows the login district's bulletin text and closes from its check button. Open reads
 * the district info from the login-server blackboard, so that info must already be stored under
 * "DistrictInfo".
 */
using MMLib;
using MMLib.UI;
using Login;
using UnityEngine;
using UnityEngine.UI;

namespace BELVOLOR
{
	[UIWindowAttribute("LoginWindow/AnnouncementPopup", UIWindowType.Popup)]
	public class UIAnnouncementPopup : UIBaseWindow
	{
		private Text _announcementContent;
		private GameObject _checkBtn;
		protected override void Init()
		{
			base.Init();
			UIEventListener.Get(_checkBtn).OnClick = delegate (GameObject a, UnityEngine.EventSystems.PointerEventData b)
			{
				DQWindowManager.Instance.CloseWindow<UIAnnouncementPopup>();
			};
		}
		protected override void LoadContent()
		{
			_announcementContent = UIUtil.FindComponent<Text>(transform, "bg/contentBg/ScrollView/Viewport/Text");
			_checkBtn = UIUtil.FindComponent<Transform>(transform, "bg/checkButton").gameObject;

		}

		public override void Open(UIBaseData baseData)
		{
			base.Open(baseData);
			var districtInfo = LS2CSHandler.BlackBoard.GetInfo<ResLoginDistrict>("DistrictInfo", null);
			// Ordinary spaces become non-breaking spaces, so Text does not wrap lines at those
			// spaces.
			_announcementContent.text = districtInfo.Bulletin.Replace(' ', '\u00A0');
			// Each open puts the text back at y 5 inside the scroll viewport, so the scroll
			// position from an earlier open is not kept.
			_announcementContent.transform.localPosition = new Vector3(_announcementContent.transform.localPosition.x, 5, _announcementContent.transform.localPosition.z);
			gameObject.GetComponent<UITweenAnimationController>().PlayTweenAnimation(1);
			gameObject.GetComponent<UITweenAnimationController>().PlayTweenAnimation(2);
		}
	}
}
