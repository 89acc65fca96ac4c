/*
 * Draws one boss tile in the guild boss floor grid and raises a SelectGuildBossEvent with its
 * floor ID when the icon is tapped. RefreshUI initialises lazily on its first call. It then looks
 * up the floor's entry in the guild's boss list and styles the tile by comparing that floor with
 * the one currently being fought.
 */
using MMLib;
using MMLib.UI;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace BELVOLOR
{
	internal class GuildBossGridItemUI : MMLib.UI.DecorateMono
	{
		private Text BossFloorIDLabel;
		private GameObject killedCross;
		private Image BossIcon;

		private bool isInit;
		private Material grey; 
		
		private int thisBossFloorID;
		
		private void Init()
		{
			LoadContent();
			
			UIEventListener.Get(BossIcon.gameObject).OnClick = (GameObject a, PointerEventData b) =>
			{
				// thisBossFloorID is read at click time, so the event carries the floor set by the
				// latest RefreshUI.
				HUSingleton<MMMessageSystem>.Instance.CastEvent(this, new SelectGuildBossEvent(74, thisBossFloorID));
			};
			grey = MMSingleton<ResourceManager>.Instance.Load<Material>("Assets/Contents/Mat/MatGrayImage.mat",EUnloadResType.Scene );
			isInit = true;
		}
		
		private void LoadContent()
		{
			BossFloorIDLabel = UIUtil.FindComponent<Text>(transform, "bossBottomBg/bossIDText");
			BossIcon = UIUtil.FindComponent<Image>(transform, "bossIcon");
			killedCross = UIUtil.FindComponent<Transform>(transform, "bossIcon/cross").gameObject;
		}

		public void RefreshUI(int thisID, int currentFightingID )
		{
			if (!isInit)
			{
				Init();
			}
			thisBossFloorID = thisID;
			// Entries are matched by GBossId; SpeBossId selects the boss template whose icon path
			// is shown.
			var BossID = HUSingleton<GuildManager>.Instance.GuildBossInfoList
				.FindInternal( t => t.GBossId == thisBossFloorID).SpeBossId;
			var BossLevel = HUSingleton<GuildManager>.Instance.GuildBossInfoList
				.FindInternal( t => t.GBossId == thisBossFloorID).BossLevel;
			var BossRank = HUSingleton<GuildManager>.Instance.GuildBossInfoList
				.FindInternal( t => t.GBossId == thisBossFloorID).BossRank;
			
			var bossTemp = HUSingleton<MonsterManager>.Instance.GetTemplateSpeBossInfo(BossID);
			killedCross.SetActive(false);
			BossFloorIDLabel.text = thisID.ToString();
			// Floors below the current one are greyed and crossed out, and floors above show a
			// placeholder sprite. The current floor shows the boss in colour. For example, with
			// current floor 5, floor 3 is crossed out and floor 7 shows the placeholder.
			if (thisBossFloorID < currentFightingID)
			{
				BossIcon.material = grey;
				BossIcon.sprite = MMSingleton<MMLib.UI.UISpriteManager>.Instance.GetSpriteByPath(bossTemp.IconPath);
				killedCross.SetActive(true);
			}
			else if (thisBossFloorID > currentFightingID)
			{
				BossIcon.material = null;
				BossIcon.sprite = MMSingleton<MMLib.UI.UISpriteManager>.Instance.GetSprite("Guild", "3.13.2_boss_0");
			}
			else
			{
				BossIcon.material = null;
				BossIcon.sprite = MMSingleton<MMLib.UI.UISpriteManager>.Instance.GetSpriteByPath(bossTemp.IconPath);
			}
		}
	}
}
