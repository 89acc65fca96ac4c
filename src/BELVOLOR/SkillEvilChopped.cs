/*
 * Channelled multi-hit skill. OnSpellStart reads a hit count and one interval per hit from the
 * float config. OnChanneling accumulates frame time and fires one hit each time the current
 * interval is passed, and each hit damages the target, adds an attribute buff and plays a sound.
 * The owner-side effect lives from OnSpellFxStart until the phase finishes or the skill is cleaned
 * up.
 */
using TrueSync;

namespace BELVOLOR
{
    // 恶鬼燕切-技能逻辑
    public class SkillEvilChopped : BaseSkill
    {
        // 攻击次数计数器
        protected int m_nAttackCounter;
        // 攻击间隔计时器
        protected int m_nIntervalTimer;
        // 最大攻击次数
        protected int m_nMaxAttackCount;
        // 攻击间隔时间
        protected int[] m_nIntervalTimes;
        // 特效管理器-技能流动光缎-燕切HIT
        protected BaseEffect m_ChoppedFx;

        public override void OnSpellFxStart()
        {
            base.OnSpellFxStart();

            this.m_ChoppedFx = MMLib.HUSingleton<EffectManager>.Instance.StartEffect(this.m_Owner, this.m_Owner, this.Config.EffectArray[0]);
        }

        public override void OnSpellStart()
        {
            base.OnSpellStart();

            this.m_nAttackCounter = 0;
            this.m_nIntervalTimer = 0;
            // ValueFloatArray[0] is truncated to give the hit count, and entries 1 to count hold
            // the interval before each hit, so the float array needs at least count + 1 entries.
            this.m_nMaxAttackCount = (int)this.Config.ValueFloatArray[0];
            this.m_nIntervalTimes = new int[this.m_nMaxAttackCount];
            for (int idx = 0; idx < this.m_nMaxAttackCount; idx++)
            {
                this.m_nIntervalTimes[idx] = (int)this.Config.ValueFloatArray[idx + 1];
            }
        }

        public override void OnChanneling(int nFrameDelta)
        {
            base.OnChanneling(nFrameDelta);

            // While the target is dead the timer stops advancing, and no further hits are dealt.
            if(this.Target.IsLogicDeath())
            {
                return;
            }
            if(this.m_nAttackCounter >= this.m_nMaxAttackCount)
            {
                return;
            }
            this.m_nIntervalTimer += nFrameDelta;
            int ms = this.m_nIntervalTimes[this.m_nAttackCounter];
            // The timer must exceed the interval, and any leftover carries over. With intervals
            // [200, 300] and frames of 150, hit one lands when the timer reaches 300, leaving 100,
            // and hit two lands when it reaches 400, after 600 elapsed.
            if(this.m_nIntervalTimer > ms)
            {
                this.m_nIntervalTimer -= ms;
                this.m_nAttackCounter++;
                this.ProcessDamage();
            }
        }

        public override void OnPhaseFinish()
        {
            base.OnPhaseFinish();

            this.RemoveFx();
        }

        private void ProcessDamage()
        {
            // Every hit uses the full SkillHurtPercent. For the buff, ValueIntArray[0] is a whole
            // percent for the ratio, [1] the attribute type and [2] the life time.
            MMLib.HUSingleton<DamageManager>.Instance.DoHurt(this.m_Owner, this.Target, this.Config.SkillHurtPercent, this.Config.HurtType, EHurtBy.Skill, "None");
            MMLib.HUSingleton<EffectManager>.Instance.StartEffect(this.m_Owner, this.Target, this.Config.HitEffectID);
            BuffStackData buffStackData = MMLib.HUSingleton<BuffManager>.Instance.AddBuffBySkill(this.m_Owner, this.Target, this, this.Config.BuffArray[0]);
            if (buffStackData != null)
            {
                buffStackData.SetExtraParam(EStackFloatParam.fAttrModifyRatio, this.Config.ValueIntArray[0] * 0.01f);
                buffStackData.SetExtraParam(EStackIntParam.nAttrTypeValue, this.Config.ValueIntArray[1]);
                buffStackData.SetExtraParam(EStackIntParam.nLifeTime, this.Config.ValueIntArray[2]);
            }
            MMLib.HUSingleton<AudioManager>.Instance.Play(this.Config.SoundArray[0]);
        }
        
        private void RemoveFx()
        {
            if(this.m_ChoppedFx != null)
            {
                this.m_ChoppedFx.OnStopEffect();
                this.m_ChoppedFx = null;
            }
        }

        protected override void Cleanup(ECleanupReason reason)
        {
            base.Cleanup(reason);

            // Resetting the counters here keeps a cancelled cast from carrying its progress into
            // the next one; OnSpellStart resets them as well.
            this.m_nAttackCounter = 0;
            this.m_nIntervalTimer = 0;
            this.RemoveFx();
        }
    }
}
