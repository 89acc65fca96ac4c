/*
 * Two passive reactions on the owner, attached on activate and detached on deactivate; both deal
 * damage tagged Reflect. When the owner is hurt, there is a ValueIntArray[0] chance to return
 * ValueIntArray[1] percent of the damage to the attacker. When the owner hits a target, it adds
 * damage equal to the lower of a share of the target's MaxHP and a share of the owner's
 * PhysicAttack. Damage of zero or less is ignored by both handlers.
 */
using MMLib;

namespace BELVOLOR
{
    //技能-橡皮体
    public class SkillRubberBody : BaseSkill
	{
        public override void OnActivate()
        {
            base.OnActivate();
            m_Owner.OnHurtDamageEvent += OnHurtDamageHandler;
            m_Owner.OnAttackTargetEvent += OnAttackTargetHandler;
        }

        public override void OnDeactivate()
        {
            base.OnDeactivate();
            m_Owner.OnHurtDamageEvent -= OnHurtDamageHandler;
            m_Owner.OnAttackTargetEvent -= OnAttackTargetHandler;
        }

        private void OnHurtDamageHandler(int nDamage, EHurtBy hurtBy, Actor attacker, HurtEventMsg msg)
        {
            if (IgnoreImpactByDamageBehaviour(msg))
            {
                return;
            }
            if(nDamage <= 0)
            {
                return;
            }
            if(RandomMaker.FrameRandomer.FastRand(0, 100) < this.Config.ValueIntArray[0])
            {
                // For example, 200 damage with ValueIntArray[1] = 30 reflects 60.
                int nReflectValue = MathUtility.RoundToInt(nDamage * this.Config.ValueIntArray[1] * 0.01f);
                MMLib.HUSingleton<DamageManager>.Instance.DoHurt(m_Owner, attacker,nReflectValue, this.Config.HurtType,EHurtBy.Skill, EDamageBehaviour.Reflect);
            }
        }

        protected void OnAttackTargetHandler(int nDamage, EHurtBy hurtBy, Actor target, HurtEventMsg msg)
        {
            // Hits flagged Passive are skipped before the general ignore check.
            if (msg.DamageBehabiour.Contains(EDamageBehaviour.Passive))
            {
                return;
            }
            if (IgnoreImpactByDamageBehaviour(msg))
            {
                return;
            }
            if (nDamage <= 0)
            {
                return;
            }

            int nReflectValueByHP = MathUtility.RoundToInt(this.Config.ValueIntArray[2] * target.Attr.MaxHP * 0.01f);
            int nReflectValueByATK = MathUtility.RoundToInt(this.Config.ValueIntArray[3] * m_Owner.Attr.PhysicAttack * 0.01f);
            // Takes the smaller value. For example, MaxHP 5000 at 4% gives 200 and attack 150 at
            // 100% gives 150, so 150 is dealt.
            if(nReflectValueByHP > nReflectValueByATK)
            {
                nReflectValueByHP = nReflectValueByATK;
            }
            MMLib.HUSingleton<DamageManager>.Instance.DoHurt(m_Owner, target, nReflectValueByHP, this.Config.HurtType, EHurtBy.Skill, EDamageBehaviour.Reflect);
        }
    }
}
