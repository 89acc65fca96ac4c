/*
 * A confirm-only popup that shows one hero: its icon, rarity frame, nation icon and star strip. It
 * sets the first level text from UserData.RealLevel and the second from UserData.Level, using the
 * same localized format for both. Open reads the UIGoddessAddHeroPopupData and redraws at once.
 * The confirm button only closes the window.
 */
using MMLib;
using MMLib.UI;
using UnityEngine;
using UnityEngine.UI;


namespace BELVOLOR
{
	/// <summary>
	/// heroInfo must be set before the window opens, because RefreshUI reads it without a null
	/// check.
	/// </summary>
	public class UIGoddessAddHeroPopupData : UIBaseData  
	{
		public HeroInfo heroInfo;
	}

	//女神放入伙伴
	[UIWindow("GoddessTempleWindow/GoddessAddPopup", UIWindowType.Popup)]
	public class UIGoddessAddHeroPopup : UIBaseWindow
    {
		private GameObject _heroItem;
		private Image _stars;
		private RectTransform _starsRect;
		private Image _heroIcon;
		private Image _heroCountry;
		private Image _frame;
		private Text _levelCur;
		private Text _levelResult;
		private GameObject _confirmBtn;
		private UIGoddessAddHeroPopupData _uiData;

		protected override void Init()
        {

			base.Init();
			// Needs _confirmBtn, so LoadContent must already have run.
			UIEventListener.Get(_confirmBtn).OnClick = (go, evtData) => {
				DQWindowManager.Instance.CloseWindow<UIGoddessAddHeroPopup>();
			};
		}

		protected override  void LoadContent()
        {
			_heroItem = UIUtil.FindComponent<Transform>(transform, "bg/heroItem").gameObject;
			_heroIcon = UIUtil.FindComponent<Image>(transform, "bg/heroItem/heroIcon");
			_heroCountry = UIUtil.FindComponent<Image>(transform, "bg/heroItem/nationIcon");
			_stars = UIUtil.FindComponent<Image>(transform, "bg/heroItem/stars");
			// The same object as _stars, taken as a RectTransform. Its width is set to
			// StarImageWidth so that the star sprite gets the template's width.
			_starsRect= UIUtil.FindComponent<RectTransform>(transform, "bg/heroItem/stars");
			_frame = UIUtil.FindComponent<Image>(transform, "bg/heroItem/frame");
			_levelCur = UIUtil.FindComponent<Text>(transform, "bg/leveCur");
			_levelResult = UIUtil.FindComponent<Text>(transform, "bg/leveResult");
			_confirmBtn = UIUtil.FindComponent<Transform>(transform, "bg/confirmButton").gameObject;
		}

		public override void Open(UIBaseData baseData)
		{
			base.Open(baseData);
			_uiData = baseData as UIGoddessAddHeroPopupData;
			RefreshUI();
		}

		private void RefreshUI()
        {
			// A missing or wrongly typed open data object leaves _uiData null, and this line then
			// fails.
			HeroInfo info = _uiData.heroInfo;
			_heroIcon.sprite = UISpriteManager.Instance.GetSpriteByPath(info.HeroTemplate.IconPath);
			_frame.sprite = UIUtil.GetHeroRarityFrame(info.HeroTemplate.Rarity);
			_heroCountry.sprite = UISpriteManager.Instance.GetSprite("Hero", UIUtil.GetColoredNationIconSpriteNameByHeroNation(info.HeroTemplate.CountryType));
			_stars.sprite = info.HeroTemplate.StarImage;
			_starsRect.SetSizeWithCurrentAnchors(RectTransform.Axis.Horizontal, info.HeroTemplate.StarImageWidth);
			// The first text shows RealLevel and the second shows Level, both through the
			// "Local_CS_ZYY_1" format.
			_levelCur.text = LocalizationHelper.FormatString("Local_CS_ZYY_1", info.UserData.RealLevel);
			_levelResult.text = LocalizationHelper.FormatString("Local_CS_ZYY_1", info.UserData.Level);
		}
    }
}
