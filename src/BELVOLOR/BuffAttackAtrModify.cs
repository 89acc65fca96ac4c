/*
 * Adds a flat value and a ratio from each stack to both physical and magic attack when the stack
 * starts, and applies their negation when it stops.
 */
namespace BELVOLOR
{
    public class BuffAttackAtrModify : BaseBuff
    {

        protected override void OnStartBuffInternal(BuffStackData buffStackData)
        {
            base.OnStartBuffInternal(buffStackData);

            // With a value of 20 and a ratio of 0.1, both attacks get +20 and +0.1, and the stop
            // applies -20 and -0.1.
            int nValue = buffStackData.GetExtraParam(EStackIntParam.nAttrModifyValue);
            float fRatio = buffStackData.GetExtraParam(EStackFloatParam.fAttrModifyRatio);

            m_Owner.Attr.SetAttribute(AttriType.物理攻击, nValue, fRatio);
            m_Owner.Attr.SetAttribute(AttriType.魔法攻击, nValue, fRatio);
        }

        protected override void OnStopBuffInternal(BuffStackData buffStackData)
        {
            base.OnStopBuffInternal(buffStackData);

            // The parameters are read again rather than stored, so the pair cancels only if the
            // stack's parameters are unchanged between start and stop.
            int nValue = buffStackData.GetExtraParam(EStackIntParam.nAttrModifyValue);
            float fRatio = buffStackData.GetExtraParam(EStackFloatParam.fAttrModifyRatio);

            m_Owner.Attr.SetAttribute(AttriType.物理攻击, -nValue, -fRatio);
            m_Owner.Attr.SetAttribute(AttriType.魔法攻击, -nValue, -fRatio);
        }

        public override string ToDescription()
        {
            return "通用-修正攻击力 效果";
        }

        public override string ToDescription(BuffStackData stackData)
        {
            // The ratio is multiplied by 100 for display, so 0.1 shows as 10%.
            return string.Format("物理攻击 {0}% + {1};魔法攻击 {0}% + {1}", stackData.GetExtraParam(EStackFloatParam.fAttrModifyRatio) * 100, stackData.GetExtraParam(EStackIntParam.nAttrModifyValue));
        }
    }
}
