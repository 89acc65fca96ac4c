/*
 * Holds two wrapper classes over configuration rows. InstanceInfo copies each InstanceData field
 * into a property with a private setter, and ItemInfo does the same for an ItemData row. ItemInfo
 * also resolves its name, description and source tags through LocalizationHelper each time those
 * properties are read. Neither constructor validates or transforms the values, and nothing is
 * cached.
 */
using MMLib;
using UnityEngine;

namespace BELVOLOR
{
    /// <summary>
    /// Rewards are two fixed type/id/count slots rather than a list, matching the layout of
    /// InstanceData.
    /// </summary>
    public class InstanceInfo
    {
        /// <summary>
        /// 类型
        /// </summary>
        public int InstanceType { get; private set; }

        /// <summary>
        /// 关卡ID
        /// </summary>
        public int InstanceId { get; private set; }

        /// <summary>
        /// BOSSID
        /// </summary>
        public int[] BossId { get; private set; }

        /// <summary>
        /// BOSS等级
        /// </summary>
        public int BossLevel { get; private set; }

        /// <summary>
        /// BOSS阶级
        /// </summary>
        public int BossRank { get; private set; }

        /// <summary>
        /// 通关奖励1类型
        /// </summary>
        public int RewardType1 { get; private set; }

        /// <summary>
        /// 通关奖励1的物品id
        /// </summary>
        public int RewardId1 { get; private set; }

        /// <summary>
        /// 通关奖励1的物品数量
        /// </summary>
        public int RewardNum1 { get; private set; }

        /// <summary>
        /// 通关奖励2类型
        /// </summary>
        public int RewardType2 { get; private set; }

        /// <summary>
        /// 通关奖励2的物品id
        /// </summary>
        public int RewardId2 { get; private set; }

        /// <summary>
        /// 通关奖励2的物品数量
        /// </summary>
        public int RewardNum2 { get; private set; }

        /// <summary>
        /// 解锁关卡
        /// </summary>
        public int UnlockStage { get; private set; }

        /// <summary>
        /// 扫荡解锁关卡
        /// </summary>
        public int RushStage { get; private set; }

        /// <summary>
        /// The data row must not be null, since each field is read directly. The copy is shallow.
        /// </summary>
        public InstanceInfo(InstanceData data)
        {
            this.InstanceType = data.InstanceType;
            this.InstanceId = data.InstanceId;
            // Shares the row's array instance, so changing its elements changes both objects.
            this.BossId = data.BossId;
            this.BossLevel = data.BossLevel;
            this.BossRank = data.BossRank;
            this.RewardType1 = data.RewardType1;
            this.RewardId1 = data.RewardId1;
            this.RewardNum1 = data.RewardNum1;
            this.RewardType2 = data.RewardType2;
            this.RewardId2 = data.RewardId2;
            this.RewardNum2 = data.RewardNum2;
            this.UnlockStage = data.UnlockStage;
            this.RushStage = data.RushStage;
        }
    }

    public class ItemInfo
    {
        /// <summary>
        /// 道具Id
        /// </summary>
        public int ItemId { get; private set; }

        /// <summary>
        /// 道具名字
        /// </summary>
        public string NameTag { get; private set; }

		/// <summary>
		/// Formatted on every read from the tag set in the constructor; no result is stored.
		/// </summary>
		public string LocalName
		{
			get
			{
				return LocalizationHelper.FormatString(NameTag);
			}
		}

        /// <summary>
        /// 道具描述
        /// </summary>
        public string DesTag { get; private set; }

		public string LocalDes
		{
			get
			{
				return LocalizationHelper.FormatString(DesTag);
			}
		}

        /// <summary>
        /// 道具剧情
        /// </summary>
        public string SourceTag { get; private set; }

		public string LocalSource
		{
			get
			{
				return LocalizationHelper.FormatString(SourceTag);
			}
		}

        /// <summary>
        /// 道具图标路径
        /// </summary>
        public string IconPath { get; private set; }

        /// <summary>
        /// A second icon path kept alongside IconPath. Both are copied unchanged and neither is
        /// checked here.
        /// </summary>
        public string IconPathWithoutBg { get; private set; }

        /// <summary>
        /// 获取途径
        /// </summary>
        public int GainResTagId { get; private set; }

        /// <summary>
        /// 跳转对应页面
        /// </summary>
        public int NextPage { get; private set; }

        /// <summary>
        /// 道具等级
        /// </summary>
        public int ItemLevel { get; private set; }

        /// <summary>
        /// Copies every ItemData field as-is. A null data argument throws NullReferenceException at
        /// the first read.
        /// </summary>
        public ItemInfo(ItemData data)
        {
            this.ItemId = data.ItemId;
            this.NameTag = data.NameTag;
            this.DesTag = data.DesTag;
            this.IconPath = data.IconPath;
            this.IconPathWithoutBg = data.IconPathWithoutBg;
            this.SourceTag = data.SourceTag;
            this.ItemLevel = data.ItemLevel;
            this.GainResTagId = data.GainResTagId;
            this.NextPage = data.NextPage;
        }
    }
}
