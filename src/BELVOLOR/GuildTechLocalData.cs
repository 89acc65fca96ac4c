/*
 * Client-side model of guild technologies: each GuildTechItemData is one tech with its line,
 * position, level and selection flag, and GuildTechLineItemData groups such items under a line ID.
 */
using System.Collections.Generic;

namespace BELVOLOR
{
    public class GuildTechItemData
    {
        public int TechUID;
        public int TechLine;
        public int TechPos;
        public int Level;
        public bool isSelect;

        public GuildTechItemData(int uid, int line, int level, bool isSelect, int pos)
        {
            this.TechUID = uid;
            this.TechLine = line;
            this.Level = level;
            this.isSelect = isSelect;
            this.TechPos = pos;
        }
    }

    public class GuildTechLineItemData
    {
        public int TechLineID;
        public List<GuildTechItemData> TechItemDataList = new List<GuildTechItemData>();
    }
}
