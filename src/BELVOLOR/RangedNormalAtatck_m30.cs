/*
 * Normal ranged attack that delays its damage. At spell start it picks targets, plays a launch
 * effect on each, and schedules one frame timer per target carrying a pooled entry with the target
 * and hit kind. When each timer fires, DoDamage deals the configured percent damage and plays the
 * hit effect. Cleanup cancels any timers still pending.
 */
namespace BELVOLOR
{
    using MMLib;
    using UnityEngine;
    public class RangedNormalAtatck_m30 : NormalAttack
    {
        private HUClassObjectPool<CacheEntity> m_Pool = new HUClassObjectPool<CacheEntity>(5);
        public override void OnActivate()
        {
            base.OnActivate();
        }

        public override void OnDeactivate()
        {
            base.OnDeactivate();
        }

        public override void OnSpellStart()
        {
            base.OnSpellStart();

            // A critical animation state makes every scheduled hit count as AttackCrit; otherwise
            // the hits are Normal.
            var hurtBy = m_State == EAnimType.Critical ? EHurtBy.AttackCrit : EHurtBy.Normal;
            var uPassive = m_Owner.Skill.GetEquipSkill<SkillTaikooPower>();
            var targets = new System.Collections.Generic.List<Actor>(5);
            // With SkillTaikooPower equipped, the targets are all enemies found at unlimited range
            // from the owner's position. Without it, only the current Target is hit.
            if(uPassive != null)
            {
                targets = HUSingleton<ActorManager>.Instance.FindActorsByRange(m_Owner, m_Owner.Position, TrueSync.FP.MaxValue, EUnitTargetTeam.Enemy, EUnitTargetType.All, false, ESelectFliter.Ignore_BeAttack_Enemy);
            }
            else
            {
                targets.Add(Target);
            }
            foreach (var target in targets)
            {
                HUSingleton<EffectManager>.Instance.StartEffect(m_Owner, target, Config.EffectArray[0]); // 施法时火箭弹刷新
                CacheEntity entity = m_Pool.Spawn();
                entity.Target = target;
                entity.HurtBy = hurtBy;
                // Config.ValueFloatArray[0] is rounded to whole frames for the delay, e.g. 12.4
                // becomes 12. The entry travels as timer data and is read back in DoDamage.
                HUSingleton<FrameTimerManager>.Instance.Invoke(MathUtility.RoundToInt(Config.ValueFloatArray[0]), DoDamage, entity);
            }
        }

        void DoDamage(object userData)
        {
            CacheEntity entity = userData as CacheEntity;
            if (entity == null)
            {
                return;
            }
            HUSingleton<DamageManager>.Instance.DoHurt(m_Owner, entity.Target, Config.SkillHurtPercent, Config.HurtType, entity.HurtBy);
            HUSingleton<EffectManager>.Instance.StartEffect(m_Owner, entity.Target, Config.HitEffectID);
        }

        protected override void Cleanup(ECleanupReason reason)
        {
            base.Cleanup(reason);
            HUSingleton<FrameTimerManager>.Instance.CancelInvoke(DoDamage);
        }
        #region 缓存数据
        private class CacheEntity
        {
            public Actor Target;
            public EHurtBy HurtBy;
        }
        #endregion 
    }
}
