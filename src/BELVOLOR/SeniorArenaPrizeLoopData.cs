/*
 * Wraps one CommonPrizeLineData as a scroll-list item with a fixed row height.
 */
using UnityEngine.UI;

namespace BELVOLOR
{
    public class SeniorArenaPrizeLoopData : LoopScrollBaseData
    {
        public CommonPrizeLineData data;

        public SeniorArenaPrizeLoopData(CommonPrizeLineData data)
        {
            this.data = data;
        }

        /// <summary>
        /// Every prize row reports 142, however many rewards it has.
        /// </summary>
        public override float GetSize()
        {
            return 142f;
        }
    }
}
