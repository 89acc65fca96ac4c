/*
 * Moves a percentage of one of the owner's attributes to the stack's Source for as long as the
 * stack lasts. Start computes the amount from the owner's final attribute, applies it negated to
 * the owner and positive to the Source, then stores it in the stack's temporary data. Stop reads
 * the stored amount back to reverse both sides. The refund therefore matches what was taken even
 * if the attribute has changed since. A dead Source marks the stack to stop at its next interval
 * key frame.
 */
using UnityEngine;
using UE = UnityEngine;
using MMLib;

namespace BELVOLOR
{
    public class BuffStolenAttrRatio : BaseBuff
    {
        public override EEffectArrangement EffectArrangement()
        {
            return EEffectArrangement.Fold;
        }

        protected override void OnStartBuffInternal(BuffStackData buffStackData)
        {
            base.OnStartBuffInternal(buffStackData);
            float fAttrModify = MathUtility.Round2Float(buffStackData.GetExtraParam(EStackFloatParam.fAttrModifyRatio));
            AttriType attriType = (AttriType)buffStackData.GetExtraParam(EStackIntParam.nAttrTypeValue);
            // Example: a final attribute of 500 at ratio 0.2 gives 100. The owner is then passed
            // -100 and the Source +100.
            int nModifyValue = MathUtility.RoundToInt(m_Owner.Attr.GetFinalAttributeByType(attriType) * fAttrModify);
            m_Owner.Attr.SetAttribute(attriType, -nModifyValue);
            buffStackData.Source.Attr.SetAttribute(attriType, nModifyValue); //窃取者属性增加
            // Stored so that stop and the description use the amount actually taken rather than a
            // recomputed one.
            buffStackData.SetTemporaryData(ETemporaryIntDataTag.nValue1, nModifyValue);
        }

        protected override void OnIntervalKeyFrame(BuffStackData buffStackData)
        {
            base.OnIntervalKeyFrame(buffStackData);
            // Only sets bNextStop rather than stopping the stack right away.
            if (buffStackData.Source.IsLogicDeath())
            {
                buffStackData.bNextStop = true;
            }
        }

        protected override void OnStopBuffInternal(BuffStackData buffStackData)
        {
            base.OnStopBuffInternal(buffStackData);
            // Reverses start using the stored amount with opposite signs.
            int nModifyValue = buffStackData.GetTemporaryData(ETemporaryIntDataTag.nValue1);
            AttriType attriType = (AttriType)buffStackData.GetExtraParam(EStackIntParam.nAttrTypeValue);
            m_Owner.Attr.SetAttribute(attriType, nModifyValue);
            buffStackData.Source.Attr.SetAttribute(attriType, -nModifyValue); //窃取者属性减少
        }

        public override string ToDescription()
        {
            return  "通用-被偷取百分比属性 效果";
        }

        public override string ToDescription(BuffStackData stackData)
        {
            int nModifyValue = stackData.GetTemporaryData(ETemporaryIntDataTag.nValue1);
            // Reports the stored amount, so the text shows what was actually taken.
            return $"被窃取了{stackData.GetExtraParam(EStackFloatParam.fAttrModifyRatio) * 100}%的{(AttriType)stackData.GetExtraParam(EStackIntParam.nAttrTypeValue)},当前被窃取[{nModifyValue}]";
        }
    }
}
