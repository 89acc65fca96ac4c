/*
 * Smaller profile popup for another player. It uses the same hero lineup, head icon, frame, badge
 * and ID handling as UIFriendSimpleDetailPopup, plus a district text passed in separately. It has
 * no level, guild, power or add-friend button. The extra buttons are shown by default and are
 * toggled without resizing the background. Tapping the mask closes the popup.
 */
using MMLib;
using MMLib.UI;
using UnityEngine;
using UnityEngine.UI;
namespace BELVOLOR
{
	public class FriendSuperSimpleDetailPopupData : UIBaseData
	{
		public FriendDetailPageInfo Info;
		/// <summary>
		/// Shown exactly as given, not taken from Info.
		/// </summary>
		public string DistrictLabel;
		public bool allowExtraAction = true;
	}
	[UIWindow("FriendWindow/FriendSuperSimpleDetailPopup", UIWindowType.Popup, -600, false)]

	public class UIFriendSuperSimpleDetailPopup : UIBaseWindow
	{
		private Transform _HeroPart;
		private FightPositionHeroItemPrefabUI[] heroes;

		private Image _headIcon;
		private Text _nameLabel;
		private Text _districtLabel;
		private Text _IDLabel;
		private FriendSuperSimpleDetailPopupData _pageData;
		private Image mask;
		Transform extraPart;
		private Button copyIDButton,
			blackListButton;

		private RectTransform bgRecTransfrom;

		private Image frame;

		private Image _pbIcon;
		private Image _pbIconLevel;

		protected override void LoadContent()
		{
			_HeroPart = UIUtil.FindComponent<Transform>(transform, "bg/HeroPart");
			_headIcon = UIUtil.FindComponent<Image>(transform, "bg/commonInfo/frame/iconMask/headIcon");
			_nameLabel = UIUtil.FindComponent<Text>(transform, "bg/commonInfo/nameLabel");
			_IDLabel = UIUtil.FindComponent<Text>(transform, "bg/commonInfo/IDLabel");

			mask = UIUtil.FindComponent<Image>(transform, "mask");
			extraPart = UIUtil.FindComponent<Transform>(transform, "bg/extraPart");
			copyIDButton = UIUtil.FindComponent<Button>(transform, "bg/extraPart/copyIDButton");
			blackListButton = UIUtil.FindComponent<Button>(transform, "bg/extraPart/blackListButton");

			bgRecTransfrom = UIUtil.FindComponent<RectTransform>(transform, "bg");

			frame = UIUtil.FindComponent<Image>(transform, "bg/commonInfo/frame/frame");
			_districtLabel = UIUtil.FindComponent<Text>(transform, "bg/commonInfo/disLabel");

			_pbIcon = UIUtil.FindComponent<Image>(transform, "bg/commonInfo/frame/pbIcon");
			_pbIconLevel = UIUtil.FindComponent<Image>(transform, "bg/commonInfo/frame/pbIcon/iconLevel");
		}

		protected override void Init()
		{
			base.Init();
			// Built once at Init. RefreshUI indexes entries 0 to 4, so at least five slots must
			// exist.
			heroes = UIUtil.SetComponentsInChildren<FightPositionHeroItemPrefabUI>(_HeroPart);
			UIEventListener.Get(mask.gameObject).OnClick = delegate
			{
				DQWindowManager.Instance.CloseWindow<UIFriendSuperSimpleDetailPopup>();
			};
			UIEventListener.Get(copyIDButton.gameObject).OnClick = delegate
			{
			};
			UIEventListener.Get(blackListButton.gameObject).OnClick = delegate
			{
			};
		}

		public override void Open(UIBaseData baseData)
		{
			base.Open(baseData);
			_pageData = baseData as FriendSuperSimpleDetailPopupData;
			RefreshUI();
			GetComponent<UITweenAnimationController>().PlayTweenAnimation(1, false);
		}

		private void RefreshUI()
		{
			// Clearing all slots first leaves any slot beyond the fifth empty. The loop below
			// needs HeroIDArray and HeroLevelArray to hold at least five entries, and an ID of 0
			// is shown as an empty slot.
			for (int i = 0; i < heroes.Length; i++)
			{
				heroes[i].RefreshUI(null);
			}
			for (int i = 0; i < 5; i++)
			{
				if (_pageData.Info.HeroIDArray[i] == 0)
				{
					heroes[i].RefreshUI(null, 0);
				}
				else
				{
					heroes[i].RefreshUI(HUSingleton<HeroManager>.Instance.GetTemplateHeroInfo(_pageData.Info.HeroIDArray[i]), _pageData.Info.HeroLevelArray[i]);
				}
			}

			_headIcon.sprite = UIUtil.GetHeadIconSprite(_pageData.Info.userPD.HeadIconId);
			frame.sprite = UIUtil.GetHeroHeadFrameSprite(_pageData.Info.userPD.HeadFrameId);
			_nameLabel.text = _pageData.Info.Name;
			
			if (_pageData.Info.userPD.PrivilegeBadgeId <= 0)
				_pbIcon.gameObject.SetActive(false);
			else
			{
				_pbIcon.gameObject.SetActive(true);
				_pbIcon.sprite = UIUtil.GetPbIconByDisplayData(_pageData.Info.userPD);
				_pbIconLevel.sprite = UIUtil.GetPbIconLevelByDisplayData(_pageData.Info.userPD);
			}
			
			// An empty ID string hides the label; any other value is shown as "ID " followed by
			// it.
			if (_pageData.Info.FriendUserID == "")
			{
				_IDLabel.gameObject.SetActive(false);
			}
			else
			{
				_IDLabel.gameObject.SetActive(true);
				_IDLabel.text = string.Format("ID {0}", _pageData.Info.FriendUserID);
			}
			_districtLabel.text = _pageData.DistrictLabel;

			// Only visibility changes here; the background height is not touched, unlike in the
			// simple detail popup.
			extraPart.gameObject.SetActive(_pageData.allowExtraAction);
			
		}
	}
}
