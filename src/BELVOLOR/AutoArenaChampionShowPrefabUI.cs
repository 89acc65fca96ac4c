/*
 * Fills one row of a looping scroll list with a champion's head icon, frame, name, level, power,
 * guild and room name. Clicking the row asks the server for that champion's details for its round
 * and room.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using MMLib;
using MMLib.UI;

namespace BELVOLOR
{
	public class AutoArenaChampionShowPrefabUI : LoopMonoBase
	{
		public static AutoArenaChampionShowPrefabUI Instance = new AutoArenaChampionShowPrefabUI();
	
		private Image bg;
		private Image headIcon;
		private Text nameLabel;
		private Text levelLabel;
		private Text powerLabel;
		private Text guildNameLabel;
		private Text roomNameLabel;
		private Image frame;

		/// <summary>
		/// The click handler captures the entry at index, so each row requests details for the
		/// RoundID and RoomID of the data it was bound with.
		/// </summary>
		public override void InitButtonEvents(LoopScrollBaseData[] data, int index)
		{
			
			var realData = data[index] as AutoArenaChampionShowLoopData;
			
		
			UIEventListener.Get(bg.gameObject).OnClick = (bt, sender) =>
			{
				CS2GSHandler.ReqGetAutoArenaChampionDetail(realData.data.RoundID, realData.data.RoomID);
			};

		}

		/// <summary>
		/// Every widget field is assigned only here, so this must run before Refresh or
		/// InitButtonEvents touch them; bg is looked up with an empty path.
		/// </summary>
		public override void ReloadContent(Transform transform)
		{
			headIcon = UIUtil.FindComponent<Image>(transform, "frame/iconMask/headIcon");
			nameLabel = UIUtil.FindComponent<Text>(transform, "nameLabel");
			levelLabel = UIUtil.FindComponent<Text>(transform, "levelLabel");
			powerLabel = UIUtil.FindComponent<Text>(transform, "powerLabel");
			guildNameLabel = UIUtil.FindComponent<Text>(transform, "guildNameLabel");
			roomNameLabel = UIUtil.FindComponent<Text>(transform, "roomNameLabel");
			frame = UIUtil.FindComponent<Image>(transform, "frame/frame");
			bg = UIUtil.FindComponent<Image>(transform, "");
		}

		/// <summary>
		/// The casted data must be an AutoArenaChampionShowLoopData, and its pdData supplies both
		/// the head icon and the frame sprite.
		/// </summary>
		public override void Refresh(LoopScrollBaseData data)
		{
			var realData = data as AutoArenaChampionShowLoopData;
			
			headIcon.sprite = UIUtil.GetHeadIconSprite(realData.data.pdData.HeadIconId);
			frame.sprite = UIUtil.GetHeroHeadFrameSprite(realData.data.pdData.HeadFrameId);
			nameLabel.text = realData.data.Name;
			//順序不要換
			levelLabel.text = realData.data.Level.ToString();
			powerLabel.text = realData.data.FightPower.ToString();
			guildNameLabel.text = realData.data.GuildName;
			roomNameLabel.text = LocalizationHelper.FormatString(realData.data.RoomName);
		}
	}
}
