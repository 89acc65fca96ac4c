/*
 * Fires one projectile from a point ahead of the owner and stamps it with the skill target's
 * instance ID. When it hits that target, it deals pure damage based on current HP and adds a
 * no-recovery debuff and an attack-speed debuff. Any other unit it hits is launched away from the
 * projectile and takes a separate current-HP share. The owner is held standing while casting.
 */
using MMLib;
using TrueSync;

namespace BELVOLOR
{
    /// <summary>
    /// 鬼火狂斩
    /// </summary>
    public class SkillGhostFireFierceSlash : BaseSkill
    {
        /// <summary>
        /// Returning true makes the owner stand still for the whole spell.
        /// </summary>
        protected override bool ForceStandWhenSpellInternal()
        {
            return true;
        }

        public override void OnSpellFxStart()
        {
            base.OnSpellFxStart();

            EffectManager.Instance.StartEffect(m_Owner, m_Owner, Config.EffectArray[0]);
        }

        public override void OnSpellStart()
        {
            base.OnSpellStart();

            // 生成弹道
            TSVector3 position = m_Owner.Position + m_Owner.Forward * (FP)Config.ValueFloatArray[0];
            // The spawn point is the owner's position plus ValueFloatArray[0] units along its
            // facing.
            BaseProjectile projectile = ProjectileManager.Instance.CreateProjectile(m_Owner, position, Config.ProjectileArray[0], this);
            if (projectile != null)
            {
                // The target's instance ID is stored on the projectile so the hit handler can tell
                // the primary target from anything else it passes through.
                projectile.SetDynamicParam(EProjectileDynamicValue.nValueInt1, Target.nInstanceID);
            }
        }

        public override void OnProjectileHitUnit(BaseProjectile projectile, Actor target)
        {
            base.OnProjectileHitUnit(projectile, target);

            if (target == null || projectile == null)
            {
                return;
            }
            // Only the unit whose ID was stamped at launch takes the primary branch.
            if (target.nInstanceID == projectile.GetDynamicParam(EProjectileDynamicValue.nValueInt1))
            {
                // 中心伤害
                int nDamage = MathUtility.CeilToInt(target.Attr.HP * Config.ValueIntArray[0] * 0.01f);
                // CeilToInt of current HP times the percent. For example, HP 1000 at 15 gives 150,
                // and HP 7 at 15 gives 1.05, which rounds up to 2.
                DamageManager.Instance.DoHurt(m_Owner, target, nDamage, Config.HurtType, EHurtBy.Skill, EDamageBehaviour.PureDamage);

                // 无法回复
                BuffStackData buffStackData = BuffManager.Instance.AddBuffBySkill(m_Owner, target, this, Config.BuffArray[0]);
                if (buffStackData != null)
                {
                    buffStackData.SetExtraParam(EStackIntParam.nLifeTime, Config.ValueIntArray[1]);
                }

                // 攻速降低
                buffStackData = BuffManager.Instance.AddBuffBySkill(m_Owner, target, this, Config.BuffArray[1]);
                if (buffStackData != null)
                {
                    buffStackData.SetExtraParam(EStackIntParam.nAttrModifyValue, 0);
                    // A flat value of zero with a negative ratio. For example, ValueIntArray[2] 25
                    // gives -0.25.
                    buffStackData.SetExtraParam(EStackFloatParam.fAttrModifyRatio, -Config.ValueIntArray[2] * 0.01f);
                    buffStackData.SetExtraParam(EStackIntParam.nLifeTime, Config.ValueIntArray[3]);
                }
            }
            else
            {
                // 击飞参数
                float fDistance = Config.ValueFloatArray[1];
                float fHeight = Config.ValueFloatArray[2];
                float fSpeed = Config.ValueFloatArray[3];

                // 击退
                TSVector3 center = (projectile.Position + target.Position) * FP.Half;
                // The midpoint is halfway between projectile and target, so this direction is the
                // same as projectile-to-target.
                TSVector3 dir = (target.Position - center).normalized;
                TSVector3 desPos = target.Position + dir * (FP)fDistance;
                // The raw destination is passed through GetStraightPath from the target's current
                // position before the drag uses it.
                desPos = GridNavUtility.GetStraightPath(target.Position, desPos);

                // 击飞
                target.Drag.StartDrag(desPos, (FP)fSpeed, (FP)fDistance, (FP)fHeight, EDragType.HitFly, null, null, EDragLevel.None);

                // 中心伤害
                int nDamage = MathUtility.CeilToInt(target.Attr.HP * Config.ValueIntArray[4] * 0.01f);
                // Side hits use their own percent, ValueIntArray[4], also applied to current HP
                // and rounded up.
                DamageManager.Instance.DoHurt(m_Owner, target, nDamage, Config.HurtType, EHurtBy.Skill, EDamageBehaviour.PureDamage);
            }

            // The hit effect plays in both branches.
            EffectManager.Instance.StartEffect(m_Owner, target, Config.HitEffectID);
        }
    }
}
