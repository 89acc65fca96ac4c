/*
 * Message event arguments that carry the user id of the hero chosen for a team, along with the
 * message id and group name passed to the base.
 */
using Gamelogic;
using MMLib;
using MMLib.UI;

namespace BELVOLOR
{
	public class UIBaseAddHeroToTeamArgs : MMMessageEventArgs
	{
		public int ChooseUId;
		public UIBaseAddHeroToTeamArgs(int uId, int msgId, string groupName) : base(msgId, groupName)
		{
			this.ChooseUId = uId;
		}
	}
}
