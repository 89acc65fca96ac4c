/*
 * A shield buff that keeps the damage absorption of its base class and, for as long as a stack is
 * active, shifts one of the owner's attributes by a flat amount and a ratio. Both values come from
 * the stack's extra parameters. Starting a stack applies the change and saves the rounded ratio in
 * the stack's temporary data. Stopping it reads that saved ratio back, so the same amount is
 * subtracted.
 */
namespace BELVOLOR
{
    /// <summary>
    /// 光明护罩：吸收伤害，并在持续期间修正属性。
    /// </summary>
    public class BuffBrightShield : BuffAbsorbDamage
    {
        public override EEffectArrangement EffectArrangement()
        {
            return EEffectArrangement.Fold;
        }
        protected override void OnStartBuffInternal(BuffStackData buffStackData)
        {
            base.OnStartBuffInternal(buffStackData);

            AttriType attriType = (AttriType)buffStackData.GetExtraParam(EStackIntParam.nAttrTypeValue);
            int value1 = buffStackData.GetExtraParam(EStackIntParam.nAttrModifyValue);
            // The ratio is rounded to two decimals before it is used, and the rounded value is
            // saved, so the later removal matches exactly what was added.
            float value2 = MathUtility.Round2Float(buffStackData.GetExtraParam(EStackFloatParam.fAttrModifyRatio));
           
            buffStackData.SetTemporaryData(ETemporaryFloatDataTag.fValue1, value2);
            m_Owner.Attr.SetAttribute(attriType, value1, value2);
        }

        protected override void OnStopBuffInternal(BuffStackData buffStackData)
        {
            base.OnStopBuffInternal(buffStackData);
            AttriType attriType = (AttriType)buffStackData.GetExtraParam(EStackIntParam.nAttrTypeValue);
            int value1 = buffStackData.GetExtraParam(EStackIntParam.nAttrModifyValue);
            // This reads the saved rounded ratio rather than the raw parameter, so the add and the
            // remove cancel exactly.
            float value2 = buffStackData.GetTemporaryData(ETemporaryFloatDataTag.fValue1);

            m_Owner.Attr.SetAttribute(attriType, -value1, -value2);
        }

        #region 描述
        public override string ToDescription()
        {
            return "特殊-光明护罩 效果";
        }

        public override string ToDescription(BuffStackData stackData)
        {
            string strBase = string.Format("属性[{0}] 修正为 {1}% + {2}",
               (AttriType)stackData.GetExtraParam(EStackIntParam.nAttrTypeValue),
               stackData.GetExtraParam(EStackFloatParam.fAttrModifyRatio) * 100,
               stackData.GetExtraParam(EStackIntParam.nAttrModifyValue));

        return string.Format("{0}\r\n{1}", strBase, base.ToDescription(stackData));
    }
    #endregion
}
}
