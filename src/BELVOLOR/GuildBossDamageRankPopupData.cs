/*
 * Holds the data for the guild boss damage ranking popup. Each member gets one record with rank,
 * damage and display info, and a comparer orders those records by ascending rank. The popup
 * payload carries the raw records and the scroll rows built from them.
 */
using System.Collections.Generic;
using MMLib.UI;

namespace BELVOLOR
{
	public class GuildBossResultInfo
	 {
		 public int rank;
		 public PersonalDisplayData pdData;
		 public string userID;
		 public string name;
		 public int damage;
		 public int fightPower;
		 public int level;
		 public int BossID;
	 }	 
	 
	 public class GuildBossResultComparer : IComparer<GuildBossResultInfo>
	 {
		 public int Compare(GuildBossResultInfo x, GuildBossResultInfo y)
		 {
			 if (x == null && y == null)
			 {
				 return 0;
			 }
			 else if (x == null)
			 {
				 // A null record sorts before any non-null record.
				 return -1;
			 }
			 else if (y == null)
			 {
				 return 1;
			 }
			 else
			 {
				 return x.rank.CompareTo(y.rank);
			 }
		 }
	 }
	 
	public class GuildBossDamageRankPopupData : UIBaseData
	{
		public bool isKilled;
		public List<GuildBossResultInfo> dataList = new List<GuildBossResultInfo>();
		public List<GuildBossFightingDamageRankLineLoopData> loopData = new List<GuildBossFightingDamageRankLineLoopData>();
	}
}
