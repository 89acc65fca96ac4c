/*
 * Wraps one CommonRankLineData as a loop-scroll item whose size is fixed at 146 per row.
 */
using UnityEngine.UI;

namespace BELVOLOR
{
    public class RankingListLoopData : LoopScrollBaseData
    {
        public CommonRankLineData data;

        public override float GetSize()
        {
            return 146;
        }

        public RankingListLoopData(CommonRankLineData data)
        {
            this.data = data;
        }
    }
}
