/*
 * Holds the champion honor page's data: the raw champion records, plus the loop-scroll entries
 * built from them. Each entry wraps one record and reports a fixed size of 146.
 */
using MMLib.UI;
using System.Collections.Generic;
using UnityEngine.UI;
namespace BELVOLOR
{
    public class SeniorArenaChampionHonorPageData : UIBaseData
    {
        public List<SeniorArenaChampionRecordInfo> ArenaChampionRecords = new List<SeniorArenaChampionRecordInfo>();
        /// <summary>
        /// Rebuilt from ArenaChampionRecords on each refresh of the page.
        /// </summary>
        public List<SeniorArenaChampionShowLoopData> LoopData = new List<SeniorArenaChampionShowLoopData>();
    }
    public class SeniorArenaChampionShowLoopData : LoopScrollBaseData
    {
        public SeniorArenaChampionRecordInfo data;

        public SeniorArenaChampionShowLoopData(SeniorArenaChampionRecordInfo data)
        {
            this.data = data;
        }

        public override float GetSize()
        {
            return 146f;
        }
    }
}
