/*
 * Channels a beam from the owner at one target. OnSpellStart starts three bound effects, applies
 * an opening hurt of ValueIntArray[1], starts a sound whose channel is kept, and builds a value
 * that changes gradually from ValueIntArray[1] to ValueIntArray[2] over ChannelTime. Each
 * OnChanneling tick advances that value, turns the owner to face the target, and applies a hurt at
 * the current value every ValueIntArray[0] frames. The effects and sound are released by
 * RemoveEffect, which runs on channel finish and again on cleanup.
 */
using MMLib;
using TrueSync;

namespace BELVOLOR
{
    public class SkillBlazingLight : BaseSkill
    {
        protected BaseEffect[] m_BindEffectArray;
        protected int m_nIntervalTimer;
        protected int m_nIntervalDuration;
        protected IntValueGraduallyChange m_DamageValue;
        /// <summary>
        /// -1 means no sound channel is held, so RemoveEffect stops the sound at most once.
        /// </summary>
        protected int m_nSEChannel = -1;

        public override bool IsSkillControlTransform()
        {
            return true;
        }

        public override void OnSpellStart()
        {
            base.OnSpellStart();

            m_BindEffectArray = new BaseEffect[3];
            m_BindEffectArray[0] = HUSingleton<EffectManager>.Instance.StartEffect(m_Owner, m_Owner, Config.EffectArray[0], false);
            m_BindEffectArray[1] = HUSingleton<EffectManager>.Instance.StartEffect(m_Owner, Target, Config.EffectArray[1], false);
            m_BindEffectArray[2] = HUSingleton<EffectManager>.Instance.StartEffect(m_Owner, Target, Config.EffectArray[2], false);

            m_nIntervalDuration = Config.ValueIntArray[0];
            m_nIntervalTimer = 0;

            HUSingleton<DamageManager>.Instance.DoHurt(m_Owner, Target, Config.ValueIntArray[1], Config.HurtType, EHurtBy.Skill);
            HUSingleton<EffectManager>.Instance.StartEffect(m_Owner, Target, Config.HitEffectID, false);
            m_nSEChannel = HUSingleton<AudioManager>.Instance.Play(Config.SoundArray[0]);

            // Starts at the same value as the opening hurt, so the first tick hurts close to
            // ValueIntArray[1] and later ticks move toward ValueIntArray[2].
            m_DamageValue = new IntValueGraduallyChange(Config.ValueIntArray[1], Config.ValueIntArray[2], Config.ChannelTime, true);
        }

        public override void OnChanneling(int nFrameDelta)
        {
            base.OnChanneling(nFrameDelta);
            if (Target.IsLogicDeath())
            {
                // Asks the base class to end the channel, and returns so no rotation or hurt is
                // applied to a dead target.
                m_bForceFinishByInternal = true;
                return;
            }

            if (m_DamageValue != null)
                m_DamageValue.Interval(nFrameDelta);

            // Recomputed every tick, so the owner keeps facing a moving target.
            TSVector3 posDir = Target.Position - m_Owner.Position;
            m_Owner.Rotation = TSQuaternion.LookRotation(posDir);

            m_nIntervalTimer += nFrameDelta;
            if (m_nIntervalTimer >= m_nIntervalDuration)
            {
                // Subtracting keeps leftover frames: with a duration of 10 and a timer of 13, one
                // hurt is applied and 3 frames carry into the next interval.
                m_nIntervalTimer -= m_nIntervalDuration;
                // SkillHurtPercent is only used when no gradual value exists.
                int nDamageValue = Config.SkillHurtPercent;
                if (m_DamageValue != null)
                {
                    nDamageValue = m_DamageValue.Value;
                }
                HUSingleton<DamageManager>.Instance.DoHurt(m_Owner, Target, nDamageValue, Config.HurtType, EHurtBy.Skill);
            }
        }

        public override void OnChannelFinish()
        {
            base.OnChannelFinish();
            RemoveEffect();
        }

        protected void RemoveEffect()
        {
            if (m_BindEffectArray != null)
            {
                int nCount = m_BindEffectArray.Length;
                for (int i = 0; i < nCount; ++i)
                {
                    BaseEffect effect = m_BindEffectArray[i];
                    if (effect != null)
                    {
                        effect.OnStopEffect();
                    }
                }
                // Nulling the array makes the second call, from Cleanup after OnChannelFinish, do
                // nothing here.
                m_BindEffectArray = null;
            }

            if (m_nSEChannel >= 0)
            {
                HUSingleton<AudioManager>.Instance.Stop(m_nSEChannel, Config.SoundArray[0]);
                m_nSEChannel = -1;
            }
        }

        protected override void Cleanup(ECleanupReason reason)
        {
            RemoveEffect();
        }
    }
}
