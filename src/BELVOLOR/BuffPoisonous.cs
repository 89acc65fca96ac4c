namespace BELVOLOR
{
    /// <summary>
    /// buff（中毒类-改动-删除bFixedValue) 具体类型(eb_Poisonous）
    /// 受到中毒伤害
    /// a0 中毒类型 a3 中毒伤害系数（百分比） valueIntArray[4] 额外数值  100% = 100
    /// 
    /// </summary>
    public class BuffPoisonous : BuffContinuedDamage
    {
        /// <summary>
        /// Damage behaviour comes from the continued damage buff; only the name text differs.
        /// </summary>
        public override string ToDescription()
        {
            return "通用-中毒 效果";
        }
    }
}
