/*
 * Channeled skill that stabs its target several times, heals the owner by each stab's damage, and
 * grants control immunity for the channel. OnSpellStart turns on immunity, reads the hit count and
 * interval, and lands the first stab; OnChanneling adds the rest as frame time accumulates. Stab
 * damage carries a flag string that OnAttackTargetHandler, subscribed to the owner's attack event,
 * matches to heal the owner by the same amount. ResetStatus, reached on channel break, finish or
 * owner death, removes the immunity and stops the sound.
 */
using UnityEngine;
using MMLib;

namespace BELVOLOR
{
    /// <summary>
    /// 狂暴插刺
    /// </summary>
    public class SkillPuncturingStrikes : BaseSkill
    {
        protected int m_nAttackCounter;
        protected int m_nIntervalTimer;

        /// <summary>
        /// Ensures control immunity is enabled and disabled once per channel, even if ResetStatus
        /// runs more than once.
        /// </summary>
        protected bool m_bBeginAttack;

        protected int m_nMaxAttackCount;
        protected int m_nIntervalTime;
        protected int m_nSEChannel = -1;

        public override void OnActivate()
        {
            base.OnActivate();

            m_Owner.OnAttackTargetEvent += OnAttackTargetHandler;
        }

        public override void OnDeactivate()
        {
            base.OnDeactivate();

            m_Owner.OnAttackTargetEvent -= OnAttackTargetHandler;
        }

        public override void OnSpellFxStart()
        {
            base.OnSpellFxStart();

            EffectManager.Instance.StartEffect(m_Owner, m_Owner, Config.EffectArray[0], false);
            m_nSEChannel = AudioManager.Instance.Play(Config.SoundArray[0]);
        }

        public override void OnPhaseStart()
        {
            base.OnPhaseStart();

        }

        public override void OnSpellStart()
        {
            base.OnSpellStart();

            m_nAttackCounter = 0;
            m_nIntervalTimer = 0;
            if (!m_bBeginAttack)
            {
                m_Owner.Attr.EnableBuffStatus(EBuffStatus.ControllImmune);
                m_bBeginAttack = true;
            }

            this.m_nMaxAttackCount = Config.ValueIntArray[0];
            this.m_nIntervalTime = Config.ValueIntArray[1];

            // Stab first
            m_nAttackCounter++;
            // This first stab counts toward the maximum, so a maximum of 4 leaves 3 for
            // OnChanneling.
            DamageManager.Instance.DoHurt(m_Owner, Target, Config.SkillHurtPercent, Config.HurtType,
                EHurtBy.Skill, "Damage_SkillPuncturingStrikes", EDamageBehaviour.None);
            EffectManager.Instance.StartEffect(m_Owner, Target, Config.HitEffectID, false);
        }

        public override void OnChanneling(int nFrameDelta)
        {
            base.OnChanneling(nFrameDelta);

            if (Target.IsLogicDeath()) { return; }
            // Stabbing stops once the count is reached or the target is dead, though the channel
            // itself continues.
            if (m_nAttackCounter >= m_nMaxAttackCount) { return; }

            m_nIntervalTimer += nFrameDelta;
            // Example: with an interval of 200 and deltas of 150, the stab lands on the second
            // update (300 > 200) and 100 carries over, so no time is lost between stabs.
            if (m_nIntervalTimer > m_nIntervalTime)
            {
                m_nIntervalTimer -= m_nIntervalTime;
                m_nAttackCounter++;

                DamageManager.Instance.DoHurt(m_Owner, Target, Config.SkillHurtPercent, Config.HurtType,
                    EHurtBy.Skill, "Damage_SkillPuncturingStrikes", EDamageBehaviour.None);
                EffectManager.Instance.StartEffect(m_Owner, Target, Config.HitEffectID, false);
            }

        }

        public override void OnChannelBreak()
        {
            base.OnChannelBreak();

            ResetStatus();
        }

        public override void OnChannelFinish()
        {
            base.OnChannelFinish();

            ResetStatus();
        }

        public override void OnOwnerDeath(bool bAttack)
        {
            base.OnOwnerDeath(bAttack);

            ResetStatus();
        }

        private void ResetStatus()
        {
            if (m_bBeginAttack)
            {
                m_Owner.Attr.DisableBuffStatus(EBuffStatus.ControllImmune);
                m_bBeginAttack = false;
            }

            if (m_nSEChannel >= 0)
            {
                AudioManager.Instance.Stop((int)m_nSEChannel, Config.SoundArray[0]);
                m_nSEChannel = -1;
            }
        }

        protected void OnAttackTargetHandler(int nDamage, EHurtBy hurtBy, Actor target, HurtEventMsg msg)
        {
            // The flag must match the string passed to DoHurt in this class; other damage from the
            // owner does not heal.
            if (hurtBy == EHurtBy.Skill && msg.Flag == "Damage_SkillPuncturingStrikes")
            {
                // Heals by applying the dealt amount to the owner as AddHPConst.
                DamageManager.Instance.DoHurt(m_Owner, m_Owner, nDamage, EHurtType.AddHPConst,
                    EHurtBy.Skill, "None", EDamageBehaviour.None);
                EffectManager.Instance.StartEffect(m_Owner, m_Owner, Config.EffectArray[1], false);
            }
        }
    }
}
