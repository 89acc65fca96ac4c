/*
 * Channelled skill that, once the channel completes, fires a spear from a point ahead of the
 * caster. The projectile carries the intended target's instance ID, and on each hit that ID picks
 * the branch. The intended target takes skill damage and the crystallize buff. Any other unit is
 * knocked away from the spear and takes damage scaled from the caster's magic attack. Both
 * branches play the hit effect.
 */
using TrueSync;
using MMLib;

namespace BELVOLOR
{
    /// <summary>
    /// 贝尔蒂埃技能（吟唱）
    /// 吟唱结束后从施放点前方射出一支飞矛，击中技能目标时造成伤害并添加水晶化；
    /// 击中其他敌方单位时将其击飞，并造成魔法攻击百分比的伤害。
    /// </summary>
    public class SkillExcalibur : BaseSkill
    {
        /// <summary>
        /// 重载【ForceStandWhenSpellInternal】方法返回强制站立为true 吟唱时强制站立
        /// </summary>
        protected override bool ForceStandWhenSpellInternal()
        {
            return true;
        }

        public override void OnSpellFxStart()
        {
            base.OnSpellFxStart();
            // - [Config.EffectArray[0]=7530001] 特效
            HUSingleton<EffectManager>.Instance.StartEffect(m_Owner, m_Owner, Config.EffectArray[0]);
        }

        /// <summary>
        /// 吟唱正式开始，添加吟唱的表现
        /// </summary>
        public override void OnSpellStart()
        {
            base.OnSpellStart();
            // - [Config.EffectArray[1]=2120201] 渲染技能
            HUSingleton<EffectManager>.Instance.StartEffect(m_Owner, m_Owner, Config.EffectArray[1]);
            HUSingleton<AudioManager>.Instance.Play(Config.SoundArray[0]);
        }

        public override void OnChannelFinish()
        {
            // 吟唱技能成功结束
            base.OnChannelFinish();

            // The spear starts Config.ValueFloatArray[0] times the owner's Forward vector away
            // from the owner's position.
            TSVector3 spawnPoint = m_Owner.Position + m_Owner.Forward * (FP)Config.ValueFloatArray[0];

            BaseProjectile bp = HUSingleton<ProjectileManager>.Instance.CreateProjectile(m_Owner, spawnPoint, Config.ProjectileArray[0], this);
            if (bp != null)
            {
                // Storing the ID on the projectile lets OnProjectileHitUnit tell the intended
                // target from units met on the way.
                bp.SetDynamicParam(EProjectileDynamicValue.nValueInt1, Target.nInstanceID);
            }

            // The skill target also becomes the owner's priority target.
            m_Owner.Skill.SetPriorityTarget(Target);
        }

        public override void OnProjectileHitUnit(BaseProjectile projectile, Actor target)
        {
            base.OnProjectileHitUnit(projectile, target);

            // This guard comes after the base call, so the base handling runs even for a null
            // target or projectile.
            if (target == null || projectile == null)
            {
                return;
            }

            int extraValue = projectile.GetDynamicParam(EProjectileDynamicValue.nValueInt1);
            if (target.nInstanceID == extraValue)
            {
                // 射中目标，造成魔法伤害并添加减速数值的水晶化BUFF
                HUSingleton<DamageManager>.Instance.DoHurt(m_Owner, target, Config.SkillHurtPercent, Config.HurtType, EHurtBy.Skill);

                //- [Config.BuffArray[0]=4510201] 水晶化
                BuffStackData bs = HUSingleton<BuffManager>.Instance.AddBuffBySkill(m_Owner, target, this, Config.BuffArray[0]);
                if (bs != null)
                {
                    // - [Config.ValueIntArray[0]=2] 水晶化持续时间
                    bs.SetExtraParam(EStackIntParam.nLifeTime, Config.ValueIntArray[0]);
                }
            }
            else
            {
                // - [Config.ValueFloatArray[1]=2] 击飞距离
                float dragDistance = Config.ValueFloatArray[1];

                // - [Config.ValueFloatArray[2]=1] 击飞速度
                float dragSpeed = Config.ValueFloatArray[2];

                // - [Config.ValueFloatArray[3]=0.5] 击飞加速度（匀加速）(写表里的加速度一半就行了)
                float dragAcceleration = Config.ValueFloatArray[3];

                // 计算结果坐标
                TSVector3 center = (projectile.Position + target.Position) * FP.Half;
                // The target minus the midpoint is half of target minus projectile, so dir points
                // from the spear toward the target. Example: spear at (0,0,0) and target at
                // (2,0,0) give centre (1,0,0), dir (1,0,0) and, with distance 2, moveTo (4,0,0).
                TSVector3 dir = (target.Position - center).normalized;
                TSVector3 moveTo = target.Position + dir * (FP)dragDistance;

                // moveTo要在可行走区域之中，寻找最近可行走区域
                moveTo = GridNavUtility.FindNearestWalkableGrid(moveTo);

                // The landing point passed here is the walkable cell found above, which need not
                // equal the raw moveTo.
                target.Drag.StartDrag(moveTo, (FP)dragAcceleration, (FP)dragDistance, (FP)dragSpeed, EDragType.HitFly);

                // - [Config.ValueIntArray[1]=200] 伤害百分比
                int passDamage = MathUtility.RoundToInt(m_Owner.Attr.MagicAttack * Config.ValueIntArray[1] * 0.01f);
                // passDamage above is MagicAttack times ValueIntArray[1] percent, rounded: magic
                // attack 150 at 200 gives 300. The crit roll only switches the EHurtBy tag between
                // AbilityCrit and Ability.
                bool isCritical = HUSingleton<DamageManager>.Instance.IsHitCrit(m_Owner, target);
                // This hit passes the computed amount with EDamageBehaviour.PureDamage, unlike the
                // intended-target hit, which passes Config.SkillHurtPercent.
                HUSingleton<DamageManager>.Instance.DoHurt(m_Owner, target, passDamage, Config.HurtType, isCritical?EHurtBy.AbilityCrit:EHurtBy.Ability, EDamageBehaviour.PureDamage);
            }

            // Runs for both branches, once the null check has passed.
            HUSingleton<EffectManager>.Instance.StartEffect(m_Owner, target, Config.HitEffectID);
        }
    }
}
