/*
 * Moves a fixed amount of one attribute from the owner to the stack's source. Start passes minus
 * the amount to the owner and plus to the source, and stop passes the reverse. Keyframes flag the
 * stack to stop once the source is logically dead. Stop reads the amount and type from the params
 * again instead of saving them, so those params must not change while the stack runs.
 */
namespace BELVOLOR
{
    /// <summary>
    /// buff(偷取属性类)
    /// 被偷取{0}的{1}
    /// <param name="nAttrModifyValue"> 属性系数 </param>
    /// <param name="nAttrTypeValue"> 偷取增加的属性类型 </param>
    /// </summary>
    public class BuffStolenAttrValue : BaseBuff
    {
        public override EEffectArrangement EffectArrangement()
        {
            return EEffectArrangement.Fold;
        }

        protected override void OnStartBuffInternal(BuffStackData buffStackData)
        {
            base.OnStartBuffInternal(buffStackData);

            var attacker = buffStackData.Source;
            var attrModifyValue = buffStackData.GetExtraParam(EStackIntParam.nAttrModifyValue);
            var attrType = (AttriType)buffStackData.GetExtraParam(EStackIntParam.nAttrTypeValue);

            // For example, an amount of 50 gives the owner -50 and the source +50; stop passes +50
            // and -50.
            m_Owner.Attr.SetAttribute(attrType, -attrModifyValue);
            attacker.Attr.SetAttribute(attrType, attrModifyValue);
        }

        protected override void OnIntervalKeyFrame(BuffStackData buffStackData)
        {
            base.OnIntervalKeyFrame(buffStackData);

            // Flags the stack to stop instead of ending it inside the keyframe.
            if (buffStackData.Source.IsLogicDeath())
            {
                buffStackData.bNextStop = true;
            }
        }

        protected override void OnStopBuffInternal(BuffStackData buffStackData)
        {
            base.OnStopBuffInternal(buffStackData);

            var attacker = buffStackData.Source;
            var attrModifyValue = buffStackData.GetExtraParam(EStackIntParam.nAttrModifyValue);
            var attrType = (AttriType)buffStackData.GetExtraParam(EStackIntParam.nAttrTypeValue);

            // These are the same two calls as start with the signs flipped, so the pair cancels
            // out.
            m_Owner.Attr.SetAttribute(attrType, attrModifyValue);
            attacker.Attr.SetAttribute(attrType, -attrModifyValue);
        }

        public override string ToDescription()
        {
            return "通用-被偷取值属性 效果";
        }

        public override string ToDescription(BuffStackData stackData)
        {
            var attrModifyValue = stackData.GetExtraParam(EStackIntParam.nAttrModifyValue);

            // The amount appears twice, once as the stolen value and once as the current one.
            return string.Format("被窃取了{0}的{1},当前被窃取[{2}]", attrModifyValue, (AttriType)stackData.GetExtraParam(EStackIntParam.nAttrTypeValue), attrModifyValue);
        }
    }
}
