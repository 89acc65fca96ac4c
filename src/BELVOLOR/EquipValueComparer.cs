/*
 * Sorts equipment ascending by slot type code, star, level, power, template id and finally the
 * player's UserEquipId. The reverse flag negates every result, including where nulls go. Two
 * distinct pieces therefore tie only if their UserEquipIds match.
 */
using System.Collections.Generic;

namespace BELVOLOR
{
    public class EquipValueComparer : IComparer<EquipInfo>
    {
        private bool _reverse;

        public EquipValueComparer(bool reverse = false)
        {
            _reverse = reverse;
        }

        public int Compare(EquipInfo x, EquipInfo y)
        {
            if (x == null && y == null)
            {
                return 0;
            }

            if (x == null)
            {
                return SetReverse(-1);
            }

            if (y == null)
            {
                return SetReverse(1);
            }

            // Casts to int so the slot types compare by numeric code.
            int result = ((int)x.EquipTemplate.EquipType).CompareTo((int)y.EquipTemplate.EquipType);
            if (result == 0)
            {
                //同等装备位比较星级
                result = x.EquipTemplate.EquipStar.CompareTo(y.EquipTemplate.EquipStar);
            }

            if (result == 0)
            {
                //同等星级比较等级
                result = x.UserData.Level.CompareTo(y.UserData.Level);
            }

            if (result == 0)
            {
                //同等级比较战力
                result = x.Power.CompareTo(y.Power);
            }

            if (result == 0)
            {
                //同等战力根据装备ID排序
                result = x.EquipTemplate.EquipId.CompareTo(y.EquipTemplate.EquipId);
            }

            // The last key separates copies of the same template, for example two level-5 pieces
            // of template 1001 with equal power.
            if (result == 0)
            {
                //上面都一样根据userEquipId排序
                result = x.UserData.UserEquipId.CompareTo(y.UserData.UserEquipId);
            }

            return SetReverse(result);
        }

        private int SetReverse(int result)
        {
            return _reverse ? -result : result;
        }
    }
}
