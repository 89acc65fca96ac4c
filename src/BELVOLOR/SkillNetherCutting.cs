/*
 * A channelled skill that slashes the area again and again. The effect starts on fx start, and the
 * timer resets on spell start. Each channel tick adds its frame delta and slashes once the
 * interval is reached. Each slash deals pure damage from current HP plus a normal skill hit. The
 * effect stops on phase finish or cleanup, whichever comes first.
 */
using MMLib;
using System.Collections.Generic;
using TrueSync;

namespace BELVOLOR
{
    /// <summary>
    /// 冥界之砍
    /// </summary>
    public class SkillNetherCutting : BaseSkill
    {
        /// <summary>
        /// Frames counted toward the next slash; leftover frames carry over between slashes.
        /// </summary>
        protected int m_nIntervalTimer = 0;
        protected BaseEffect m_CacheFx = null;

        public override void OnSpellFxStart()
        {
            base.OnSpellFxStart();

            m_CacheFx = EffectManager.Instance.StartEffect(m_Owner, m_Owner, Config.EffectArray[0]);
        }

        public override void OnSpellStart()
        {
            base.OnSpellStart();

            m_nIntervalTimer = 0;
        }

        public override void OnChanneling(int nFrameDelta)
        {
            base.OnChanneling(nFrameDelta);

            m_nIntervalTimer += nFrameDelta;
            // Subtracting keeps the remainder. With interval 10 and deltas of 6, the counter goes
            // 6, then 12 (slash, leaves 2), then 8, then 14 (slash, leaves 4). Only one slash
            // happens per call.
            if (m_nIntervalTimer >= Config.ValueIntArray[0])
            {
                DoSlash();
                m_nIntervalTimer -= Config.ValueIntArray[0];
            }
        }

        public override void OnPhaseFinish()
        {
            base.OnPhaseFinish();

            if (m_CacheFx != null)
            {
                // The reference is cleared after stopping, so Cleanup will not stop the same
                // effect again.
                m_CacheFx.OnStopEffect();
                m_CacheFx = null;
            }
        }

        private void DoSlash()
        {
            List<Actor> actors = ActorManager.Instance.FindActorsByArea(m_Owner, Config.AreaData);
            foreach (Actor target in actors)
            {
                // 当前生命值伤害
                int nDamage = MathUtility.CeilToInt(target.Attr.HP * Config.ValueIntArray[1] * 0.01f);
                // Current HP is read before either hit. For example, HP 800 with ValueIntArray[1]
                // 5 gives 40, and the base hit follows.
                DamageManager.Instance.DoHurt(m_Owner, target, nDamage, Config.HurtType, EHurtBy.Skill, EDamageBehaviour.PureDamage);

                // 基础伤害
                DamageManager.Instance.DoHurt(m_Owner, target, Config.SkillHurtPercent, Config.HurtType, EHurtBy.Skill, EDamageBehaviour.None);

                EffectManager.Instance.StartEffect(m_Owner, target, Config.HitEffectID);
            }
        }

        protected override void Cleanup(ECleanupReason reason)
        {
            base.Cleanup(reason);

            if (m_CacheFx != null)
            {
                m_CacheFx.OnStopEffect();
                m_CacheFx = null;
            }
        }
    }
}
