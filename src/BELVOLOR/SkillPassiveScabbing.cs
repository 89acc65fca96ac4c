/*
 * Passive: normal attacks and crits on a living target add a self buff that scales an attribute by
 * a ratio. Hitting a different target first removes that buff.
 */
using UnityEngine;
using MMLib;

namespace BELVOLOR
{
    public class SkillPassiveScabbing : BaseSkill
    {
        /// <summary>
        /// Updated only by Attack and AttackCrit hits, even when that target is null or dead.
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

            // This runs for every hurt type, before the attack check. With m_LastTarget A, a skill
            // hit on B removes the buff but leaves A stored, so a later attack on A adds the buff
            // again with no removal.
            if (m_LastTarget != null && m_LastTarget != target)
            {
                m_Owner.Buff.RemoveBuff(Config.BuffArray[0]);
            }
            if (hurtBy == EHurtBy.Attack || hurtBy == EHurtBy.AttackCrit)
            {
                m_LastTarget = target;
                if (target != null && !target.IsLogicDeath())
                {
                    BuffStackData buffData = HUSingleton<BuffManager>.Instance.AddBuffBySkill(m_Owner, m_Owner, this, Config.BuffArray[0]);
                    if (buffData != null)
                    {
                        buffData.SetExtraParam(EStackIntParam.nAttrModifyValue, 0);
                        // A ValueIntArray[0] of 15 gives a ratio of 0.15.
                        buffData.SetExtraParam(EStackFloatParam.fAttrModifyRatio, Config.ValueIntArray[0] * 0.01f);
                        buffData.SetExtraParam(EStackIntParam.nAttrTypeValue, Config.ValueIntArray[1]);
                        buffData.SetExtraParam(EStackIntParam.nLifeTime, Config.ValueIntArray[2]);
                    }
                }
            }
        }
    }

}
