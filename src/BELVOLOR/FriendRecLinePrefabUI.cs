/*
 * Binds one row of the recommended-players list. ReloadContent finds the row's child widgets by
 * path, InitButtonEvents attaches click handlers for that row's data, and Refresh fills the icons,
 * name, level, badge and last-seen text. One shared Instance serves every row, so its widget
 * fields point at whichever row was bound most recently. The three calls must run in that order
 * for each row, as UIFriendWindow.RecDataHandler does.
 */
using MMLib;
using MMLib.UI;
using UnityEngine;
using UnityEngine.UI;
namespace BELVOLOR
{
	public class FriendRecLinePrefabUI : LoopMonoBase
	{
		public static FriendRecLinePrefabUI Instance = new FriendRecLinePrefabUI();

		private Image icon, frame;
		private Text nameLabel, levelLabel, offlineTimeLabel;
		private Button addButton;
		private Image bg;

		private Image _pbIcon;
		private Image _pbIconLevel;

		public override void InitButtonEvents(LoopScrollBaseData[] data, int index)
		{
			// The handlers below capture this local info rather than the shared fields, so each
			// row's buttons keep acting on their own player after Instance is rebound to another
			// row.
			FriendRecLineLoopData l = data[index] as FriendRecLineLoopData;
			FriendBaseInfo info = l.info;
			UIEventListener.Get(addButton.gameObject).OnClick = delegate
			{
				// Adding is refused once the blackboard count TotalFriendCount reaches 50, the
				// same cap shown as "/50" on the friend tab.
				if (GS2CSHandler.BlackBoard.GetInt("TotalFriendCount") < 50)
				{
					// Written before the request so that UIFriendWindow, on message 75, can read
					// AddFriendID and drop this player from CurrentRecommendList.
					GS2CSHandler.BlackBoard.WriteInfo("AddFriendID", info.FriendID);

					CS2GSHandler.ReqAddFriend(info.FriendID);
				}
				else
				{
					UIUtil.ShowShortMessage(LocalizationHelper.FormatString("Local_CS_JG_197"));
				}
			};
			UIEventListener.Get(bg.gameObject).OnClick = delegate
			{
				CS2GSHandler.ReqRankUserDetail(info.FriendID.ToString());
			};

		}
		public override void ReloadContent(Transform transform)
		{
			icon = UIUtil.FindComponent<Image>(transform, "bg/frame/iconMask/headIcon");
			frame = UIUtil.FindComponent<Image>(transform, "bg/frame/frame");
			nameLabel = UIUtil.FindComponent<Text>(transform, "bg/nameLabel");
			levelLabel = UIUtil.FindComponent<Text>(transform, "bg/levelLabel");
			offlineTimeLabel = UIUtil.FindComponent<Text>(transform, "bg/offLineLabel");
			addButton = UIUtil.FindComponent<Button>(transform, "applyButton");
			bg = UIUtil.FindComponent<Image>(transform, "bg");

			_pbIcon = UIUtil.FindComponent<Image>(transform, "bg/frame/pbIcon");
			_pbIconLevel = UIUtil.FindComponent<Image>(transform, "bg/frame/pbIcon/iconLevel");
		}

		public override void Refresh(LoopScrollBaseData data)
		{
			FriendRecLineLoopData l = data as FriendRecLineLoopData;
			FriendBaseInfo info = l.info;

			icon.sprite = UIUtil.GetHeadIconSprite(info.pdData.HeadIconId);
			frame.sprite = UIUtil.GetHeroHeadFrameSprite(info.pdData.HeadFrameId);
			nameLabel.text = info.Name;
			levelLabel.text = info.Level.ToString();

			// A badge ID of 0 or less hides the badge, and iconLevel, which sits under pbIcon, is
			// hidden with it. Both branches set the active state, so a row object bound to other
			// data doesn't keep an earlier badge.
			if (info.pdData.PrivilegeBadgeId <= 0)
				_pbIcon.gameObject.SetActive(false);
			else
			{
				_pbIcon.gameObject.SetActive(true);
				_pbIcon.sprite = UIUtil.GetPbIconByDisplayData(info.pdData);
				_pbIconLevel.sprite = UIUtil.GetPbIconLevelByDisplayData(info.pdData);
			}

			// Last-seen text falls into three ranges. Under 3 minutes uses a key with no
			// arguments. From 3 to 1439 minutes it passes hours and leftover minutes, e.g. 125
			// gives 2 and 5. From 1440 up it passes whole days by integer division, e.g. 3000
			// gives 2.
			if (l.info.LastLoginMinutes < 1440)
			{
				if (l.info.LastLoginMinutes < 3)
				{
					offlineTimeLabel.text = LocalizationHelper.FormatString("Local_CS_JG_72");
				}
				else
				{
					offlineTimeLabel.text = LocalizationHelper.FormatString("Local_CS_JG_30", l.info.LastLoginMinutes / 60, l.info.LastLoginMinutes % 60);
				}
			}
			else
			{
				offlineTimeLabel.text = LocalizationHelper.FormatString("Local_CS_JG_31", l.info.LastLoginMinutes / 1440);
			}
		}

	}
}
