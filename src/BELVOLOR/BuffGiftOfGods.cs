/*
 * Extends the damage-relief buff with an optional attack bonus. When the stack's nExtraValue3 flag
 * is true, start adds a flat value and a ratio to two attack attributes, and stop subtracts the
 * same amounts. The description overloads join this bonus text to the base buff's own description.
 */
using TrueSync;

namespace BELVOLOR
{
    public class BuffGiftOfGods : BuffReceiveDamageReliefAttack
    {
        protected override void OnStartBuffInternal(BuffStackData buffStackData)
        {
            base.OnStartBuffInternal(buffStackData);
            // Start and stop test the flag the same way, so the bonus is removed only when it was
            // added, as long as the flag stays the same on the stack in between.
            if (MathUtility.IsTrue(buffStackData.GetExtraParam(EStackIntParam.nExtraValue3)))
            {
                int nAttrModifyValue = buffStackData.GetExtraParam(EStackIntParam.nAttrModifyValue);
                float fAttrModifyRatio = buffStackData.GetExtraParam(EStackFloatParam.fAttrModifyRatio);
                m_Owner.Attr.SetAttribute(AttriType.物理攻击, nAttrModifyValue, fAttrModifyRatio);
                m_Owner.Attr.SetAttribute(AttriType.魔法攻击, nAttrModifyValue, fAttrModifyRatio);
            }
        }

        protected override void OnStopBuffInternal(BuffStackData buffStackData)
        {
            base.OnStopBuffInternal(buffStackData);
            if (MathUtility.IsTrue(buffStackData.GetExtraParam(EStackIntParam.nExtraValue3)))
            {
                int nAttrModifyValue = buffStackData.GetExtraParam(EStackIntParam.nAttrModifyValue);
                float fAttrModifyRatio = buffStackData.GetExtraParam(EStackFloatParam.fAttrModifyRatio);
                m_Owner.Attr.SetAttribute(AttriType.物理攻击, -nAttrModifyValue, -fAttrModifyRatio);
                m_Owner.Attr.SetAttribute(AttriType.魔法攻击, -nAttrModifyValue, -fAttrModifyRatio);
            }
        }

        public override string ToDescription()
        {
            return "特殊-众神之赐护罩 效果";
        }

        public override string ToDescription(BuffStackData stackData)
        {
            // The ratio is printed as a percent, so a stored 0.2 shows as 20. Placeholders {0} and
            // {1} each appear twice because both attributes get the same numbers.
            string show = string.Format("物理攻击 {0}% + {1};魔法攻击 {0}% + {1}"
                , stackData.GetExtraParam(EStackFloatParam.fAttrModifyRatio) * 100f
                , stackData.GetExtraParam(EStackIntParam.nAttrModifyValue));
            return string.Format("{0} ;{1}", show, base.ToDescription(stackData));
        }
    }
}
