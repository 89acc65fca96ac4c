/*
 * Payload for a guild boss detail popup: boss ID, its template and an HP rate.
 */
using MMLib.UI;

namespace BELVOLOR
{
	public class GuildBossDetailPopupData : UIBaseData
	{
		public int BOSSID;
		public SpeBossInfoTemplate bossTemplate;
		public int BOSSHPRate;
	}
}
