/*
 * Plays a self effect when the spell effect starts. On spell start it plays a sound and schedules
 * a delayed strike through the frame timer. When the timer fires, each actor in the configured
 * area takes damage, gets the hit effect and receives a BuffArray[0] buff with a negative ratio of
 * ValueIntArray[0] percent and a lifetime of ValueIntArray[1].
 */
namespace BELVOLOR
{
    /// <summary>
    /// 神咒贤者
    /// </summary>
    public class SkillCursedSage : BaseSkill
    {
        public override void OnSpellFxStart()
        {
            base.OnSpellFxStart();

            MMLib.HUSingleton<EffectManager>.Instance.StartEffect(m_Owner, m_Owner, Config.EffectArray[0], false);
        }

        public override void OnSpellStart()
        {
            base.OnSpellStart();

            MMLib.HUSingleton<AudioManager>.Instance.Play(Config.SoundArray[0]);

            // ValueFloatArray[0] is rounded to an integer delay before scheduling, and the
            // callback receives null user data.
            MMLib.HUSingleton<FrameTimerManager>.Instance.Invoke(MathUtility.RoundToInt(Config.ValueFloatArray[0]), TriggerEvent, null);
        }

        private void TriggerEvent(object userData)
        {
            // m_Targets is refilled from a fresh area query when the timer fires, so targets
            // reflect positions after the delay rather than at cast time.
            ExtensionUtility.ClearAndClone(m_Targets, MMLib.HUSingleton<ActorManager>.Instance.FindActorsByArea(m_Owner, Config.AreaData));


            int count = m_Targets.Count;
            for (int i = 0; i < count; i++)
            {
                Actor target = m_Targets[i];
                MMLib.HUSingleton<DamageManager>.Instance.DoHurt(m_Owner, target, Config.SkillHurtPercent, Config.HurtType);

                MMLib.HUSingleton<EffectManager>.Instance.StartEffect(m_Owner, target, Config.HitEffectID, false);

                BuffStackData buffData = MMLib.HUSingleton<BuffManager>.Instance.AddBuffBySkill(m_Owner, target, this, Config.BuffArray[0]);
                if (buffData != null)
                {
                    buffData.SetExtraParam(EStackIntParam.nAttrModifyValue, 0);
                    buffData.SetExtraParam(EStackFloatParam.fAttrModifyRatio, -Config.ValueIntArray[0] * 0.01f);
                    buffData.SetExtraParam(EStackIntParam.nLifeTime, Config.ValueIntArray[1]);
                }
            }
        }

        protected override void Cleanup(ECleanupReason reason)
        {
            // On BeBreak the pending strike stays scheduled; any other cleanup reason cancels it.
            if (reason == ECleanupReason.BeBreak)
            {
                return;
            }

            MMLib.HUSingleton<FrameTimerManager>.Instance.CancelInvoke(TriggerEvent);
        }
    }
}
