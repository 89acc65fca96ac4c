/*
 * Holds the fields of one recharge offer and wraps it as a loop-scroll entry whose GetSize reports
 * the same fixed size, 100, for every row.
 */
using UnityEngine.UI;

namespace BELVOLOR
{
    public class RechargeItemData
    {
        public int GoodID;
        public string Description;
        public int DiamondCount;
        public int BonusDiamond;
        public int MultiCount;
        public float Price;
    }

    public class RechargeItemLoppData : LoopScrollBaseData
    {
        public RechargeItemData data;

        public override float GetSize() => 100;

        public RechargeItemLoppData(RechargeItemData data)
        {
            this.data = data;
        }
    }
}
