/*
 * Orders equipment by star descending, then suit id descending, by comparing y against x; callers
 * must not pass null entries because neither argument is checked.
 */
using System.Collections.Generic;

namespace BELVOLOR
{
    /// <summary>
    /// 装备穿戴排序规则
    /// </summary>
    public class EquipWearComparer : IComparer<EquipInfo>
    {
        public int Compare(EquipInfo x, EquipInfo y)
        {
            //高星装备靠前
            int result = y.EquipTemplate.EquipStar.CompareTo(x.EquipTemplate.EquipStar);
            if (result == 0)
            {
                //同等星级按套装ID排序
                result = y.EquipTemplate.SuitId.CompareTo(x.EquipTemplate.SuitId);
            }
            return result;
        }
    }
}
