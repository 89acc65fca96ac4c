/*
 * Passive that rewards critical hits. It subscribes to the owner's attack event, and for each
 * AttackCrit or SkillCrit not filtered by IgnoreImpactByDamageBehaviour it heals the owner by a
 * percentage of the damage dealt. It then plays an effect and adds a flat self-buff.
 */
using MMLib;

namespace BELVOLOR
{
    /// <summary>
    /// 技能-剑舞
    /// </summary>
    public class SkillSwordDance : BaseSkill
    {
        /// <summary>
        /// 技能激活
        /// </summary>
        public override void OnActivate()
        {
            base.OnActivate();
            // Only damage dealt by this owner reaches the handler.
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
            if (IgnoreImpactByDamageBehaviour(msg))
            {
                return;
            }
            // Both attack crits and skill crits qualify; non-critical hits do nothing.
            if (hurtBy == EHurtBy.AttackCrit || hurtBy == EHurtBy.SkillCrit)
            {
                // Heal amount is damage × ValueIntArray[0] %, rounded. For example, 250 damage at
                // 20 gives 250 × 20 × 0.01 = 50.
                int nAddHP = MathUtility.RoundToInt(nDamage * Config.ValueIntArray[0] * 0.01f);
                // Healing goes through DoHurt with AddHPConst on the owner itself, tagged as Skill
                // rather than as a crit.
                HUSingleton<DamageManager>.Instance.DoHurt(m_Owner, m_Owner, nAddHP, EHurtType.AddHPConst, EHurtBy.Skill);
                HUSingleton<EffectManager>.Instance.StartEffect(m_Owner, m_Owner, Config.EffectArray[0]);
                // 加攻速buff
                BuffStackData data = HUSingleton<BuffManager>.Instance.AddBuffBySkill(m_Owner, m_Owner, this, Config.BuffArray[0]);
                if (data != null)
                {
                    data.SetExtraParam(EStackFloatParam.fAttrModifyRatio, 0f);
                    // Flat value ValueIntArray[1] on attribute ValueIntArray[2] for
                    // ValueIntArray[3], with no ratio.
                    data.SetExtraParam(EStackIntParam.nAttrModifyValue, Config.ValueIntArray[1]);
                    data.SetExtraParam(EStackIntParam.nAttrTypeValue, Config.ValueIntArray[2]);
                    data.SetExtraParam(EStackIntParam.nLifeTime, Config.ValueIntArray[3]);
                }
            }
        }
    }
}
