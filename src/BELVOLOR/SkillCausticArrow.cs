/*
 * A passive that listens to the owner's attack events and, by chance, applies a damage-modifier
 * buff to the damaged target. The handler is subscribed on activate and removed on deactivate, so
 * it fires only while the skill is active.
 */
using MMLib;

namespace BELVOLOR
{
    // 腐蚀弩/腐蚀射击
    public class SkillCausticArrow : BaseSkill
    {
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
                return;

            // 由buff伤害产生的不触发
            if (hurtBy == EHurtBy.Buff)
                return;

            // 只有攻击造成伤害的时候才触发
            if (nDamage <= 0)
                return;

            // The roll is compared against a percent chance, so a config value of 30 triggers when
            // the roll is below 30. The ratio in slot 1 is a percent turned into a fraction, so 20
            // becomes 0.2.
            if (RandomMaker.FrameRandomer.FastRand(0, 100) < Config.ValueIntArray[0])
            {
                var stackData = HUSingleton<BuffManager>.Instance.AddBuffBySkill(m_Owner, target, this, Config.BuffArray[0]);
                if (stackData != null)
                {
                    stackData.SetExtraParam(EStackFloatParam.fDamageModifyRatio, Config.ValueIntArray[1] * 0.01f);
                    stackData.SetExtraParam(EStackIntParam.nLifeTime, Config.ValueIntArray[2]);
                }
            }
        }
    }
}
