/*
 * Buff with no behaviour beyond BaseBuff. It supplies only descriptions, and the per-stack
 * description shows Config.BuffStatus.
 */
namespace BELVOLOR
{
    /// <summary>
    /// 修改属性 Buff
    /// </summary>
    public class BuffModifyStatus : BaseBuff
    {
        public override string ToDescription()
        {
            return "通用-附加效果";
        }
        public override string ToDescription(BuffStackData stackData)
        {
            return string.Format("附加效果: " + Config.BuffStatus.ToString());
        }
    }
}
