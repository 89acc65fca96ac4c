/*
 * Falling ice skill. For each target, it computes a launch point above the target and offset
 * toward the caster, creates a projectile from there to the target, and attaches a pooled entry
 * holding the target, landing point and rotation. When the projectile finishes, OnProjectileFinish
 * reads that entry back. It then damages the target, adds a buff with a configured lifetime, plays
 * two impact effects at the stored point and recycles the entry.
 */
using MMLib;
using UnityEngine;
using TrueSync;
namespace BELVOLOR
{
    /// <summary>
    /// 冰晶落岩（幻智）
    /// 流程：1.施放->施放子弹（ignoreCollision，碰撞物排除取值0，不确定对应对象的情况下，禁止传入空对应对象的PROJECTILE，“碰撞飞弹”）->命中目标->挂载后背服冷（无刷新过程）伤害并生成物件(effect)
    /// 技能实现：策划侧缩小Ｙ轴预制体中心点86%，镜头X轴偏外9°平移且Z轴偏移科萨奇角度为0时的*cos(30°)
    /// </summary>
    public class SkillFrostShock : BaseSkill
    {
        public override void OnSpellStart()
        {
            base.OnSpellStart();
            foreach (var target in Targets)
            {
                // COSΘ=（向量ａ点乘向量ｂ）/（向量ａ的模*向量ｂ的模）
                FP rate = Config.ValueFloatArray[0] * TSMath.Deg2Rad;
                FP fRadius = Config.ValueFloatArray[1];
                FP temp = TSMath.Cos(rate) * fRadius;
                TSVector3 startPoint = (m_Owner.Position - target.Position).normalized * temp;
                // The launch point lies fRadius above the target and temp toward the owner, so the
                // projectile comes down at a slant onto the target.
                TSVector3 intervalPoint = target.Position + (TSVector3.up * fRadius + startPoint);         // 提升位置固定9°
                TSVector3 targetPoint = target.Position;
                // The rotation faces from the launch point to the target and is stored so the
                // second impact effect reuses it.
                TSQuaternion rotation = TSQuaternion.LookRotation(targetPoint - intervalPoint);
                var projectile = HUSingleton<ProjectileManager>.Instance.CreateProjectile(m_Owner, intervalPoint, targetPoint, rotation, Config.ProjectileArray[0], this);
                if (projectile != null)
                {
                    projectile.SetExtraParam(EProjectileIntParam.nIgnoreCollision, 1);

                    CacheEntity entity = m_Pool.Spawn();
                    entity.Target = target;
                    entity.Position = targetPoint;
                    entity.Rotation = rotation;
                    projectile.SetUserData(entity);
                }
            }
        }

        public override bool OnProjectileFinish(BaseProjectile projectile)
        {
            CacheEntity entityData = projectile.GetUserData() as CacheEntity;
            if (entityData == null)
            {
                // A projectile without an entry is still reported finished by returning true.
                return true;
            }
            Actor target = entityData.Target;
            // The stored target is hit wherever it is now, while both effects play at the landing
            // point captured at launch.
            HUSingleton<DamageManager>.Instance.DoHurt(m_Owner, target, Config.SkillHurtPercent, Config.HurtType);
            HUSingleton<EffectManager>.Instance.StartEffect(m_Owner, target, Config.HitEffectID);
            BuffStackData stackData = HUSingleton<BuffManager>.Instance.AddBuffBySkill(m_Owner, target, this, Config.BuffArray[0]);
            if (stackData != null)
            {
                stackData.SetExtraParam(EStackIntParam.nExtraValue1, Config.ValueIntArray[0]);
                stackData.SetExtraParam(EStackIntParam.nExtraValue2, 0);
                stackData.SetExtraParam(EStackIntParam.nIgnoreModifyLifeTime, 1);
                stackData.SetExtraParam(EStackIntParam.nLifeTime, Config.ValueIntArray[1]);
            }

            // 落石效果
            HUSingleton<EffectManager>.Instance.StartEffect(m_Owner, entityData.Position, Config.EffectArray[0]);
            HUSingleton<EffectManager>.Instance.StartEffect(m_Owner, entityData.Position, entityData.Rotation, Config.EffectArray[1]);

            // Recycling happens only here, after all of the entry's values have been read.
            m_Pool.Recycle(entityData);
            return true;
        }

        #region 缓存数据
        protected HUClassObjectPool<CacheEntity> m_Pool = new HUClassObjectPool<CacheEntity>(2);
        protected class CacheEntity
        {
            public Actor Target;
            public TrueSync.TSVector3 Position;
            public TrueSync.TSQuaternion Rotation;
        }
        #endregion
    }
}
