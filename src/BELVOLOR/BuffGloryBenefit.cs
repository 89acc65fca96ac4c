/*
 * Applies an attribute bonus for each stack: on start it adds the stack's ratio to magic attack
 * and its flat value to extra attack speed, and on stop it applies the negated amounts. The stop
 * step reads the stack params again, so they must not change while the stack is active or the two
 * calls will not cancel out.
 */
namespace BELVOLOR
{
    /// <summary>
    /// 恩泽
    /// </summary>
    public class BuffGloryBenefit : BaseBuff
    {
        protected override void OnStartBuffInternal(BuffStackData buffStackData)
        {
            base.OnStartBuffInternal(buffStackData);
            var fRatio = buffStackData.GetExtraParam(EStackFloatParam.fAttrModifyRatio);
            var nValue = buffStackData.GetExtraParam(EStackIntParam.nAttrModifyValue);
            m_Owner.Attr.SetAttribute(AttriType.魔法攻击, 0, fRatio);
            m_Owner.Attr.SetAttribute(AttriType.额外攻击速度, nValue, 0);
        }

        protected override void OnStopBuffInternal(BuffStackData buffStackData)
        {
            base.OnStopBuffInternal(buffStackData);
            var fRatio = buffStackData.GetExtraParam(EStackFloatParam.fAttrModifyRatio);
            var nValue = buffStackData.GetExtraParam(EStackIntParam.nAttrModifyValue);
            m_Owner.Attr.SetAttribute(AttriType.魔法攻击, 0, -fRatio);
            m_Owner.Attr.SetAttribute(AttriType.额外攻击速度, -nValue, 0);
        }

        public override string ToDescription()
        {
            return "特殊-恩泽 效果";
        }

        public override string ToDescription(BuffStackData stackData)
        {
            // The ratio is shown as a percentage, so 0.05 prints as 5.
            return string.Format("每层恩泽提高{0}%魔法攻击和{1}额外攻击速度", stackData.GetExtraParam(EStackFloatParam.fAttrModifyRatio) * 100f
                            , stackData.GetExtraParam(EStackIntParam.nAttrModifyValue));
        }
    }
}
