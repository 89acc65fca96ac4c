/*
 * A passive lifesteal. On the owner's normal or critical attacks, it heals the owner by a percent
 * of the damage dealt, and multiplies the heal when the owner's HP is below a threshold percent.
 */
using MMLib;

namespace BELVOLOR
{
    public class SkillParasiticSpores : BaseSkill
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

            if (hurtBy == EHurtBy.NormalAttack || hurtBy == EHurtBy.AttackCrit)
            {
                // 吸血
                var healValue = MathUtility.RoundToInt(nDamage * Config.ValueIntArray[0] * 0.01f);

                if (healValue > 0)
                {
                    // 额外奖励
                    if (m_Owner.Attr.HP * 100 < m_Owner.Attr.MaxHP * Config.ValueIntArray[1])
                    {
                        healValue *= Config.ValueIntArray[2];
                    }

                    HUSingleton<DamageManager>.Instance.DoHurt(m_Owner, m_Owner, healValue, EHurtType.AddHPConst, EHurtBy.Buff);
                    HUSingleton<EffectManager>.Instance.StartEffect(m_Owner, m_Owner, Config.HitEffectID);
                }
            }
        }
    }
}
