/*
 * Changes one attribute, chosen per stack by nAttrTypeValue, by a flat value and a ratio, and
 * reverses the change when the stack stops. Stacked effects are arranged as Fold instead of the
 * base Tiled.
 */
using MMLib;

namespace BELVOLOR
{
    public class BuffAttributeModify : BaseBuff
    {
        public override EEffectArrangement EffectArrangement()
        {
            return EEffectArrangement.Fold;
        }

        protected override void OnStartBuffInternal(BuffStackData buffStackData)
        {
            base.OnStartBuffInternal(buffStackData);
            AttriType attriType = (AttriType)buffStackData.GetExtraParam(EStackIntParam.nAttrTypeValue);
            int nValue = buffStackData.GetExtraParam(EStackIntParam.nAttrModifyValue);
            // The ratio is rounded by Round2Float and stored in the stack's fValue1, so the stop
            // subtracts exactly the ratio that was applied.
            float fRatio = MathUtility.Round2Float(buffStackData.GetExtraParam(EStackFloatParam.fAttrModifyRatio));
            buffStackData.SetTemporaryData(ETemporaryFloatDataTag.fValue1, fRatio);

            m_Owner.Attr.SetAttribute(attriType, nValue, fRatio);
        }

        protected override void OnStopBuffInternal(BuffStackData buffStackData)
        {
            base.OnStopBuffInternal(buffStackData);
            AttriType attriType = (AttriType)buffStackData.GetExtraParam(EStackIntParam.nAttrTypeValue);
            // The flat value is read again from the parameters, unlike the ratio, which comes from
            // temporary data.
            int nValue = buffStackData.GetExtraParam(EStackIntParam.nAttrModifyValue);
            float fRatio = buffStackData.GetTemporaryData(ETemporaryFloatDataTag.fValue1);

            m_Owner.Attr.SetAttribute(attriType, -nValue, -fRatio);
        }

        public override string ToDescription()
        {
            return "通用-修正属性 效果";
        }

        public override string ToDescription(BuffStackData stackData)
        {
            // Shows the unrounded ratio parameter times 100, not the stored rounded value.
            return string.Format("属性[{0}] 修正为 {1}% + {2}", (AttriType)stackData.GetExtraParam(EStackIntParam.nAttrTypeValue), stackData.GetExtraParam(EStackFloatParam.fAttrModifyRatio) * 100, stackData.GetExtraParam(EStackIntParam.nAttrModifyValue));
        }
    }
}
