/*
 * A pounce variant that knocks the struck target back and then sets off a delayed explosion where
 * the knockback ended. The base pounce uses the timing set in InitParams and calls OnBlinkFinish,
 * OnAttackPre and OnHit. OnHit starts a drag whose finish callback stores the target's position in
 * a pooled CacheEntity and schedules DoBombWhenDragFinish. That method damages the actors the area
 * query returns and recycles the entry. Cleanup cancels both pending timer callbacks.
 */
using UnityEngine;
using System.Collections.Generic;
using TrueSync;
using MMLib;

namespace BELVOLOR
{
    /// <summary>
    /// 技能：猫猫拳 - 猫猫突进
    /// </summary>
    public class SkillBurstBlinking : SkillTemplatePounce
    {
        /// <summary>
        /// A pool of position holders, one for each pending explosion. Entries go back to the pool
        /// after detonation.
        /// </summary>
        protected HUClassObjectPool<CacheEntity> m_BombEntityPools = new HUClassObjectPool<CacheEntity>(2);

        protected override void InitParams()
        {
            // Config times are stored as floats and rounded to whole timer units.
            m_nTimeBlinkPre = MathUtility.RoundToInt(Config.ValueFloatArray[0]);
            m_nTimeBlinkPost = MathUtility.RoundToInt(Config.ValueFloatArray[1]);
            m_nTimeAttackPoint = MathUtility.RoundToInt(Config.ValueFloatArray[2]);
        }

        protected override void OnBlinkFinish()
        {
            m_Owner.PlayAnimation(Config.AnimType, Config.ValueFloatArray[3]);
        }

        protected override void OnAttackPre(Actor target)
        {
            base.OnAttackPre(target);
            //播放预备攻击特效
            HUSingleton<FrameTimerManager>.Instance.Invoke(MathUtility.RoundToInt(Config.ValueFloatArray[4]), PlayAttackFx, target);
        }

        protected void PlayAttackFx(object userData)
        {
            Actor target = userData as Actor;
            // The timer hands the target back as an object; anything that is not an Actor stops
            // here.
            if (target == null) return;
            HUSingleton<EffectManager>.Instance.StartEffect(m_Owner, target, Config.EffectArray[1]);
        }

        protected override void OnHit()
        {
            //本体推飞
            TSVector3 dir = (m_TargetCache.Position - m_Owner.Position).normalized;
            // The push distance ValueFloatArray[5] is added along the direction from the owner to
            // the target. The end point is then resolved through GetStraightPath from the target's
            // current position.
            TSVector3 desPosition = m_TargetCache.Position + dir * (FP)Config.ValueFloatArray[5];
            desPosition = GridNavUtility.GetStraightPath(m_TargetCache.Position, desPosition);
            // ValueFloatArray[6] is passed as the drag's second argument, and OnFinishDragHandler
            // runs when the drag ends.
            m_TargetCache.Drag.StartDrag(desPosition, (FP)Config.ValueFloatArray[6], 0, 0, EDragType.Knockback, OnFinishDragHandler);
        }

        private void OnFinishDragHandler(Actor target)
        {
            HUSingleton<EffectManager>.Instance.StartEffect(m_Owner, target, Config.EffectArray[2]);

            //设置猫爆炸起始点
            CacheEntity cacheEntity = m_BombEntityPools.Spawn();
            {
                // The position is copied now, so the explosion happens where the target landed
                // even if the target moves during the delay of ValueIntArray[0].
                cacheEntity.Position = target.Position;
            }
            //延迟爆炸
            HUSingleton<FrameTimerManager>.Instance.Invoke(Config.ValueIntArray[0], DoBombWhenDragFinish, cacheEntity);
        }

        private void DoBombWhenDragFinish(object userData)
        {
            CacheEntity cacheEntity = userData as CacheEntity;
            if (cacheEntity == null) return;
            // ValueIntArray[1] selects the area shape. A missing template returns early and deals
            // no damage.
            GeometryAreaInfoTemplate infoTemplate = HUSingleton<GeometryAreaDataProvider>.Instance.GetInfoTemplate(Config.ValueIntArray[1]);//获取技能范围数据
            if (infoTemplate == null)
                return;
            List<Actor> resultList = HUSingleton<ActorManager>.Instance.FindActorsByArea(m_Owner, cacheEntity.Position, infoTemplate);
            for (int i = 0; i < resultList.Count; i++)
            {
                Actor target = resultList[i];
                // Each actor the query returns takes skill damage and a hit effect.
                HUSingleton<DamageManager>.Instance.DoHurt(m_Owner, target, Config.SkillHurtPercent, Config.HurtType);
                HUSingleton<EffectManager>.Instance.StartEffect(m_Owner, target, Config.HitEffectID);
            }
            // Returning the entry lets the next explosion reuse it.
            m_BombEntityPools.Recycle(cacheEntity);
        }

        protected override void Cleanup(ECleanupReason reason)
        {
            base.Cleanup(reason);
            // Cancelling both callbacks stops pending attack effects and explosions once the skill
            // is cleaned up.
            HUSingleton<FrameTimerManager>.Instance.CancelInvoke(PlayAttackFx);
            HUSingleton<FrameTimerManager>.Instance.CancelInvoke(DoBombWhenDragFinish);
        }

        /// <summary>
        /// Holds the fixed explosion position between the end of the drag and the delayed
        /// detonation.
        /// </summary>
        public class CacheEntity
        {
            public TSVector3 Position;
        }
    }
}
