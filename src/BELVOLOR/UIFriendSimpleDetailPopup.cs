/*
 * Read-only profile popup for another player, filled on each Open from a FriendDetailPageInfo. It
 * shows a lineup of up to five heroes with levels, total power, head icon and frame, privilege
 * badge, ID, guild and level. allowExtraAction decides whether the extra button row is visible and
 * how tall the background is. Tapping the mask closes the popup. The add-friend button sends a
 * request for the shown player's ID.
 */
using MMLib;
using MMLib.UI;
using UnityEngine;
using UnityEngine.UI;
namespace BELVOLOR
{
	public class FriendSimpleDetailPopupData : UIBaseData
	{
		public FriendDetailPageInfo Info;
		/// <summary>
		/// Defaults to false, so a caller has to set it for the extra button row to appear.
		/// </summary>
		public bool allowExtraAction = false;
	}
	[UIWindow("FriendWindow/FriendSimpleDetailPopup", UIWindowType.Popup, -600, false)]

	public class UIFriendSimpleDetailPopup : UIBaseWindow
	{
		private Transform _HeroPart;
		private FightPositionHeroItemPrefabUI[] heroes;

		private Image _headIcon;
		private Text _nameLabel;
		private Text _levelLabel;
		private Text _IDLabel;
		private Text _guildNameLabel;
		private Text _fightPowerLabel;
		private FriendSimpleDetailPopupData _pageData;
		private Image mask;
		Transform extraPart;
		private Button copyIDButton,
			addFriendButton,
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
			_levelLabel = UIUtil.FindComponent<Text>(transform, "bg/commonInfo/levelLabel");
			_IDLabel = UIUtil.FindComponent<Text>(transform, "bg/commonInfo/IDLabel");
			_guildNameLabel = UIUtil.FindComponent<Text>(transform, "bg/commonInfo/guildNameLabel");
			_fightPowerLabel = UIUtil.FindComponent<Text>(transform, "bg/totalFightPowerBar/fightPowerLabel");

			mask = UIUtil.FindComponent<Image>(transform, "mask");
			extraPart = UIUtil.FindComponent<Transform>(transform, "bg/extraPart");
			copyIDButton = UIUtil.FindComponent<Button>(transform, "bg/extraPart/copyIDButton");
			addFriendButton = UIUtil.FindComponent<Button>(transform, "bg/extraPart/addFriendButton");
			blackListButton = UIUtil.FindComponent<Button>(transform, "bg/extraPart/blackListButton");

			bgRecTransfrom = UIUtil.FindComponent<RectTransform>(transform, "bg");

			frame = UIUtil.FindComponent<Image>(transform, "bg/commonInfo/frame/frame");

			_pbIcon = UIUtil.FindComponent<Image>(transform, "bg/commonInfo/frame/pbIcon");
			_pbIconLevel = UIUtil.FindComponent<Image>(transform, "bg/commonInfo/frame/pbIcon/iconLevel");
		}

		protected override void Init()
		{
			base.Init();
			// The slot array is built from _HeroPart once at Init. RefreshUI indexes it 0 to 4, so
			// it needs at least five entries.
			heroes = UIUtil.SetComponentsInChildren<FightPositionHeroItemPrefabUI>(_HeroPart);
			UIEventListener.Get(mask.gameObject).OnClick = delegate
			{
				DQWindowManager.Instance.CloseWindow<UIFriendSimpleDetailPopup>();
			};
			UIEventListener.Get(copyIDButton.gameObject).OnClick = delegate
			{
			};
			UIEventListener.Get(blackListButton.gameObject).OnClick = delegate
			{
			};
			UIEventListener.Get(addFriendButton.gameObject).OnClick = delegate
			{
				// FriendUserID is a string. long.Parse throws FormatException if it is empty or
				// not a whole number.
				CS2GSHandler.ReqAddFriend(long.Parse(_pageData.Info.FriendUserID));
			};
		}

		public override void Open(UIBaseData baseData)
		{
			base.Open(baseData);
			_pageData = baseData as FriendSimpleDetailPopupData;
			RefreshUI();
			GetComponent<UITweenAnimationController>().PlayTweenAnimation(1, false);
		}

		private void RefreshUI()
		{
			// Every slot is cleared first, so any slot past index 4 stays empty. The loop below
			// then fills the first five from HeroIDArray and HeroLevelArray, which must each hold
			// at least five entries.
			for (int i = 0; i < heroes.Length; i++)
			{
				heroes[i].RefreshUI(null);
			}
			for (int i = 0; i < 5; i++)
			{
				// A hero ID of 0 is drawn as an empty slot with level 0 instead of being looked up
				// in HeroManager.
				if (_pageData.Info.HeroIDArray[i] == 0)
				{
					heroes[i].RefreshUI(null, 0);
				}
				else
				{
					heroes[i].RefreshUI(HUSingleton<HeroManager>.Instance.GetTemplateHeroInfo(_pageData.Info.HeroIDArray[i]), _pageData.Info.HeroLevelArray[i]);
				}
			}
			_fightPowerLabel.text = LocalizationHelper.FormatString("Local_CS_JG_16", _pageData.Info.TotalPower);

			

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
			
			// An empty FriendUserID hides the ID label rather than showing "ID " with nothing
			// after it.
			if (_pageData.Info.FriendUserID == "")
			{
				_IDLabel.gameObject.SetActive(false);
			}
			else
			{
				_IDLabel.gameObject.SetActive(true);
				_IDLabel.text = string.Format("ID {0}", _pageData.Info.FriendUserID);
			}
			_guildNameLabel.text = _pageData.Info.GuildName;
			_levelLabel.text = _pageData.Info.Level.ToString();

			// The background is 683 high with the extra buttons and 583 without, a 100-unit
			// difference. Setting it in both branches stops an earlier opening from leaving the
			// other height in place.
			if (_pageData.allowExtraAction)
			{
				bgRecTransfrom.SetSizeWithCurrentAnchors(RectTransform.Axis.Vertical, 683);
				extraPart.gameObject.SetActive(true);
			}
			else
			{
				bgRecTransfrom.SetSizeWithCurrentAnchors(RectTransform.Axis.Vertical, 583);
				extraPart.gameObject.SetActive(false);
			}
		}
	}
}
