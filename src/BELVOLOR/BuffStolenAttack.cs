/*
 * Moves attack power from the owner to the stack's source while the stack lives. Start lowers the
 * owner's physical and magic attack by a ratio of each. It grants the larger of the two amounts to
 * the source, in the attribute type from nAttrTypeValue. It may also start an effect on the source
 * and records both amounts in the stack's temporary data. Keyframes flag the stack to stop once
 * the source is logically dead. Stop gives back the recorded amounts and removes the grant, so
 * start and stop must use the same temporary tags.
 */
namespace BELVOLOR
{
    /// <summary>
    /// buff(偷取属性类)
    /// 被偷取{0}%的攻击力
    /// <param name="nAttrTypeValue"> 目标将增长的属性类型 </param>
    /// <param name="fAttrModifyRatio"> 属性修正系数 （ 100% = 1.0f ）</param>
    /// <param name="nLifeTime"> 生存时间 </param>
    /// <param name="nExtraValue1"> 生效时光特效 </param>
    /// </summary>
    public class BuffStolenAttack : BaseBuff
    {
        /// <summary>
        /// One effect per buff, not per stack. It is started only when none is running, and the
        /// stop of any stack ends it.
        /// </summary>
        protected BaseEffect m_SourceFx;

        protected override void OnStartBuffInternal(BuffStackData buffStackData)
        {
            base.OnStartBuffInternal(buffStackData);

            var ratio = buffStackData.GetExtraParam(EStackFloatParam.fAttrModifyRatio);

            // For example, physical 500, magic 300 and ratio 0.2 take 100 and 60; the source gets
            // 100.
            var physicAttack = MathUtility.RoundToInt(m_Owner.Attr.PhysicAttack * ratio);
            var magicAttack = MathUtility.RoundToInt(m_Owner.Attr.MagicAttack * ratio);
            m_Owner.Attr.SetAttribute(AttriType.物理攻击, -physicAttack);
            m_Owner.Attr.SetAttribute(AttriType.魔法攻击, -magicAttack);

            var attackValue = physicAttack > magicAttack ? physicAttack : magicAttack;
            var targetAttrType = (AttriType)buffStackData.GetExtraParam(EStackIntParam.nAttrTypeValue);
            var attacker = buffStackData.Source;
            attacker.Attr.SetAttribute(targetAttrType, attackValue);

            var effectID = buffStackData.GetExtraParam(EStackIntParam.nExtraValue1);
            if (effectID > 0 && m_SourceFx == null)
            {
                m_SourceFx = EffectManager.Instance.StartEffect(attacker, attacker, effectID, false);
            }

            // Storing the taken amounts lets stop return exactly what start removed, even if
            // attack has changed since.
            buffStackData.SetTemporaryData(ETemporaryIntDataTag.nValue1, physicAttack);
            buffStackData.SetTemporaryData(ETemporaryIntDataTag.nValue2, magicAttack);
        }

        protected override void OnIntervalKeyFrame(BuffStackData buffStackData)
        {
            base.OnIntervalKeyFrame(buffStackData);

            if (buffStackData.Source.IsLogicDeath())
            {
                // Sets the flag rather than stopping here, so stop is left to the stack's own stop
                // handling.
                buffStackData.bNextStop = true;
            }
        }

        protected override void OnStopBuffInternal(BuffStackData buffStackData)
        {
            base.OnStopBuffInternal(buffStackData);

            var physicAttack = buffStackData.GetTemporaryData(ETemporaryIntDataTag.nValue1);
            var magicAttack = buffStackData.GetTemporaryData(ETemporaryIntDataTag.nValue2);
            m_Owner.Attr.SetAttribute(AttriType.物理攻击, physicAttack);
            m_Owner.Attr.SetAttribute(AttriType.魔法攻击, magicAttack);

            // Worked out from the stored amounts, so the source loses exactly what start gave it.
            var attackValue = physicAttack > magicAttack ? physicAttack : magicAttack;
            var targetAttrType = (AttriType)buffStackData.GetExtraParam(EStackIntParam.nAttrTypeValue);
            buffStackData.Source.Attr.SetAttribute(targetAttrType, -attackValue);

            if (m_SourceFx != null)
            {
                m_SourceFx.OnStopEffect();
                m_SourceFx = null;
            }
        }

        public override string ToDescription()
        {
            return "通用-被偷取攻击力 效果";
        }

        public override string ToDescription(BuffStackData stackData)
        {
            var physicAttack = stackData.GetTemporaryData(ETemporaryIntDataTag.nValue1);
            var magicAttack = stackData.GetTemporaryData(ETemporaryIntDataTag.nValue2);
            var attackValue = physicAttack > magicAttack ? physicAttack : magicAttack;

            return string.Format("被窃取了{0}%的攻击力,当前被窃取[物攻 {1},魔攻 {2}],目标增加[{3} {4}]",
                stackData.GetExtraParam(EStackFloatParam.fAttrModifyRatio) * 100,
                physicAttack,
                magicAttack,
                (AttriType)stackData.GetExtraParam(EStackIntParam.nAttrTypeValue),
                attackValue);
        }
    }
}
