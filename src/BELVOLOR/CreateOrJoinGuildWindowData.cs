/*
 * Holds the state of the create-or-join guild window: the creation cost, guild lists for display,
 * the selected page tag, and the draft guild's icon, entry type, required power, name and
 * description.
 */
using System.Collections.Generic;
using MMLib.UI;

namespace BELVOLOR
{
	public class CreateOrJoinGuildWindowData : UIBaseData
    {
        public int createCost = 0;
        public List<GuildShowData> validList = new List<GuildShowData>();

        public List<GuildRecLoopLineData> loopList = new List<GuildRecLoopLineData>();

        public int currentPageTag = 1;

        public int currentGuildIconID = 1;
        public int currentEnterType = 1;
        public int currentNeedPower = 50000;

        public string currentName = "";
        public string currentDes = "";
    }
}
