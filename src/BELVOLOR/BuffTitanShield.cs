/*
 * Buff whose stacks each apply their own attribute changes. Starting a stack adds the stack's
 * stored ratios to the owner's 魔法攻击 and 魔抗 attributes and turns on ControllImmune. Stopping a
 * stack subtracts the same ratios and turns the status off. The ratios are read from the stack
 * data at both start and stop, so they must stay unchanged while the stack is live or the
 * attributes will not return to their old values. When the last stack stops, an optional break
 * effect plays and a ShieldBroken event goes to the owning skill.
 */
using UnityEngine;
using TrueSync;
using MMLib;

namespace BELVOLOR
{
    /// <summary>
    /// buff-泰坦护盾
    /// buff叠加规则-独立堆叠
    /// 效果-附加模型护盾
    /// </summary>
    public class BuffTitanShield : BaseBuff
    {
        public override EEffectArrangement EffectArrangement()
        {
            return EEffectArrangement.Fold;
        }

        protected override void OnStartBuffInternal(BuffStackData buffStackData)
        {
            base.OnStartBuffInternal(buffStackData);
            float fAttrModifyRatio = buffStackData.GetExtraParam(EStackFloatParam.fAttrModifyRatio);
            float fMagicResistRatio = buffStackData.GetExtraParam(EStackFloatParam.fMagicResistRatio);
            m_Owner.Attr.SetAttribute(AttriType.魔法攻击, 0, fAttrModifyRatio);
            m_Owner.Attr.SetAttribute(AttriType.魔抗, 0, fMagicResistRatio);

            // 状态免疫
            m_Owner.Attr.EnableBuffStatus(EBuffStatus.ControllImmune);
        }

        protected override void OnStopBuffInternal(BuffStackData buffStackData)
        {
            base.OnStopBuffInternal(buffStackData);
            float fAttrModifyRatio = buffStackData.GetExtraParam(EStackFloatParam.fAttrModifyRatio);
            float fMagicResistRatio = buffStackData.GetExtraParam(EStackFloatParam.fMagicResistRatio);
            m_Owner.Attr.SetAttribute(AttriType.魔法攻击, 0, -fAttrModifyRatio);
            m_Owner.Attr.SetAttribute(AttriType.魔抗, 0, -fMagicResistRatio);

            // 状态免疫
            m_Owner.Attr.DisableBuffStatus(EBuffStatus.ControllImmune);

            // StackCount is read after the base stop has run. The break effect and event fire only
            // when it is zero or below, so earlier stacks stopping skip them.
            if (StackCount <= 0)
            {
                // 护盾破碎
                int nEffectID = buffStackData.GetExtraParam(EStackIntParam.nExtraValue1);
                // An effect id of zero or less means no break effect is played. The ShieldBroken
                // event below still fires.
                if (nEffectID > 0)
                {
                    HUSingleton<EffectManager>.Instance.StartEffect(m_Owner, m_Owner, nEffectID);
                }

                NotifySkillBuffEvent(EBuffEvent.ShieldBroken);
            }
        }

        #region 调试
        public override string ToDescription()
        {
            return "特殊-泰坦护盾 效果";
        }

        public override string ToDescription(BuffStackData stackData)
        {
            return string.Format("魔法攻击: {0};魔抗: {1}", stackData.GetExtraParam(EStackFloatParam.fAttrModifyRatio), stackData.GetExtraParam(EStackFloatParam.fMagicResistRatio));
        }
        #endregion
    }
}
