/*
 * A passive that puts a negative damage-modifier buff on the owner and strongly dispels the
 * owner's debuffs. This happens by chance when the owner is hurt by a normal attack, and every
 * time the owner enters a skill phase.
 */
using MMLib;

namespace BELVOLOR
{
    // 不放弃被动
    // 有概率被动触发防御增加效果
    public class SkillPassiveNoTurningBack : BaseSkill
    {
        public override void OnActivate()
        {
            base.OnActivate();
            m_Owner.OnHurtDamageEvent += OnHurtDamageHandler;
            m_Owner.Skill.OnEnterSkillPhaseEvent += OnEnterSkillPhaseEvent;
        }

        public override void OnDeactivate()
        {
            base.OnDeactivate();
            m_Owner.OnHurtDamageEvent -= OnHurtDamageHandler;
            m_Owner.Skill.OnEnterSkillPhaseEvent -= OnEnterSkillPhaseEvent;
        }

        void OnHurtDamageHandler(int nDamage, EHurtBy hurtBy, Actor attacker, HurtEventMsg msg)
        {
            if (IgnoreImpactByDamageBehaviour(msg))
                return;

            if (!hurtBy.IsNormalAttack())
                return;

            // 有概率触发
            if (RandomMaker.FrameRandomer.FastRand(0, 100) < Config.ValueIntArray[0])
            {
                TriggerImpact();
            }
        }

        protected void OnEnterSkillPhaseEvent(BaseSkill skill)
        {
            // Fires for every skill the owner enters a phase of, with no chance roll.
            TriggerImpact();
        }

        void TriggerImpact()
        {
            var stackData = HUSingleton<BuffManager>.Instance.AddBuffBySkill(m_Owner, m_Owner, this, Config.BuffArray[0]);
            if (stackData != null)
            {
                // The config percent is negated, so 25 becomes -0.25.
                stackData.SetExtraParam(EStackFloatParam.fDamageModifyRatio, -Config.ValueIntArray[1] * 0.01f);
                stackData.SetExtraParam(EStackIntParam.nLifeTime, Config.ValueIntArray[2]);
            }
            // The dispel runs even when the buff could not be added.
            m_Owner.Buff.StrongDispelBuffByStatus(EBuffStatus.Debuff);
        }
    }
}
