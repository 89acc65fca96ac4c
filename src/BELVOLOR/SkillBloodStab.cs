/*
 * A single-hit skill that damages its target, applies a configured debuff to it and heals the
 * owner by the damage dealt. The hit carries the "SkillBloodStab" flag. OnAttackTargetEvent,
 * subscribed while the skill is active, uses that flag to recognise the hit and restore the same
 * amount to the owner.
 */
using UnityEngine;
using MMLib;

namespace BELVOLOR
{
    /// <summary>
    /// 技能：血性突刺
    /// </summary>
    public class SkillBloodStab : BaseSkill
    {
        public override void OnActivate()
        {
            base.OnActivate();
            m_Owner.OnAttackTargetEvent += OnAttackTargetEvent;
        }

        public override void OnDeactivate()
        {
            base.OnDeactivate();
            m_Owner.OnAttackTargetEvent -= OnAttackTargetEvent;
        }

        public override void OnSpellFxStart()
        {
            base.OnSpellFxStart();
            HUSingleton<EffectManager>.Instance.StartEffect(m_Owner, m_Owner, Config.EffectArray[0]);
        }

        public override void OnSpellStart()
        {
            base.OnSpellStart();
            HUSingleton<DamageManager>.Instance.DoHurt(m_Owner, Target, Config.SkillHurtPercent, Config.HurtType, EHurtBy.Skill, "SkillBloodStab");
            BuffStackData stackData = HUSingleton<BuffManager>.Instance.AddBuffBySkill(m_Owner, Target, this, Config.BuffArray[0]);
            if (stackData != null)
            {
                stackData.SetExtraParam(EStackIntParam.nAttrModifyValue, 0);
                // The percent config becomes a negative ratio, so 30 gives -0.3. The flat modifier
                // above is set to 0, and the attribute type comes from ValueIntArray[1].
                stackData.SetExtraParam(EStackFloatParam.fAttrModifyRatio, -Config.ValueIntArray[0] * 0.01f);
                stackData.SetExtraParam(EStackIntParam.nAttrTypeValue, Config.ValueIntArray[1]);
                stackData.SetExtraParam(EStackIntParam.nLifeTime, Config.ValueIntArray[2]);
            }
        }

        private void OnAttackTargetEvent(int nDamage, EHurtBy hurtBy, Actor target, HurtEventMsg msg)
        {
            if (msg.Flag != "SkillBloodStab") return;
            // Heals by exactly the damage of the flagged hit, with no chance roll.
            HUSingleton<DamageManager>.Instance.DoHurt(m_Owner, m_Owner, nDamage, EHurtType.AddHPConst, EHurtBy.Skill);
            HUSingleton<EffectManager>.Instance.StartEffect(m_Owner, m_Owner, Config.EffectArray[1]);
        }
    }
}
