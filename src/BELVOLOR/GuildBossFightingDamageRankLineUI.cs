/*
 * Fills one row of the damage ranking while the boss is still being fought. For every row it
 * shows, the popup's data handler calls ReloadContent, then InitButtonEvents, then Refresh on the
 * single shared Instance. The cached component fields therefore belong to whichever row was bound
 * last, and calling Refresh before ReloadContent for a row would write into the previous row's
 * widgets. Clicking a row requests that member's detail from the server.
 */
using UnityEngine;
using UnityEngine.UI;
using MMLib;

namespace BELVOLOR
{
	internal class GuildBossFightingDamageRankLineUI : LoopMonoBase
	{
		private Image userIcon;
		private Text nameLabel;
		private Text levelLabel;
		private Text powerLabel;
		private Text damageLabel;
		private Image posIcon;
		private Image frame;
		private Text posLabel;
		private Image bg;
		//PB
		private Image _pbIcon;
		private Image _pbIconLevel;

		public override void InitButtonEvents(LoopScrollBaseData[] data, int index)
		{
			var _data = data[index] as GuildBossFightingDamageRankLineLoopData;
			var info = _data.info;
			// The closure captures this row's info, so the click still requests the right user
			// after the shared instance is rebound to another row.
			UIEventListener.Get(bg.gameObject).OnClick = (obj, eventData) =>
			{
				GS2CSHandler.BlackBoard.WriteInfo("SimpleDetailWindowStatus", true);
				CS2GSHandler.ReqRankUserDetail(info.userID);
			};
		}

		public override void ReloadContent(Transform transform)
		{
			nameLabel = UIUtil.FindComponent<Text>(transform, "nameLabel");
			userIcon = UIUtil.FindComponent<Image>(transform, "frame/iconMask/headIcon");
			damageLabel = UIUtil.FindComponent<Text>(transform, "scoreLabel");
			powerLabel = UIUtil.FindComponent<Text>(transform, "powerLabel");
			levelLabel = UIUtil.FindComponent<Text>(transform, "levelLabel");
			posIcon = UIUtil.FindComponent<Image>(transform, "posIcon");
			posLabel = UIUtil.FindComponent<Text>(transform, "posLabel"); 
			frame = UIUtil.FindComponent<Image>(transform, "frame/frame");
			// The background Image, looked up with an empty path, is the whole-row click target
			// used in InitButtonEvents.
			bg = UIUtil.FindComponent<Image>(transform,"");
			_pbIcon = UIUtil.FindComponent<Image>(transform, "frame/pbIcon");
			_pbIconLevel = UIUtil.FindComponent<Image>(transform, "frame/pbIcon/iconLevel");
		}

		public override void Refresh(LoopScrollBaseData data)
		{
			var _data = data as GuildBossFightingDamageRankLineLoopData;
			nameLabel.text = _data.info.name;
			userIcon.sprite = UIUtil.GetHeadIconSprite(_data.info.pdData.HeadIconId);
			frame.sprite = UIUtil.GetHeroHeadFrameSprite(_data.info.pdData.HeadFrameId);
			// The privilege badge and its level icon appear only for a positive badge ID.
			if (_data.info.pdData.PrivilegeBadgeId <= 0)
				_pbIcon.gameObject.SetActive(false);
			else
			{
				_pbIcon.gameObject.SetActive(true);
				_pbIcon.sprite = UIUtil.GetPbIconByDisplayData(_data.info.pdData);
				_pbIconLevel.sprite = UIUtil.GetPbIconLevelByDisplayData(_data.info.pdData);
			}
			damageLabel.text = UIUtil.GetLargeNumDisplay(_data.info.damage);
			powerLabel.text = _data.info.fightPower.ToString();
			levelLabel.text = _data.info.level.ToString();
			// Ranks below 4 show a medal sprite instead of a number. Any rank other than 1 or 2 in
			// that range, including 0 or negatives, gets the rank-3 sprite.
			if (_data.info.rank < 4)
			{
				posLabel.gameObject.SetActive(false);
				posIcon.gameObject.SetActive(true);
				if (_data.info.rank == 1)
				{
					posIcon.sprite =
						MMSingleton<MMLib.UI.UISpriteManager>.Instance.GetSprite("Common", "1_number_1_1");
				}
				else if (_data.info.rank == 2)
				{
					posIcon.sprite =
						MMSingleton<MMLib.UI.UISpriteManager>.Instance.GetSprite("Common", "1_number_1_2");
				}
				else
				{
					posIcon.sprite =
						MMSingleton<MMLib.UI.UISpriteManager>.Instance.GetSprite("Common", "1_number_1_3");
				}
			}
			else
			{
				posIcon.gameObject.SetActive(false);
				posLabel.gameObject.SetActive(true);
				posLabel.text = _data.info.rank.ToString();
			}
		}

		public static GuildBossFightingDamageRankLineUI Instance = new GuildBossFightingDamageRankLineUI();
	}
}
