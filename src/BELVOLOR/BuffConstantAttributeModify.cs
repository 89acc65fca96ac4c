/*
 * Applies a share of the stack's ratio to the chosen attribute on every interval tick, with no
 * flat part.
 */
using MMLib;

namespace BELVOLOR
{
    // 持续修改属性的效果
    public class BuffConstantAttributeModify : BaseBuff
    {
        protected override void OnStartBuffInternal(BuffStackData buffStackData)
        {
            base.OnStartBuffInternal(buffStackData);
        }

        protected override void OnIntervalKeyFrame(BuffStackData buffStackData)
        {
            base.OnIntervalKeyFrame(buffStackData);
            AttriType attriType = (AttriType)buffStackData.GetExtraParam(EStackIntParam.nAttrTypeValue);
            // With a ratio of 0.5, Interval 1000 and a real life time of 5000, each tick adds 0.1,
            // so five ticks add 0.5 in total.
            float fRatio = buffStackData.GetExtraParam(EStackFloatParam.fAttrModifyRatio) * Config.Interval / GetRealLifeTime(buffStackData);
            m_Owner.Attr.SetAttribute(attriType, 0, fRatio);
        }
    }
}
