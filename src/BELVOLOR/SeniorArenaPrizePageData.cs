/*
 * Page data for the prize window: the player's season rank, the prize tiers, and the loop items
 * built from them.
 */
using System.Collections.Generic;
using MMLib.UI;
using MMLib;

namespace BELVOLOR
{
    public class SeniorArenaPrizePageData : UIBaseData
    {
		/// <summary>
		/// -1 means the player has no rank; the window then shows a localized text instead of a
		/// number.
		/// </summary>
		public int mySeasonRank;
		//竞技场赛季每日奖励
		public List<CommonPrizeLineData> SeasonPrize = new List<CommonPrizeLineData>();
        public List<SeniorArenaPrizeLoopData> LoopData = new List<SeniorArenaPrizeLoopData>();
    }
}
