/*
 * Fireball skill that leaves a lingering burn area. Spell start shows a fireball effect and
 * schedules OnFireballHit after a frame delay. On hit, it adds a buff with a configured lifetime,
 * deals pure damage equal to a percent of the target's current HP, and places a magma area at the
 * target's position using a pooled entry. A repeating timer then calls DoMagmaDamage on each actor
 * found in that area. When the timer ends, FinishMagma stops the area effect and returns the entry
 * to the pool. Cleanup cancels pending timers unless the reason is BeBreak.
 */
using UnityEngine;
using MMLib;
using TrueSync;

namespace BELVOLOR
{
    /// <summary>
    /// 魔灵之焰（力魔）
    /// 流程：1.施放->发射火球(aoe projectile)->命中地方->附加uuf3-熔岩狱(sfx)（每秒扣除X%HP，持续Y秒，取多个效果的最长持续时间）->每秒对范围敌方单位造成Y%自身攻击的魔法伤害
    /// 备注：目标是技能施放时的敌方第一个单位位置（不一定是行动回合生效目标）
    /// </summary>
    public class SkillChaoticFireball : BaseSkill
    {
        protected BaseEffect m_FireballFx;

        public override void OnSpellStart()
        {
            base.OnSpellStart();
            // The effect is started at the target's position and rotated along the owner-to-target
            // direction.
            var fDis = Target.Position - m_Owner.Position;
            TSQuaternion rotation = TSQuaternion.LookRotation(fDis);
            m_FireballFx = HUSingleton<EffectManager>.Instance.StartEffect(m_Owner, Target.Position, rotation, Config.EffectArray[0]);
            // The Target actor is captured now as timer data, so the hit lands on that actor
            // rather than on whatever is targeted when the timer fires.
            HUSingleton<FrameTimerManager>.Instance.Invoke(MathUtility.RoundToInt(Config.ValueFloatArray[0]), OnFireballHit, Target);
        }

        /// <summary>
        /// 火球命中
        /// </summary>
        void OnFireballHit(object userData)
        {
            Actor target = userData as Actor;
            if (target == null)
            {
                return;
            }

            BuffStackData stackData = HUSingleton<BuffManager>.Instance.AddBuffBySkill(m_Owner, target, this, Config.BuffArray[0]);
            if (stackData != null)
            {
                stackData.SetExtraParam(EStackIntParam.nLifeTime, Config.ValueIntArray[0]);
            }

            // Damage scales with the target's current HP, e.g. 2000 HP at 15 percent gives 300. It
            // is passed with PureDamage as the damage behaviour.
            int nHurt = MathUtility.RoundToInt(target.Attr.HP * Config.ValueIntArray[1] * 0.01f);
            HUSingleton<DamageManager>.Instance.DoHurt(m_Owner, target, nHurt, Config.HurtType, EHurtBy.Skill, EDamageBehaviour.PureDamage);
            HUSingleton<EffectManager>.Instance.StartEffect(m_Owner, target, Config.HitEffectID);

            MagmaEntity entity = m_Pool.Spawn();
            // Pooled entries are reused, so Reset clears the values left from a previous magma
            // area before this one is filled in.
            entity.Reset();
            entity.Position = target.Position;
            entity.Fx = HUSingleton<EffectManager>.Instance.StartEffect(m_Owner, entity.Position, Config.EffectArray[1]);
            // A null template from ValueIntArray[2] leaves the area effect running but makes
            // DoMagmaDamage skip every tick.
            entity.AreaInfo = HUSingleton<GeometryAreaDataProvider>.Instance.GetInfoTemplate(Config.ValueIntArray[2]);
            // Three config floats are rounded and passed as the InvokeTime timing values.
            // FinishMagma is the end callback that stops the effect and releases the entry.
            HUSingleton<FrameTimerManager>.Instance.InvokeTime(MathUtility.RoundToInt(Config.ValueFloatArray[1]), MathUtility.RoundToInt(Config.ValueFloatArray[2]), MathUtility.RoundToInt(Config.ValueFloatArray[3]), DoMagmaDamage, entity, FinishMagma);
        }

        void DoMagmaDamage(object userData)
        {
            MagmaEntity entity = userData as MagmaEntity;
            if (entity == null)
            {
                return;
            }
            if (entity.AreaInfo == null)
            {
                return;
            }
            var units = HUSingleton<ActorManager>.Instance.FindActorsByArea(m_Owner, entity.Position, entity.AreaInfo);
            foreach (var target in units)
            {
                HUSingleton<DamageManager>.Instance.DoHurt(m_Owner, target, Config.SkillHurtPercent, Config.HurtType);
                HUSingleton<EffectManager>.Instance.StartEffect(m_Owner, target, Config.HitEffectID);
            }
        }

        void FinishMagma(object userData)
        {
            MagmaEntity entity = userData as MagmaEntity;
            if (entity == null)
            {
                return;
            }
            if (entity.Fx != null)
            {
                entity.Fx.OnStopEffect();
                entity.Fx = null;
            }
            m_Pool.Recycle(entity);
        }

        protected override void Cleanup(ECleanupReason reason)
        {
            base.Cleanup(reason);

            // A BeBreak cleanup leaves the pending hit and magma timers running.
            if (reason != ECleanupReason.BeBreak)
            {
                HUSingleton<FrameTimerManager>.Instance.CancelInvoke(OnFireballHit);
                HUSingleton<FrameTimerManager>.Instance.CancelInvoke(DoMagmaDamage);
            }
            // The fireball effect is stopped only for Settlement or the default reason.
            if (reason == ECleanupReason.Settlement || reason == default(ECleanupReason))
            {
                if (m_FireballFx != null)
                {
                    m_FireballFx.OnStopEffect();
                    m_FireballFx = null;
                }
            }
        }

        #region 缓存数据
        protected HUClassObjectPool<MagmaEntity> m_Pool = new HUClassObjectPool<MagmaEntity>(2);
        public class MagmaEntity : ICacheItem
        {
            public BaseEffect Fx;
            public TSVector3 Position;
            public GeometryAreaInfoTemplate AreaInfo;
            public bool IsPooled { get; set; }

            public void Reset()
            {
                Fx = null;
                // Position resets to TSVector3.one, but OnFireballHit always overwrites it with
                // the target position before use.
                Position = TSVector3.one;
                AreaInfo = null;
            }
        }
        #endregion
    }
}
