/*
 * Binds and refreshes one row of a recycled guild member list. ReloadContent must run first to
 * look up the row's child widgets by path. Refresh then fills those widgets from a
 * GuildMemberLineLoopData and shows only the action panel that the local player's guild authority
 * allows for that member. InitButtonEvents attaches click handlers that capture the member at the
 * given index. The handlers send leader, admin, kick and impeach requests through CS2GSHandler,
 * some only after a confirmation popup, and some first store the target's ID on the GS2CSHandler
 * blackboard.
 */
using System;
using MMLib;
using MMLib.UI;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace BELVOLOR
{
	public class GuildMemberLinePrefabUI : LoopMonoBase
	{
		private Image icon;
		private Image frame;
		private Text nameLabel;
		private Text levelLabel;
		private Text lastOnlineLabel;
		private StyleText authorityLabel;
		private GameObject leaderPart;
		private GameObject adminPart;
		private GameObject memberPart;
		private GameObject impeachingBar;
		private Text impeachingTimeLabel;
		private GameObject impeachingLabel;
		private Button cancelImpeachButton;
		private Button impeachButton;
		private Button giveLeaderButton;
		private Button demoteButton;
		private Button promoteButton;
		private Button kickButton;
		private Image bg;
		public static GuildMemberLinePrefabUI Instance = new GuildMemberLinePrefabUI();
		/// <summary>
		/// Each handler is assigned with =, so binding again replaces the previous handlers. The
		/// closures capture info for the member at index, so the row must be bound again when it is
		/// reused for another member.
		/// </summary>
		public override void InitButtonEvents(LoopScrollBaseData[] ldata, int index)
		{
			var data = ldata[index] as GuildMemberLineLoopData;
			var info = data.info;

			UIEventListener.Get(cancelImpeachButton.gameObject).OnClick = delegate(GameObject a, PointerEventData b)
			{
				// Sends the cancel request at once, with no confirmation and no member ID.
				CS2GSHandler.ReqCancelImpeachGuildLeader();
			};

			UIEventListener.Get(impeachButton.gameObject).OnClick = delegate(GameObject a, PointerEventData b)
			{
				var temp = new MessageBoxPopupData();
				temp.MessageType = MessageBoxType.白框双选适配高度;
				temp.Content = LocalizationHelper.FormatString("Local_CS_JG_100");
				temp.OnConfirm = (Action)(delegate
				{
					// The impeach request goes out only if the player confirms the popup, and it
					// carries no member ID.
					CS2GSHandler.ReqImpeachGuildLeader();
				});
				DQWindowManager.Instance.OpenWindow<UIMessageBoxPopup>(temp);
			};

			UIEventListener.Get(giveLeaderButton.gameObject).OnClick = delegate(GameObject a, PointerEventData b)
			{
				var tempData = new MessageBoxPopupData();
				tempData.MessageType = MessageBoxType.白框双选适配高度;
				tempData.Content = LocalizationHelper.FormatString("Local_CS_JG_99");
				tempData.OnConfirm = (Action)(delegate
				{
					// info is read when the popup is confirmed, so the ID is that of the member
					// this row was bound to.
					CS2GSHandler.ReqChangeGuildLeader(info.MemberUserID);
				});
				DQWindowManager.Instance.OpenWindow<UIMessageBoxPopup>(tempData);
			};

			UIEventListener.Get(demoteButton.gameObject).OnClick = delegate(GameObject a, PointerEventData b)
			{
				// Stores the target ID on the blackboard under GuildWaitAdminID before sending the
				// demote request; the promote handler uses the same key.
				GS2CSHandler.BlackBoard.WriteInfo("GuildWaitAdminID", info.MemberUserID);
				CS2GSHandler.ReqDemoteGuildAdmin(info.MemberUserID);
			};

			UIEventListener.Get(bg.gameObject).OnClick = delegate(GameObject a, PointerEventData b)
			{
				// Clicking the row background sets the SimpleDetailWindowStatus flag to true and
				// then requests the member's detail view.
				GS2CSHandler.BlackBoard.WriteInfo("SimpleDetailWindowStatus",true);
				CS2GSHandler.ReqRankUserDetail(info.MemberUserID);
			};

			UIEventListener.Get(promoteButton.gameObject).OnClick = delegate(GameObject a, PointerEventData b)
			{
				GS2CSHandler.BlackBoard.WriteInfo("GuildWaitAdminID", info.MemberUserID);
				CS2GSHandler.ReqSetGuildAdmin(info.MemberUserID);
			};

			UIEventListener.Get(kickButton.gameObject).OnClick = delegate(GameObject a, PointerEventData b)
			{
				// The kick target is written to the blackboard before the popup opens, so the key
				// is set even if the player declines; only the kick request itself waits for
				// confirmation.
				GS2CSHandler.BlackBoard.WriteInfo("GuildWaitKickID", info.MemberUserID);
				var tempData = new MessageBoxPopupData();
				tempData.MessageType = MessageBoxType.白框双选适配高度;
				tempData.Content = LocalizationHelper.FormatString("Local_CS_JG_98");
				tempData.OnConfirm = (Action)(delegate
				{
					CS2GSHandler.ReqGuildKickOut(info.MemberUserID);
				});
				DQWindowManager.Instance.OpenWindow<UIMessageBoxPopup>(tempData);
			};
		}

		/// <summary>
		/// Caches the row's widgets by paths relative to the row's transform; Refresh and
		/// InitButtonEvents use these fields, so this must run first.
		/// </summary>
		public override void ReloadContent(Transform transform)
		{
			icon = UIUtil.FindComponent<Image>(transform, "infoPart/icon/iconMask/headIcon");
			frame = UIUtil.FindComponent<Image>(transform, "infoPart/icon/frame");
			nameLabel = UIUtil.FindComponent<Text>(transform, "infoPart/nameBg/nameLabel");
			levelLabel = UIUtil.FindComponent<Text>(transform, "infoPart/levelLabel");
			lastOnlineLabel = UIUtil.FindComponent<Text>(transform, "infoPart/lastLoginLabel");
			authorityLabel = UIUtil.FindComponent<StyleText>(transform, "infoPart/authorityLabel");
			leaderPart = UIUtil.FindComponent<Transform>(transform, "leaderPart").gameObject;
			adminPart = UIUtil.FindComponent<Transform>(transform, "adminPart").gameObject;
			memberPart = UIUtil.FindComponent<Transform>(transform, "memberPart").gameObject;
			impeachingBar = UIUtil.FindComponent<Transform>(transform, "leaderPart/impeachingBar").gameObject;
			impeachingTimeLabel = UIUtil.FindComponent<Text>(transform, "leaderPart/impeachingBar/status/timeLabel");
			impeachingLabel = UIUtil.FindComponent<Transform>(transform, "leaderPart/impeachingLabel").gameObject;
			cancelImpeachButton = UIUtil.FindComponent<Button>(transform, "leaderPart/cancelImpeachButton");
			impeachButton = UIUtil.FindComponent<Button>(transform, "leaderPart/impeachButton");
			giveLeaderButton = UIUtil.FindComponent<Button>(transform, "adminPart/giveLeaderButton");
			demoteButton = UIUtil.FindComponent<Button>(transform, "adminPart/demoteButton");
			promoteButton = UIUtil.FindComponent<Button>(transform, "memberPart/promoteButton");
			kickButton = UIUtil.FindComponent<Button>(transform, "memberPart/kickButton");
			bg = UIUtil.FindComponent<Image>(transform, "");
		}

		public override void Refresh(LoopScrollBaseData data)
		{
			var thisData = data as GuildMemberLineLoopData;
			var info = thisData.info;
            // The viewer's own authority, not the listed member's, decides which action panel is
            // offered below.
            var myAuthor = User.Me.MyGuildData.MyGuildAuthority;
			var isImpeaching = thisData.isImpeaching;
			var impeachingSec = thisData.impeachingRemainSec;

			icon.sprite = UIUtil.GetHeadIconSprite(info.MemberPD.HeadIconId);
			frame.sprite = UIUtil.GetHeroHeadFrameSprite(info.MemberPD.HeadFrameId);
			nameLabel.text = info.MemberName;
			levelLabel.text = info.MemberLevel.ToString();
			// Made visible on every refresh because rows are recycled and the admin-viewer branch
			// below hides it for member rows.
			promoteButton.gameObject.SetActive(true);

			// Chooses the last-online text: under 180 s gives the Local_CS_JG_72 text, under one
			// day gives hours and minutes, otherwise days. With integer seconds, 5000 s gives 1
			// hour and 23 minutes, and 200000 s gives 2 days.
			if (info.LastOnlineSec < 3600 * 24)
			{
				if (info.LastOnlineSec < 180)
				{
					lastOnlineLabel.text = LocalizationHelper.FormatString("Local_CS_JG_72");
				}
				else
				{
					lastOnlineLabel.text = LocalizationHelper.FormatString("Local_CS_JG_30", info.LastOnlineSec / 3600, (info.LastOnlineSec / 60) % 60);
				}
			}
			else
			{
				lastOnlineLabel.text = LocalizationHelper.FormatString("Local_CS_JG_31", info.LastOnlineSec / 3600 / 24);
			}

			// Any authority other than GuildOwner or Admin gets the Local_CS_JG_86 label.
			if (info.MemberAuthor == GuildAuthorEnum.GuildOwner)
			{
				authorityLabel.text = LocalizationHelper.FormatString("Local_CS_JG_84");
			}
			else if (info.MemberAuthor == GuildAuthorEnum.Admin)
			{
				authorityLabel.text = LocalizationHelper.FormatString("Local_CS_JG_85");
			}
			else
			{
				authorityLabel.text = LocalizationHelper.FormatString("Local_CS_JG_86");
			}

			// All three panels start hidden so a recycled row never keeps a panel from its
			// previous member; each branch below turns on at most one.
			leaderPart.SetActive(false);
			memberPart.SetActive(false);
			adminPart.SetActive(false);

			// Owner viewing: the owner's own row shows the leader panel only during an
			// impeachment, with the cancel button and the countdown. Admin rows get the admin
			// panel and other rows get the member panel.
			if (myAuthor == GuildAuthorEnum.GuildOwner)
			{
				if (info.MemberAuthor == GuildAuthorEnum.GuildOwner)
				{
					leaderPart.SetActive(true);
					if (isImpeaching)
					{
						cancelImpeachButton.gameObject.SetActive(true);
						impeachingBar.gameObject.SetActive(true);
						// Remaining impeachment time as hours and minutes; with integer seconds,
						// 7380 gives 2 and 3.
						impeachingTimeLabel.text = LocalizationHelper.FormatString("Local_CS_JG_7",impeachingSec/3600, (impeachingSec / 60)%60);
						impeachingLabel.SetActive(false);
						impeachButton.gameObject.SetActive(false);
					}
					else
					{
						// While no impeachment is running, the owner's own row shows no actions.
						leaderPart.SetActive(false);
					}
				}
				else if (info.MemberAuthor == GuildAuthorEnum.Admin)
				{
					adminPart.gameObject.SetActive(true);
				}
				else
				{
					memberPart.gameObject.SetActive(true);
				}
			}
			else if (myAuthor == GuildAuthorEnum.Admin)
			{
				if (info.MemberAuthor == GuildAuthorEnum.GuildOwner)
				{
					leaderPart.SetActive(true);
					if (isImpeaching)
					{
						cancelImpeachButton.gameObject.SetActive(false);
						impeachingBar.gameObject.SetActive(true);
						impeachingTimeLabel.text = LocalizationHelper.FormatString("Local_CS_JG_7",impeachingSec/3600, (impeachingSec / 60)%60);
						impeachingLabel.SetActive(true);
						impeachButton.gameObject.SetActive(false);
					}
					else
					{
						// 3600 * 24 * 2 is 172800 s, and the value must be strictly greater, so
						// exactly two days offline does not qualify.
						if (info.LastOnlineSec > 3600 * 24 * 2)
						{
							// Each child is set explicitly because a recycled row may still hold
							// the impeaching layout.
							cancelImpeachButton.gameObject.SetActive(false);
							impeachingBar.gameObject.SetActive(false);
							impeachingLabel.SetActive(false);
							impeachButton.gameObject.SetActive(true);
						}
						else
						{
							leaderPart.SetActive(false);
						}
					}
				}
				else if (info.MemberAuthor == GuildAuthorEnum.Admin)
				{
					adminPart.gameObject.SetActive(false);
				}
				else
				{
					memberPart.gameObject.SetActive(true);
					promoteButton.gameObject.SetActive(false);
				}
			}
			else
			{
				// Any other viewer follows the same owner-row rules as an admin but gets no panel
				// on admin or member rows.
				if (info.MemberAuthor == GuildAuthorEnum.GuildOwner)
				{
					leaderPart.SetActive(true);
					if (isImpeaching)
					{
						cancelImpeachButton.gameObject.SetActive(false);
						impeachingBar.gameObject.SetActive(true);
						impeachingTimeLabel.text = LocalizationHelper.FormatString("Local_CS_JG_7",impeachingSec/3600, (impeachingSec / 60)%60);
						impeachingLabel.SetActive(true);
						impeachButton.gameObject.SetActive(false);
					}
					else
					{
						if (info.LastOnlineSec > 3600 * 24 * 2)
						{
							cancelImpeachButton.gameObject.SetActive(false);
							impeachingBar.gameObject.SetActive(false);
							impeachingLabel.SetActive(false);
							impeachButton.gameObject.SetActive(true);
						}
						else
						{
							leaderPart.SetActive(false);
						}
					}
				}
				else if (info.MemberAuthor == GuildAuthorEnum.Admin)
				{
					adminPart.gameObject.SetActive(false);
				}
				else
				{
					memberPart.gameObject.SetActive(false);
				}
			}
		}
	}
}
