/*
 * Message event arguments carrying the user id of a hero to take back out of a team.
 */
using Gamelogic;
using MMLib;
using MMLib.UI;
using UnityEngine;

namespace BELVOLOR
{
	public class UIBaseRevertHeroFromTeamArgs : MMMessageEventArgs
	{
		public int UId;
		public UIBaseRevertHeroFromTeamArgs(int uId, int msgId, string groupName) : base(msgId, groupName)
		{
			this.UId = uId;
		}
	}
}
