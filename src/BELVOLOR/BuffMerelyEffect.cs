/*
 * A buff with no gameplay logic of its own. Start and stop only call the base implementation, and
 * the description marks it as display-only.
 */
namespace BELVOLOR
{
    public class BuffMerelyEffect : BaseBuff
    {
        public override void OnStartBuff(BuffStackData buffStackData)
        {
            base.OnStartBuff(buffStackData);
        }

        public override void OnStopBuff(BuffStackData buffStackData)
        {
            base.OnStopBuff(buffStackData);
        }

        public override string ToDescription()
        {
            return "通用-无效果";
        }

        public override string ToDescription(BuffStackData stackData)
        {
            return string.Format("仅展示特效");
        }
    }
}
