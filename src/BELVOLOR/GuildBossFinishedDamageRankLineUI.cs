/*
 * Fills one row of the damage ranking shown after the boss is killed. Like the fighting row it
 * shows avatar, badge, damage and a rank medal. It also adds a damage bar scaled against the
 * guild's top damage and the reward items for that rank. The popup calls ReloadContent,
 * InitButtonEvents and Refresh in that order on the shared Instance for each row, so component
 * fields refer to the row bound last. Reward items come from the object pool and are released
 * before each refill.
 */
using System.Collections.Generic;
using MMLib;
using UnityEngine;
using UnityEngine.UI;

namespace BELVOLOR
{
	internal class GuildBossFinishedDamageRankLineUI : LoopMonoBase
	{
		private Image userIcon;
		private Text nameLabel;
		private Text damageLabel;
		private Image posIcon;
		private Text posLabel;
		private Image bg;
		private Image progressBar;
		private Image frame;
		private Transform prizeItemParent;
		//PB
		private Image _pbIcon;
		private Image _pbIconLevel;
		public override void InitButtonEvents(LoopScrollBaseData[] data, int index)
		{
			var _data = data[index] as GuildBossFightingDamageRankLineLoopData;
			var info = _data.info;
			// The handler closes over this row's info, so it stays correct after the shared
			// instance moves on to another row.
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
			frame = UIUtil.FindComponent<Image>(transform, "frame/frame");
			damageLabel = UIUtil.FindComponent<Text>(transform, "damageLabel");
			posIcon = UIUtil.FindComponent<Image>(transform, "posIcon");
			posLabel = UIUtil.FindComponent<Text>(transform, "posLabel");
			bg = UIUtil.FindComponent<Image>(transform,"");
			prizeItemParent = UIUtil.FindComponent<Transform>(transform, "itemParent");
			progressBar = UIUtil.FindComponent<Image>(transform, "progressBar/progress");
			_pbIcon = UIUtil.FindComponent<Image>(transform, "frame/pbIcon");
			_pbIconLevel = UIUtil.FindComponent<Image>(transform, "frame/pbIcon/iconLevel");
		}
		
		public override void Refresh(LoopScrollBaseData data)
		{
			var realdata = data as GuildBossFightingDamageRankLineLoopData;
			// guildMaxDamage is the same for every row; the popup sets it to the largest damage in
			// the list.
			var maxDamage = realdata.guildMaxDamage;
			nameLabel.text = realdata.info.name;
			userIcon.sprite = UIUtil.GetHeadIconSprite(realdata.info.pdData.HeadIconId);
			frame.sprite = UIUtil.GetHeroHeadFrameSprite(realdata.info.pdData.HeadFrameId);
			if(realdata.info.pdData.PrivilegeBadgeId<=0)
				_pbIcon.gameObject.SetActive(false);
			else
			{
				_pbIcon.gameObject.SetActive(true);
				_pbIcon.sprite = UIUtil.GetPbIconByDisplayData(realdata.info.pdData);
				_pbIconLevel.sprite = UIUtil.GetPbIconLevelByDisplayData(realdata.info.pdData);
			}
			damageLabel.text = UIUtil.GetLargeNumDisplay(realdata.info.damage);
			if (realdata.info.rank <4)
			{
				posLabel.gameObject.SetActive(false);
				posIcon.gameObject.SetActive(true);
				if (realdata.info.rank == 1)
				{
					posIcon.sprite =
						MMSingleton<MMLib.UI.UISpriteManager>.Instance.GetSprite("Common", "1_number_1_1");
				}
				else if (realdata.info.rank == 2)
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
				posLabel.text = realdata.info.rank.ToString();
			}
			// Fill is damage divided by the top damage. For example, 3,000 of 12,000 gives 0.25,
			// and the top member gets 1. When maxDamage is 0, the float division yields NaN or
			// infinity rather than throwing.
			progressBar.fillAmount =  (float)((float)realdata.info.damage / (float) maxDamage);

			// The row transform is recycled across scroll positions, so previous reward items are
			// returned to the pool before new ones are added.
			for (int i = 0; i < prizeItemParent.childCount; i++)
			{
				Transform child = prizeItemParent.GetChild(i);
				MMSingleton<ObjectManager>.Instance.ReleaseObject(child.gameObject);
			}

			// Picks the reward row whose OrderUp..OrderBottom range holds this rank for this boss;
			// no reward items are shown when no row matches.
			var prizeData = HUSingleton<GuildManager>.Instance.GuildBossRewardInfoList
				.FindInternal(t => t.BossID == realdata.info.BossID && t.OrderUp <= realdata.info.rank
				                                            && t.OrderBottom >= realdata.info.rank);
			if (prizeData == null)
				return;
			// Each reward entry supplies two reward slots, and both are added to the list without
			// checking their type or value.
			var rewardList = new List<CommonReward>();
			var reward1=CommonRewardHelper.SetCommonRewardFromData(prizeData.RewardType1, prizeData.RewardID1, prizeData.RewardValue1);
			var reward2=CommonRewardHelper.SetCommonRewardFromData(prizeData.RewardType2, prizeData.RewardID2, prizeData.RewardValue2);
			rewardList.Add(reward1);
			rewardList.Add(reward2);
			for (int i = 0; i < rewardList.Count; ++i)
			{
				// Each reward item is a pooled prefab parented under itemParent, reset to its
				// parent's origin and drawn at three-quarter scale.
				GameObject ItemTransform = MMSingleton<ObjectManager>.Instance.Instantiate("Assets/Contents/Prefab/UIWindowPrefab/MessageBoxPopup/CommonRewardItemPrefab.prefab", prizeItemParent);
				CommonRewardItemUI rewardItem = new CommonRewardItemUI();
				rewardItem.SetTransform(ItemTransform);
				rewardItem.RefreshUI(rewardList[i]);
				rewardItem.transform.localPosition = new Vector3(0f, 0f, 0f);
				rewardItem.transform.localScale =new Vector3(0.75f,0.75f,0.75f);
			}
		}
		
		public static GuildBossFinishedDamageRankLineUI Instance = new GuildBossFinishedDamageRankLineUI();
	}
}
