/*
 * A channeled area skill built on SkillBlizzard. It keeps the caster standing, shows a ground
 * effect at the target position during the channel, and splits the channel time into a configured
 * number of hits. The ground effect is stopped either when the channel finishes or on cleanup,
 * whichever comes first, and nulling the field keeps it from being stopped twice.
 */
using MMLib;

namespace BELVOLOR
{
    /// <summary>
    /// 铅弹雨逻辑
    /// </summary>
    public class SkillEndlessArows : SkillBlizzard
    {
        protected BaseEffect m_GroundEffect;

        protected override bool ForceStandWhenSpellInternal()
        {
            return true;
        }

        public override void OnSpellFxStart()
        {
            HUSingleton<EffectManager>.Instance.StartEffect(m_Owner, m_Owner, Config.EffectArray[1]);
        }

        public override void OnSpellStart()
        {
            base.OnSpellStart();
            m_GroundEffect = HUSingleton<EffectManager>.Instance.StartEffect(m_Owner, m_TargetPosition, Config.EffectArray[2]);
            // This is integer division, so a channel time of 3000 with 10 hits gives an interval
            // of 300. A hit count of zero throws a divide-by-zero exception.
            m_nHitInterval = Config.ChannelTime / Config.ValueIntArray[0];
        }

        protected override void DoHurt(Actor target)
        {
            HUSingleton<DamageManager>.Instance.DoHurt(m_Owner, target, Config.SkillHurtPercent, Config.HurtType, EHurtBy.Skill);
        }

        public override void OnChannelFinish()
        {
            base.OnChannelFinish();

            if (m_GroundEffect != null)
            {
                m_GroundEffect.OnStopEffect();
                m_GroundEffect = null;
            }
        }

        protected override void Cleanup(ECleanupReason reason)
        {
            base.Cleanup(reason);

            if (m_GroundEffect != null)
            {
                m_GroundEffect.OnStopEffect();
                m_GroundEffect = null;
            }
        }
    }
}
