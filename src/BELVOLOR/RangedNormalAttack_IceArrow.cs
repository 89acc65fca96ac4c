/*
 * Ranged normal attack with a suppress mode switched by ChangeSuppress. Normally it fires like the
 * base attack. While suppressed, each attack sends one projectile, marked with the Suppress flag,
 * at every enemy hero and creep regardless of distance. On hit, flagged projectiles apply a buff
 * and damage from the values stored by SetSuppressDamagePercent and skip the base hit handling.
 * Those fields start at zero until that setter is called.
 */
using TrueSync;
using MMLib;

namespace BELVOLOR
{
    /// <summary>
    /// 克莉丝缇娜的普攻，压制状态下对所有敌人发射子弹，命中时附带buff和伤害.
    /// </summary>
    public class RangedNormalAttack_IceArrow : RangedNormalAttack
    {
        /// <summary>
        /// Read only in CreateProjectile, when deciding how to fire.
        /// </summary>
        protected bool m_bSuppressState = false;

        protected int m_nBuffID;
        protected int m_nAttrModifyValue;
        protected int m_nAttrType;
        protected int m_nBuffLifetime;
        protected int m_SuppressHurtPercent;

        /// <summary>
        /// 缠绕触发时的数值
        /// </summary>
        public void SetSuppressDamagePercent(int buffID, int attrValue, int attrType, int buffLifeTime, int hurtPercent)
        {
            m_nBuffID = buffID;
            m_nAttrModifyValue = attrValue;
            m_nAttrType = attrType;
            m_nBuffLifetime = buffLifeTime;
            m_SuppressHurtPercent = hurtPercent;
        }

        public void ChangeSuppress(bool bSuppress)
        {
            m_bSuppressState = bSuppress;
        }

        public override void CreateProjectile()
        {
            // 缠绕状态下攻击所有目标
            if (m_bSuppressState)
            {
                // FP.MaxValue as the radius removes the range limit. Targets still pass the enemy,
                // type and Ignore_BeAttack_Enemy filters.
                System.Collections.Generic.List<Actor> allTargetHero = HUSingleton<ActorManager>.Instance.FindActorsByRange(
                    m_Owner, m_Owner.Position, FP.MaxValue, EUnitTargetTeam.Enemy, EUnitTargetType.Hero | EUnitTargetType.Creep,
                    false, ESelectFliter.Ignore_BeAttack_Enemy);
                foreach (Actor actor in allTargetHero)
                {
                    BaseProjectile projectile = HUSingleton<ProjectileManager>.Instance.CreateProjectile(m_Owner, actor, ProjectileID, this);
                    // A projectile that fails to create is skipped, so fewer arrows than targets
                    // can fly.
                    if (projectile != null)
                    {
                        projectile.EnableFlag(EProjectileFlag.Suppress);
                    }
                }
            }
            else
            {
                base.CreateProjectile();
            }
        }

        protected override void HandleProjectileHitUnit(BaseProjectile projectile, Actor target)
        {
            // The projectile's flag, not m_bSuppressState, picks the branch. Arrows fired while
            // suppressed keep that behaviour even if the state changes before they land.
            if (projectile.HasFlag(EProjectileFlag.Suppress))
            {
                BuffStackData bs = HUSingleton<BuffManager>.Instance.AddBuffBySkill(m_Owner, target, this, m_nBuffID);
                if (bs != null)
                {
                    // The ratio is zeroed so only the stored flat value changes the attribute.
                    bs.SetExtraParam(EStackFloatParam.fAttrModifyRatio, 0f);
                    bs.SetExtraParam(EStackIntParam.nAttrModifyValue, m_nAttrModifyValue);
                    bs.SetExtraParam(EStackIntParam.nAttrTypeValue, m_nAttrType);
                    bs.SetExtraParam(EStackIntParam.nLifeTime, m_nBuffLifetime);
                }

                HUSingleton<DamageManager>.Instance.DoHurt(m_Owner, target, m_SuppressHurtPercent, Config.HurtType, EHurtBy.Skill);
                HUSingleton<EffectManager>.Instance.StartEffect(m_Owner, target, Config.HitEffectID);
                // Returning here keeps the base hit handling from also running for suppress
                // arrows.
                return;
            }
            base.HandleProjectileHitUnit(projectile, target);
        }
    }
}
