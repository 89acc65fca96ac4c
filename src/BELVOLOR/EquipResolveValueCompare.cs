/*
 * Orders equipment for resolving: unworn before worn, unlocked before locked, then ascending by
 * having a suit, star, level, power and template id. The reverse flag negates only the null cases
 * and the final key chain. The worn and locked rules return fixed values either way, so unworn,
 * unlocked pieces stay in front even in reverse.
 */
using System.Collections.Generic;

namespace BELVOLOR
{
    public class EquipResolveValueCompare : IComparer<EquipInfo>
    {
        private bool _reverse;

        public EquipResolveValueCompare(bool reverse = false)
        {
            _reverse = reverse;
        }

        public int Compare(EquipInfo x, EquipInfo y)
        {
            if (x == null && y == null)
            {
                return 0;
            }

            // A null x sorts first, or last when reversed.
            if (x == null)
            {
                return SetReverse(-1);
            }

            if (y == null)
            {
                return SetReverse(1);
            }

            //没穿装备的靠前
            if (x.HeroOwner == null && y.HeroOwner != null)
            {
                return -1;
            }

            if (x.HeroOwner != null && y.HeroOwner == null)
            {
                return 1;
            }

            //没上锁的靠前
            if (!x.UserData.IsLocked && y.UserData.IsLocked)
            {
                return -1;
            }

            if (x.UserData.IsLocked && !y.UserData.IsLocked)
            {
                return 1;
            }

            //比较是否有套装
            int result = (x.EquipTemplate.SuitId != -1).CompareTo(y.EquipTemplate.SuitId != -1);
            if (result == 0)
            {
                //同等套装属性比较星级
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

            // Returns 0 when all keys tie, even for distinct instances of one template, so a sort
            // may place them in either order.
            return SetReverse(result);
        }

        private int SetReverse(int result)
        {
            return _reverse ? -result : result;
        }
    }
}
