/*
 * Deals area damage in pulses while the skill channels. OnSpellFxStart shows the channel effect.
 * OnSpellStart fires one pulse at once and arms the interval from ValueIntArray[0]. Each
 * OnChanneling call adds the frame delta and fires another pulse when the accumulated time reaches
 * that interval. Finish, break and Cleanup all stop the effect through RecycleFx, which clears the
 * reference so a second call does nothing.
 */
using System.Collections.Generic;
using TrueSync;

namespace BELVOLOR
{
    /// <summary>
    /// 随波逐浪
    /// </summary>
    public class SkillBlueSeaSong : BaseSkill
    {
        protected int m_nIntervalTimer;
        protected int m_nIntervalValue;
        protected BaseEffect m_SpellFx;

        public override void OnSpellFxStart()
        {
            base.OnSpellFxStart();

            // Stops any effect still held before a new one is stored, so the old one is not left
            // running without a reference.
            RecycleFx();

            m_SpellFx = EffectManager.Instance.StartEffect(m_Owner, m_Owner, m_Config.EffectArray[0], false);
        }

        public override void OnSpellStart()
        {
            base.OnSpellStart();

            // 初始化参数
            m_nIntervalTimer = 0;
            m_nIntervalValue = m_Config.ValueIntArray[0];

            // 第一次生效
            TriggerImpact();
        }

        public override void OnChanneling(int nFrameDelta)
        {
            base.OnChanneling(nFrameDelta);

            // 包括第一次
            m_nIntervalTimer += nFrameDelta;
            // Subtracting the interval keeps the leftover time. Example: interval 30, timer 28 and
            // delta 5 give 33, which fires a pulse and leaves 3. At most one pulse fires per call,
            // even when the delta covers two intervals.
            if (m_nIntervalTimer >= m_nIntervalValue)
            {
                m_nIntervalTimer -= m_nIntervalValue;
                TriggerImpact();
            }
        }

        public override void OnChannelFinish()
        {
            base.OnChannelFinish();

            RecycleFx();
        }

        public override void OnChannelBreak()
        {
            base.OnChannelBreak();

            RecycleFx();
        }

        /// <summary>
        /// 释放伤害
        /// </summary>
        private void TriggerImpact()
        {
            // A null or empty result means nobody is hit in this pulse; later pulses still search
            // again.
            List<Actor> listTarget = ActorManager.Instance.FindActorsByArea(m_Owner, m_Config.AreaData);
            if (listTarget == null || listTarget.Count <= 0)
            {
                return;
            }

            foreach (Actor target in listTarget)
            {
                DamageManager.Instance.DoHurt(m_Owner, target, m_Config.SkillHurtPercent, m_Config.HurtType, EHurtBy.Skill);
                EffectManager.Instance.StartEffect(m_Owner, target, m_Config.HitEffectID, false);
            }
        }

        protected override void Cleanup(ECleanupReason reason)
        {
            base.Cleanup(reason);
            RecycleFx();
        }

        private void RecycleFx()
        {
            if (m_SpellFx != null)
            {
                m_SpellFx.OnStopEffect();
                m_SpellFx = null;
            }
        }
    }
}
