/*
 * Lowers the owner's AttriType.护甲 by the stack's fAttrModifyRatio while the buff runs, and gives
 * the same amount back when it stops.
 */
using UnityEngine;

namespace BELVOLOR
{
    public class BuffScabbing : BaseBuff
    {
        protected override void OnStartBuffInternal(BuffStackData buffStackData)
        {
            base.OnStartBuffInternal(buffStackData);
            m_Owner.Attr.SetAttribute(AttriType.护甲, 0, -buffStackData.GetExtraParam(EStackFloatParam.fAttrModifyRatio));
        }

        protected override void OnStopBuffInternal(BuffStackData buffStackData)
        {
            base.OnStopBuffInternal(buffStackData);
            // Passes the same ratio as the start call, with the opposite sign.
            m_Owner.Attr.SetAttribute(AttriType.护甲, 0, buffStackData.GetExtraParam(EStackFloatParam.fAttrModifyRatio));
        }
    }

}
