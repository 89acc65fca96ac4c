/*
 * Data for one scroll row of the boss damage ranking: a member record plus the guild's top damage,
 * with a fixed row height of 144.
 */
using UnityEngine.UI;

namespace BELVOLOR
{
	public class GuildBossFightingDamageRankLineLoopData : LoopScrollBaseData
	{
		public GuildBossResultInfo info;
		public long guildMaxDamage;

		public override float GetSize()
		{
			return 144f;
		}

		public GuildBossFightingDamageRankLineLoopData(GuildBossResultInfo info, long guildMaxDamage)
		{
			this.info = info;
			this.guildMaxDamage = guildMaxDamage;
		}
	}
}
