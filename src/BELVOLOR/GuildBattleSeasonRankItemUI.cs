/*
 * Defines a guild's season ranking record, the loop scroll entry that wraps it, and the row filler
 * that shows it. Rows come from a LoopScrollRect: one shared GuildBattleSeasonRankItemUI has
 * ReloadContent bind it to a row's controls, then Refresh reads the entry's record into them.
 * Ranks 1 to 3 get medal sprites, higher ranks show plain numbers and -1 shows an unranked
 * caption. ComparedByRank orders records by rank, ascending.
 */
using System.Collections.Generic;
using MMLib;
using MMLib.UI;
using UnityEngine;
using UnityEngine.UI;
namespace BELVOLOR
{
    public class GuildBattleSeasonRankData
    {
        public int GuildIconID;
        public int GuildScore;
        public string DistrictName;
        public string GuildName;

        public int RankOrder;

        /// <summary>
        /// Sorts by RankOrder ascending, so an unranked -1 comes before rank 1. For example, ranks
        /// 3, -1, 1 sort to -1, 1, 3.
        /// </summary>
        public class ComparedByRank : IComparer<GuildBattleSeasonRankData>
        {
            public int Compare(GuildBattleSeasonRankData a, GuildBattleSeasonRankData b)
            {
                // Both records must be non-null, since RankOrder is read from each.
                return a.RankOrder.CompareTo(b.RankOrder);
            }
        }
    }

    public class GuildBattleSeasonRankLineLoopData : LoopScrollBaseData
    {
        public GuildBattleSeasonRankData data;
        /// <summary>
        /// Every row reports the same fixed size, 108.2, whatever its data.
        /// </summary>
        public override float GetSize()
        {
            return 108.2f;
        }

        public GuildBattleSeasonRankLineLoopData(GuildBattleSeasonRankData data)
        {
            this.data = data;
        }
    }
    
    // 单个公会积分排名条目的脚本
    class GuildBattleSeasonRankItemUI : LoopMonoBase
    {
        /// <summary>
        /// Shared by all rows; its fields always point at the row most recently reloaded.
        /// </summary>
        public static GuildBattleSeasonRankItemUI Instance = new GuildBattleSeasonRankItemUI();
        private Image rankIcon;// 赛季名次
        private Text rankLabel;// 赛季名次文本
        private Text districtLabel;// 分区文本
        private Text nameLabel;// 公会名称
        private Text scoreLabel;// 积分数目
        private Image guildIcon;// 公会图标
        private Image bg;// 当前的底板
        
        /// <summary>
        /// The rows have no clickable parts, so nothing is wired here.
        /// </summary>
        public override void InitButtonEvents(LoopScrollBaseData[] data, int index)
        {
            
        }

        public override void ReloadContent(Transform transform)
        {
            rankIcon = UIUtil.FindComponent<Image>(transform, "rankIcon");
            rankLabel = UIUtil.FindComponent<Text>(transform, "rankLabel");
            districtLabel = UIUtil.FindComponent<Text>(transform, "district/districtLabel");
            nameLabel = UIUtil.FindComponent<Text>(transform, "guildNameLabel");
            scoreLabel = UIUtil.FindComponent<Text>(transform, "static/scoreLabel");
            guildIcon = UIUtil.FindComponent<Image>(transform, "guildIcon");
            bg = UIUtil.FindComponent<Image>(transform, "");
        }

        public override void Refresh(LoopScrollBaseData data)
        {
            var thisData = (data as GuildBattleSeasonRankLineLoopData).data;
            // Unlike the Deco version, there is no null check here, so every loop entry must carry
            // data. An unranked -1 entry shows its text with the rank icon hidden.
            if (thisData.RankOrder == -1)
            {
                rankIcon.gameObject.SetActive(false);
                rankLabel.gameObject.SetActive(true);
                rankLabel.text = LocalizationHelper.FormatString("Local_CS_JG_54");
            }
            else if (thisData.RankOrder > 3)
            {
                rankIcon.gameObject.SetActive(false);
                rankLabel.gameObject.SetActive(true);
                rankLabel.text = thisData.RankOrder.ToString();
            }
            else
            {
                rankIcon.gameObject.SetActive(true);
                rankLabel.gameObject.SetActive(false);
                // As in the Deco version, a rank of 0 or an unhandled negative matches no case.
                // Because rows are reused, the icon then keeps the sprite of the row last shown in
                // this cell.
                switch (thisData.RankOrder)
                {
                    case 1:
                        rankIcon.sprite = MMSingleton<UISpriteManager>.Instance.GetSprite("Common","1_number_1_1");
                        break;
                    case 2:
                        rankIcon.sprite = MMSingleton<UISpriteManager>.Instance.GetSprite("Common","1_number_1_2");
                        break;
                    case 3:
                        rankIcon.sprite = MMSingleton<UISpriteManager>.Instance.GetSprite("Common","1_number_1_3");
                        break;
                }
            }

            // These fields are set on every refresh, so a reused row never keeps the previous
            // guild's text.
            guildIcon.sprite = UIUtil.GetGuildIconSprite(thisData.GuildIconID);
            nameLabel.text = thisData.GuildName;
            
            scoreLabel.text = thisData.GuildScore.ToString();
            districtLabel.text = thisData.DistrictName;
        }
    }
}
