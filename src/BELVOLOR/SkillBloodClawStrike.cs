/*
 * A two-hit skill whose hits can heal the owner by chance. OnSpellFxStart starts two effects and
 * keeps them in fields. OnSpellStart schedules DoDamage twice through the frame timer with the
 * current Target. Each hit carries the "SkillBloodClawStrike" flag, which lets
 * OnAttackTargetEvent, subscribed while the skill is active, recognise it and roll a heal. OnBreak
 * and Cleanup both cancel pending hits and release the effects through RemoveChargeFx.
 */
using UnityEngine;
using MMLib;

namespace BELVOLOR
{
    /// <summary>
    /// 技能：血性爪击
    /// </summary>
    public class SkillBloodClawStrike : BaseSkill
    {
        /// <summary>
        /// The first effect, started on the owner. It is stopped directly only while it still
        /// belongs to the owner.
        /// </summary>
        protected BaseEffect m_ChargeFx;

        /// <summary>
        /// The second effect. It is removed through EffectManager instead of being stopped
        /// directly.
        /// </summary>
        protected BaseEffect m_ChangeFx2;

        public override void OnActivate()
        {
            base.OnActivate();
            // This subscription is paired with the unsubscribe in OnDeactivate, so the handler is
            // attached only while the skill is active.
            m_Owner.OnAttackTargetEvent += OnAttackTargetEvent;
        }

        public override void OnDeactivate()
        {
            base.OnDeactivate();
            m_Owner.OnAttackTargetEvent -= OnAttackTargetEvent;
        }

        public override void OnSpellFxStart()
        {
            base.OnSpellFxStart();
            m_ChargeFx = HUSingleton<EffectManager>.Instance.StartEffect(m_Owner, m_Owner, Config.EffectArray[0]);
            m_ChangeFx2 = HUSingleton<EffectManager>.Instance.StartEffect(m_Owner, m_Owner, Config.EffectArray[1]);
        }

        public override void OnSpellStart()
        {
            base.OnSpellStart();
            // Each hit takes its three timer arguments from a triple of float config values
            // rounded to int. The target is captured now and handed back to DoDamage as userData.
            HUSingleton<FrameTimerManager>.Instance.Invoke(MathUtility.RoundToInt(Config.ValueFloatArray[0]), MathUtility.RoundToInt(Config.ValueFloatArray[1]), MathUtility.RoundToInt(Config.ValueFloatArray[2]), DoDamage, Target);
            HUSingleton<FrameTimerManager>.Instance.Invoke(MathUtility.RoundToInt(Config.ValueFloatArray[3]), MathUtility.RoundToInt(Config.ValueFloatArray[4]), MathUtility.RoundToInt(Config.ValueFloatArray[5]), DoDamage, Target);
        }

        private void OnAttackTargetEvent(int nDamage, EHurtBy hurtBy, Actor target, HurtEventMsg msg)
        {
            // The flag must match the string passed in DoDamage, so other damage the owner deals
            // is ignored.
            if (msg.Flag != "SkillBloodClawStrike") return;
            int nRandom = RandomMaker.FrameRandomer.FastRand(0, 100);
            if (nRandom < Config.ValueIntArray[0])
            {
                // Heals the owner by the full damage dealt, with ValueIntArray[0] as the percent
                // chance.
                HUSingleton<DamageManager>.Instance.DoHurt(m_Owner, m_Owner, nDamage, EHurtType.AddHPConst, EHurtBy.Skill);
                HUSingleton<EffectManager>.Instance.StartEffect(m_Owner, m_Owner, Config.EffectArray[2]);
            }
        }

        private void DoDamage(object userData)
        {
            // The timer hands the target back as an object; a value that is not an Actor becomes
            // null.
            Actor target = userData as Actor;
            HUSingleton<DamageManager>.Instance.DoHurt(m_Owner, target, Config.SkillHurtPercent, Config.HurtType, EHurtBy.Skill, "SkillBloodClawStrike");
            HUSingleton<EffectManager>.Instance.StartEffect(m_Owner, target, Config.HitEffectID);
        }

        public override void OnBreak()
        {
            base.OnBreak();
            // Cancelling by the callback drops both scheduled hits at once.
            HUSingleton<FrameTimerManager>.Instance.CancelInvoke(DoDamage);
            RemoveChargeFx();
        }

        protected override void Cleanup(ECleanupReason reason)
        {
            base.Cleanup(reason);
            HUSingleton<FrameTimerManager>.Instance.CancelInvoke(DoDamage);
            RemoveChargeFx();
        }

        private void RemoveChargeFx()
        {
            if (m_ChargeFx != null)
            {
                // If another actor now owns the effect, only the reference is dropped.
                if (m_ChargeFx.Owner == m_Owner)
                {
                    m_ChargeFx.OnStopEffect();
                }
                m_ChargeFx = null;
            }
            if (m_ChangeFx2 != null)
            {
                HUSingleton<EffectManager>.Instance.RemoveEffect(m_ChangeFx2, m_Owner);
                m_ChangeFx2 = null;
            }
        }
    }
}
