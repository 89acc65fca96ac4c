/*
 * Carries the data the arena window displays: score, rank, seconds remaining, champion records,
 * hero show entries and the page the back button returns to, which defaults to 城堡.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using MMLib;
using MMLib.UI;

namespace BELVOLOR
{
	public class ArenaWindowData : MMLib.UI.UIBaseData
	{
		public ArenaPrizePageData PrizePageData;
		public int MyScore;
		public int MyRank;
		public int RemainSec;
		public List<ArenaChampionRecordInfo> ChampionRecordInfoList = new List<ArenaChampionRecordInfo>();
		public List<ArenaHeroShowData> MainPageShowDataList = new List<ArenaHeroShowData>();
		public SourcePageEnum source = SourcePageEnum.城堡;
	}
	
}
