/*
 * Plain data holder for a guild's display details: ID, icon, name, member counts, total power,
 * order, level and entry rule.
 */
using MMLib;

namespace BELVOLOR
{
    public class GuildShowData
    {
        public long GuildID;
        public int GuildIconID;
        public string GuildName;
        public int GuildCurrentMember;
        public int GuildMaxMember;
        public long GuildTotalPower;
        public int GuildOrder;
        public int GuildLevel;
        public GuildEnterTypeEnum GuildEnterType;
        public int GuildNeedPower;
    }
}
