/*
 * Two-hit skill on the current target. OnSpellStart schedules two timers. The first hit deals
 * ValueIntArray[0] percent damage and adds a buff that changes one attribute by a ratio; the
 * second deals ValueIntArray[4] percent and adds a second buff with its own life time. A spell
 * effect started on the owner is kept until the phase finishes, and Cleanup stops it and cancels
 * both timers so no hit lands after the skill is cut off.
 */
using TrueSync;

namespace BELVOLOR
{
    // 死之平斩-技能逻辑
    public class SkillDeathEvenCut : BaseSkill
    {
        /// <summary>
        /// Spell effect started in OnSpellFxStart and held so OnPhaseFinish or Cleanup can stop it;
        /// it is null when no effect is running.
        /// </summary>
        protected BaseEffect m_CacheFx;

        public override void OnPhaseStart()
        {
            base.OnPhaseStart();

            MMLib.HUSingleton<AudioManager>.Instance.Play(Config.SoundArray[0]);
        }

        public override void OnSpellFxStart()
        {
            base.OnSpellFxStart();

            m_CacheFx = MMLib.HUSingleton<EffectManager>.Instance.StartEffect(m_Owner, m_Owner, Config.EffectArray[0]);
        }

        public override void OnSpellStart()
        {
            base.OnSpellStart();

            // The delays are rounded from ValueFloatArray[0] and [1]. They run independently, so
            // if [1] is smaller the second hit lands first.
            MMLib.HUSingleton<FrameTimerManager>.Instance.Invoke(MathUtility.RoundToInt(Config.ValueFloatArray[0]), this.BeginAttack_First);
            MMLib.HUSingleton<FrameTimerManager>.Instance.Invoke(MathUtility.RoundToInt(Config.ValueFloatArray[1]), this.BeginAttack_Second);
        }

        private void BeginAttack_First(object userData)
        {
            // The hurt percent comes from ValueIntArray[0] instead of SkillHurtPercent, so each
            // hit is tuned on its own.
            MMLib.HUSingleton<DamageManager>.Instance.DoHurt(
                                                             this.m_Owner,
                                                             this.Target,
                                                             Config.ValueIntArray[0],
                                                             Config.HurtType,
                                                             EHurtBy.Skill,
                                                             "None");
            MMLib.HUSingleton<EffectManager>.Instance.StartEffect(this.m_Owner, this.Target, Config.HitEffectID);

            BuffStackData buffStackData = MMLib.HUSingleton<BuffManager>.Instance.AddBuffBySkill(this.m_Owner, this.Target, this, Config.BuffArray[0]);
            if (buffStackData != null)
            {
                // ValueIntArray[1] is a whole percent (15 becomes 0.15), [2] selects the attribute
                // type and [3] is the life time.
                buffStackData.SetExtraParam(EStackFloatParam.fAttrModifyRatio, Config.ValueIntArray[1] * 0.01f);
                buffStackData.SetExtraParam(EStackIntParam.nAttrTypeValue, Config.ValueIntArray[2]);
                buffStackData.SetExtraParam(EStackIntParam.nLifeTime, Config.ValueIntArray[3]);
            }
        }

        private void BeginAttack_Second(object userData)
        {
            MMLib.HUSingleton<DamageManager>.Instance.DoHurt(
                                                             this.m_Owner,
                                                             this.Target,
                                                             Config.ValueIntArray[4],
                                                             Config.HurtType,
                                                             EHurtBy.Skill,
                                                             "None");

            MMLib.HUSingleton<EffectManager>.Instance.StartEffect(this.m_Owner, this.Target, Config.HitEffectID);

            BuffStackData buffStackData = MMLib.HUSingleton<BuffManager>.Instance.AddBuffBySkill(this.m_Owner, this.Target, this, Config.BuffArray[1]);
            if (buffStackData != null)
            {
                // The second buff only gets a life time, taken from ValueIntArray[5].
                buffStackData.SetExtraParam(EStackIntParam.nLifeTime, Config.ValueIntArray[5]);
            }
        }

        public override void OnPhaseFinish()
        {
            base.OnPhaseFinish();

            if (m_CacheFx != null)
            {
                m_CacheFx.OnStopEffect();
                m_CacheFx = null;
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

            MMLib.HUSingleton<FrameTimerManager>.Instance.CancelInvoke(this.BeginAttack_First);
            MMLib.HUSingleton<FrameTimerManager>.Instance.CancelInvoke(this.BeginAttack_Second);
        }
    }
}
