/*
 * Passive that debuffs targets of the owner's normal attacks. It subscribes to the owner's attack
 * event. For each Attack or AttackCrit that IgnoreImpactByDamageBehaviour does not filter out, it
 * puts a flat attribute buff on the target and plays an effect on the owner.
 */
using MMLib;

namespace BELVOLOR
{
    /// <summary>
    /// 技能-窃击
    /// </summary>
    public class SkillPassiveStealingAttack : BaseSkill
    {
        /// <summary>
        /// 技能激活
        /// </summary>
        public override void OnActivate()
        {
            base.OnActivate();
            // Bound to this owner's own event, so only hits it deals are seen.
            m_Owner.OnAttackTargetEvent += OnAttackTargetHandler;
        }

        /// <summary>
        /// 技能注销
        /// </summary>
        public override void OnDeactivate()
        {
            base.OnDeactivate();
            m_Owner.OnAttackTargetEvent -= OnAttackTargetHandler;
        }

        protected void OnAttackTargetHandler(int nDamage, EHurtBy hurtBy, Actor target, HurtEventMsg msg)
        {
            // Hits that IgnoreImpactByDamageBehaviour rejects for this message produce no buff and
            // no effect.
            if (IgnoreImpactByDamageBehaviour(msg))
            {
                return;
            }
            // Skill damage is excluded; only normal attacks, critical or not, apply the buff.
            if (hurtBy == EHurtBy.Attack || hurtBy == EHurtBy.AttackCrit)
            {
                BuffStackData data = HUSingleton<BuffManager>.Instance.AddBuffBySkill(m_Owner, target, this, Config.BuffArray[0]);
                if (data != null)
                {
                    // Flat value ValueIntArray[0] on the attribute type ValueIntArray[1], lasting
                    // ValueIntArray[2].
                    data.SetExtraParam(EStackIntParam.nAttrModifyValue, Config.ValueIntArray[0]);
                    data.SetExtraParam(EStackIntParam.nAttrTypeValue, Config.ValueIntArray[1]);
                    data.SetExtraParam(EStackIntParam.nLifeTime, Config.ValueIntArray[2]);
                }
                HUSingleton<EffectManager>.Instance.StartEffect(m_Owner, m_Owner, Config.EffectArray[0]);
            }
        }
    }
}
