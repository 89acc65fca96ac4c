/*
 * Message event that carries a selected guild boss floor ID on the UI2UI channel.
 */
using MMLib;

namespace BELVOLOR
{
	public class SelectGuildBossEvent : MMMessageEventArgs
	{
		public int bossID;

		public SelectGuildBossEvent(int msgID, int bossID) : base(msgID, "UI2UI")
		{
			this.bossID = bossID;
		}
	}
}
