/*
 * Hits the current target twice. OnSpellStart deals the first hit, applies buff BuffArray[0], and
 * schedules the second hit ValueIntArray[0] frames later with the target as user data.
 * HandleIgnoreBuffEvent sets m_bHammerFrozenBeImmnue when that buff from this owner is rejected
 * for immunity, and the second hit then adds an extra pure-damage strike. The flag is cleared on
 * the first hit, after the bonus strike, and in Cleanup; the effects are removed at phase finish
 * and in Cleanup.
 */
using TrueSync;

namespace BELVOLOR
{
    /// <summary>
    /// 破冰者：“双重锤击"
    /// </summary>
    public class SkillIcebreakerDoubleHammer : BaseSkill
    {
        /// <summary>
        /// Set only by an immunity rejection of BuffArray[0] cast by this owner, and read once by
        /// the second hit.
        /// </summary>
        protected bool m_bHammerFrozenBeImmnue;
        protected BaseEffect m_ActionTrackFx;
        protected BaseEffect m_HitFx;

        public override void OnActivate()
        {
            base.OnActivate();
            BuffManager.Instance.OnIgnoreBuffEvent += HandleIgnoreBuffEvent;
        }

        public override void OnDeactivate()
        {
            base.OnDeactivate();
            BuffManager.Instance.OnIgnoreBuffEvent -= HandleIgnoreBuffEvent;
        }

        public override void OnSpellFxStart()
        {
            base.OnSpellFxStart();

            RemoveFx();

            m_ActionTrackFx = EffectManager.Instance.StartEffect(m_Owner, m_Owner, m_Config.EffectArray[0], false);
            m_HitFx = EffectManager.Instance.StartEffect(m_Owner, m_Owner, m_Config.EffectArray[1], false);
        }

        public override void OnPhaseFinish()
        {
            base.OnPhaseFinish();

            RemoveFx();
        }

        public override void OnSpellStart()
        {
            base.OnSpellStart();

            // Captures the target now so the delayed second hit lands on it even if Target changes
            // in between.
            var target = Target;

            TriggerHammerAttackFirst(target);
            FrameTimerManager.Instance.Invoke(m_Config.ValueIntArray[0], TriggerHammerAttackSecond, target);
        }

        private void TriggerHammerAttackFirst(Actor target)
        {
            // 第一次作用：减防并且使时停标记有效
            DamageManager.Instance.DoHurt(m_Owner, target, m_Config.ValueIntArray[1], m_Config.HurtType, EHurtBy.Skill);
            // Cleared before the buff is added, so only a rejection of this cast's buff can set it
            // for the coming second hit.
            m_bHammerFrozenBeImmnue = false;
            var stackData = BuffManager.Instance.AddBuffBySkill(m_Owner, target, this, m_Config.BuffArray[0]);
            if (stackData != null)
            {
                stackData.SetExtraParam(EStackIntParam.nLifeTime, m_Config.ValueIntArray[2]);
            }
        }

        private void TriggerHammerAttackSecond(object userData)
        {
            Actor target = userData as Actor;
            if (target == null)
            {
                return;
            }

            // 第二次作用：根据第一次情况来决定伤害倍率
            int fProperty = m_Config.ValueIntArray[3];
            // The ValueIntArray[3] hit always lands. The ValueIntArray[4] pure hit is added only
            // when the buff was refused, and it clears the flag.
            DamageManager.Instance.DoHurt(m_Owner, target, fProperty, m_Config.HurtType, EHurtBy.Skill);

            if (m_bHammerFrozenBeImmnue)
            {
                fProperty = m_Config.ValueIntArray[4];
                DamageManager.Instance.DoHurt(m_Owner, target, fProperty, m_Config.HurtType, EHurtBy.Skill, EDamageBehaviour.PureDamage);
                m_bHammerFrozenBeImmnue = false;
            }
        }

        private void HandleIgnoreBuffEvent(EIgnoreBuffReason ignoreReason, Actor caster, Actor target, BaseBuff buff)
        {
            // Only immunity rejections count, and only those where this owner is the caster and
            // the buff ID matches BuffArray[0].
            if (ignoreReason != EIgnoreBuffReason.Immune)
            {
                return;
            }

            if (caster != m_Owner)
            {
                return;
            }

            if (buff.Config.ID != m_Config.BuffArray[0])
            {
                return;
            }
            m_bHammerFrozenBeImmnue = true;
        }

        protected override void Cleanup(ECleanupReason reason)
        {
            base.Cleanup(reason);

            m_bHammerFrozenBeImmnue = false;
            RemoveFx();
            // Cancels every pending second hit, so none lands after cleanup.
            FrameTimerManager.Instance.CancelInvoke(TriggerHammerAttackSecond);
        }

        private void RemoveFx()
        {
            if (m_ActionTrackFx != null)
            {
                EffectManager.Instance.RemoveEffect(m_ActionTrackFx, m_Owner);
                m_ActionTrackFx = null;
            }

            if (m_HitFx != null)
            {
                EffectManager.Instance.RemoveEffect(m_HitFx, m_Owner);
                m_HitFx = null;
            }
        }
    }
}
