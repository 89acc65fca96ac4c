/*
 * Passive: each non-buff hit the owner lands adds a self buff with a flat attribute change.
 * Switching to another target removes that buff first, so it starts over whenever the target
 * changes.
 */
using UnityEngine;
using MMLib;

namespace BELVOLOR
{
    public class SkillVisionOfHawk : BaseSkill
    {
        /// <summary>
        /// Updated on every non-buff hit, unlike SkillPassiveScabbing, which updates it only on
        /// attacks.
        /// </summary>
        protected Actor m_LastTarget;

        public override void OnActivate()
        {
            base.OnActivate();
            m_Owner.OnAttackTargetEvent += OnAttackTargetHandler;
        }

        public override void OnDeactivate()
        {
            base.OnDeactivate();
            m_Owner.OnAttackTargetEvent -= OnAttackTargetHandler;
        }

        protected void OnAttackTargetHandler(int nDamage, EHurtBy hurtBy, Actor target, HurtEventMsg msg)
        {
            if (IgnoreImpactByDamageBehaviour(msg))
            {
                return;
            }
            if (hurtBy != EHurtBy.Buff)
            {
                // Removal comes before the add: hitting A then B removes the buff earned on A,
                // then adds a fresh one.
                if (m_LastTarget != null && m_LastTarget != target)
                {
                    m_Owner.Buff.RemoveBuff(Config.BuffArray[0]);
                }
                m_LastTarget = target;
                BuffStackData buffData = HUSingleton<BuffManager>.Instance.AddBuffBySkill(m_Owner, m_Owner, this, Config.BuffArray[0]);
                if (buffData != null)
                {
                    buffData.SetExtraParam(EStackFloatParam.fAttrModifyRatio, 0);
                    buffData.SetExtraParam(EStackIntParam.nAttrModifyValue, Config.ValueIntArray[0]);
                    buffData.SetExtraParam(EStackIntParam.nAttrTypeValue, Config.ValueIntArray[1]);
                    buffData.SetExtraParam(EStackIntParam.nLifeTime, Config.ValueIntArray[2]);
                }
            }
        }
    }

}
