/*
 * Input rewards for the result popup, plus the cell data it builds.
 */
using System.Collections.Generic;
using MMLib.UI;

namespace BELVOLOR
{
	public class FastFightResultPopupData : UIBaseData
	{
		public List<CommonReward> RewardList = new List<CommonReward>();
		public CommonRewardLoopItemData[] LoopDataArray;
	}
}
