/*
 * Puts equipment of one chosen suit ahead of all others and orders each group by
 * EquipWearComparer's star-then-suit rule. Nulls sort first.
 */
using System.Collections.Generic;

namespace BELVOLOR
{
    /// <summary>
    /// 根据指定的套装ID排序装备
    /// </summary>
    public class EquipSuitComparer : IComparer<EquipInfo>
    {
        private int _suitId;
        /// <summary>
        /// Static and stateless, so every instance shares it.
        /// </summary>
        private static EquipWearComparer _baseComparer = new EquipWearComparer();

        public EquipSuitComparer(int suitId)
        {
            _suitId = suitId;
        }
        public int Compare(EquipInfo x, EquipInfo y)
        {
            if (x == null && y == null)
            {
                return 0;
            }

            if (x == null)
            {
                return -1;
            }

            if (y == null)
            {
                return 1;
            }

            // Both in the chosen suit and both outside it fall through to the same wear order.
            if (x.EquipTemplate.SuitId == _suitId && y.EquipTemplate.SuitId == _suitId)
            {
                //两件同套装的装备根据穿戴顺序排序
                return _baseComparer.Compare(x, y);
            }

            if (x.EquipTemplate.SuitId == _suitId)
            {
                return -1;
            }

            if (y.EquipTemplate.SuitId == _suitId)
            {
                return 1;
            }

            //都不是指定套装ID的装备根据穿戴顺序排序
            return _baseComparer.Compare(x, y);
        }
    }
}
