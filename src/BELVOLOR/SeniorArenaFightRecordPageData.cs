/*
 * Data for the fight record page: the raw fight records, and the loop-scroll entries that wrap
 * them for display.
 */
using MMLib.UI;
using System.Collections.Generic;
namespace BELVOLOR
{
    public class SeniorArenaFightRecordPageData : UIBaseData
    {
        public List<SeniorArenaFightRecordData> ArenaFightRecordData = new List<SeniorArenaFightRecordData>();

        public List<SeniorFightRecordLineLoopData> LoopData = new List<SeniorFightRecordLineLoopData>();
    }
}
