/*
 * A folding buff that, while active, changes two attack attributes of its owner by a ratio taken
 * from its stack data, and takes the same change back when it stops.
 */
using TrueSync;

namespace BELVOLOR
{
    public class BuffFlowerPoison : BaseBuff
    {
        public override EEffectArrangement EffectArrangement()
        {
            return EEffectArrangement.Fold;
        }

        protected override void OnStartBuffInternal(BuffStackData buffStackData)
        {
            base.OnStartBuffInternal(buffStackData);
            float fAttrModifyRatio = buffStackData.GetExtraParam(EStackFloatParam.fAttrModifyRatio);
            m_Owner.Attr.SetAttribute(AttriType.物理攻击, 0, fAttrModifyRatio);
            m_Owner.Attr.SetAttribute(AttriType.魔法攻击, 0, fAttrModifyRatio);
        }

        protected override void OnStopBuffInternal(BuffStackData buffStackData)
        {
            base.OnStopBuffInternal(buffStackData);
            // Stop reads the same fAttrModifyRatio and applies its negation, so the attributes
            // return to their earlier values only if that parameter is unchanged between start and
            // stop.
            float fAttrModifyRatio = buffStackData.GetExtraParam(EStackFloatParam.fAttrModifyRatio);
            m_Owner.Attr.SetAttribute(AttriType.物理攻击, 0, -fAttrModifyRatio);
            m_Owner.Attr.SetAttribute(AttriType.魔法攻击, 0, -fAttrModifyRatio);
        }
    }
}
