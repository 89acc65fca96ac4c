/*
 * Adjusts the owner's toughness against one buff status while a stack runs. Start passes the
 * stack's ratio, rounded by Round2Float, to SetBuffToughness for the status in nAttrTypeValue.
 * Stop passes the same rounded ratio negated, so each start/stop pair cancels out.
 */
namespace BELVOLOR
{
    /// <summary>
    /// 修改韧性 Buff
    /// </summary>
    public class BuffModifyToughness : BaseBuff
    {
        protected override void OnStartBuffInternal(BuffStackData buffStackData)
        {
            base.OnStartBuffInternal(buffStackData);
            EBuffStatus eBuffStatus = (EBuffStatus)buffStackData.GetExtraParam(EStackIntParam.nAttrTypeValue);
            // Start and stop round the same input the same way, so the amount added and the amount
            // removed match exactly.
            float ratio = MathUtility.Round2Float(buffStackData.GetExtraParam(EStackFloatParam.fAttrModifyRatio));
            m_Owner.Attr.SetBuffToughness(eBuffStatus, 0, ratio);
        }
        protected override void OnStopBuffInternal(BuffStackData buffStackData)
        {
            base.OnStopBuffInternal(buffStackData);
            EBuffStatus eBuffStatus = (EBuffStatus)buffStackData.GetExtraParam(EStackIntParam.nAttrTypeValue);
            float ratio = -MathUtility.Round2Float(buffStackData.GetExtraParam(EStackFloatParam.fAttrModifyRatio));
            m_Owner.Attr.SetBuffToughness(eBuffStatus, 0, ratio);
        }
        public override string ToDescription()
        {
            return "通用-修改韧性 效果";
        }
        public override string ToDescription(BuffStackData stackData)
        {
            return string.Format("增加对[ {0} ]效果的韧性 {1}% ",
                (EBuffStatus)stackData.GetExtraParam(EStackIntParam.nAttrTypeValue),
                stackData.GetExtraParam(EStackFloatParam.fAttrModifyRatio) * 100);
        }
    }
}
