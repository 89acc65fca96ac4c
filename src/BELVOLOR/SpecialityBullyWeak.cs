/*
 * On each normal or critical attack by the owner, compares HP fractions. When the owner is
 * healthier, it puts a buff on the target with a damage-modify ratio of config value 0 percent for
 * config value 1.
 */
namespace BELVOLOR
{
    /// <summary>
    /// 自身物理或魔法攻击敌方生命值比例少于自身时，将削减x%对方伤害，持续y秒
    /// </summary>
    public class SpecialityBullyWeak : BaseSkill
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
            {
                return;
            }
            
            // 只有真正的物理攻击和魔法攻击才会起作用
            if (hurtBy == EHurtBy.Attack || hurtBy == EHurtBy.AttackCrit)
            {
                // Compares health as a fraction of MaxHP; an equal fraction applies nothing.
                if ((float)m_Owner.Attr.HP / m_Owner.Attr.MaxHP > (float)target.Attr.HP / target.Attr.MaxHP)
                {
                    // Example: an owner at 600 of 1000 (0.6) against a target at 300 of 1000 (0.3)
                    // applies the buff. The casts to float keep each division from truncating to
                    // an integer.
                    BuffStackData buffData = MMLib.HUSingleton<BuffManager>.Instance.AddBuffBySkill(
                        m_Owner, target, this, Config.BuffArray[0]);
                    if (buffData != null)
                    {
                        buffData.SetExtraParam(EStackFloatParam.fDamageModifyRatio, Config.ValueIntArray[0] * 0.01f);
                        buffData.SetExtraParam(EStackIntParam.nLifeTime, Config.ValueIntArray[1]);
                    }
                }
            }
        }
    }
}
