/*
 * Damage-absorbing buff that also shifts one owner attribute while active: the start adds a flat
 * value and a ratio to the chosen attribute, and the stop subtracts the same amounts again.
 */
namespace BELVOLOR
{
    // 幻魂之刺-buff逻辑
    public class BuffSpiritualThorn : BuffAbsorbDamage
    {
        protected override void OnStartBuffInternal(BuffStackData buffStackData)
        {
            base.OnStartBuffInternal(buffStackData);
            AttriType attributeType = (AttriType)buffStackData.GetExtraParam(EStackIntParam.nAttrTypeValue);
            int extraParam = buffStackData.GetExtraParam(EStackIntParam.nAttrModifyValue);
            float num = MathUtility.Round2Float(buffStackData.GetExtraParam(EStackFloatParam.fAttrModifyRatio));
            // The rounded ratio is kept in temporary data so the stop removes exactly the amount
            // that was added, rather than re-reading and re-rounding the extra param.
            buffStackData.SetTemporaryData(ETemporaryFloatDataTag.fValue1, num);
            this.m_Owner.Attr.SetAttribute(attributeType, extraParam, num);
        }

        protected override void OnStopBuffInternal(BuffStackData buffStackData)
        {
            base.OnStopBuffInternal(buffStackData);
            AttriType attributeType = (AttriType)buffStackData.GetExtraParam(EStackIntParam.nAttrTypeValue);
            int extraParam = buffStackData.GetExtraParam(EStackIntParam.nAttrModifyValue);
            float temporaryData = buffStackData.GetTemporaryData(ETemporaryFloatDataTag.fValue1);
            this.m_Owner.Attr.SetAttribute(attributeType, -extraParam, -temporaryData);
        }
    }
}
