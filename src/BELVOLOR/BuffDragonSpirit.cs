/*
 * Applies a per-stack ratio to the owner's AttriType.护甲 and AttriType.魔抗 when a stack starts, and
 * the same ratio negated when it stops, so the two calls cancel out only if fAttrModifyRatio is
 * unchanged between them.
 */
namespace BELVOLOR
{
    /// <summary>
    /// 巨龙之魂
    /// </summary>
    public class BuffDragonSpirit : BaseBuff
    {
        protected override void OnStartBuffInternal(BuffStackData buffStackData)
        {
            base.OnStartBuffInternal(buffStackData);

            // The ratio is read from the stack rather than the config, so each stack can carry its
            // own value.
            float modifyRatio = MathUtility.Round2Float(buffStackData.GetExtraParam(EStackFloatParam.fAttrModifyRatio));
            m_Owner.Attr.SetAttribute(AttriType.护甲, 0, modifyRatio);
            m_Owner.Attr.SetAttribute(AttriType.魔抗, 0, modifyRatio);
        }

        protected override void OnStopBuffInternal(BuffStackData buffStackData)
        {
            base.OnStopBuffInternal(buffStackData);

            float modifyRatio = -MathUtility.Round2Float(buffStackData.GetExtraParam(EStackFloatParam.fAttrModifyRatio));
            m_Owner.Attr.SetAttribute(AttriType.护甲, 0, modifyRatio);
            m_Owner.Attr.SetAttribute(AttriType.魔抗, 0, modifyRatio);
        }
    }
}
