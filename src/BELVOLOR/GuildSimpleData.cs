/*
 * Holds a guild's ID, name, icon, level and rank, plus the player's authority there.
 */
using System;


namespace BELVOLOR
{
    public class GuildSimpleData
    {
        public long GuildID;
        public String GuildName;
        public int GuildIconID;
        public int GuildLevel;
        public int GuildRank;
        public GuildAuthorEnum MyGuildAuthority;
    }
}
