/*
 * An area strike around the owner that damages every actor found and may buff each one. It also
 * has a passive hook: whenever the owner kills or assists in a kill, BeginCooldown(0) is called on
 * this skill. The channel of the cast sound is saved at phase start so Cleanup can stop it.
 */
using MMLib;
using RandomMaker;

namespace BELVOLOR
{
    public class SkillIceCrystalKnives : BaseSkill
    {
        /// <summary>
        /// -1 means no channel is held; only non-negative values are stopped in Cleanup.
        /// </summary>
        protected int m_nSEChannel = -1;

        public override void OnActivate()
        {
            base.OnActivate();
            m_Owner.OnKillEnemyEvent += KillEnemyHandler;
            m_Owner.OnAssistKillEnemyEvent += KillEnemyHandler;
        }

        public override void OnDeactivate()
        {
            base.OnDeactivate();
            m_Owner.OnKillEnemyEvent -= KillEnemyHandler;
            m_Owner.OnAssistKillEnemyEvent -= KillEnemyHandler;
        }

        public override void OnPhaseStart()
        {
            base.OnPhaseStart();
            m_nSEChannel = HUSingleton<AudioManager>.Instance.Play(Config.SoundArray[0]);
        }

        public override void OnSpellFxStart()
        {
            base.OnSpellFxStart();
            HUSingleton<EffectManager>.Instance.StartEffect(m_Owner, m_Owner, Config.EffectArray[0], false);
            HUSingleton<EffectManager>.Instance.StartEffect(m_Owner, m_Owner, Config.EffectArray[1], false);
        }

        public override void OnSpellStart()
        {
            base.OnSpellStart();
            // m_Targets is refilled with the actors found, so it reflects this cast only.
            m_Targets.ClearAndClone(HUSingleton<ActorManager>.Instance.FindActorsByArea(m_Owner, Config.AreaData));
            foreach (var target in m_Targets)
            {
                HUSingleton<DamageManager>.Instance.DoHurt(m_Owner, target, Config.SkillHurtPercent, Config.HurtType, EHurtBy.Skill, "None", EDamageBehaviour.None);
                if (FrameRandomer.FastRand(0, 100) < Config.ValueIntArray[0])
                {
                    BuffStackData buff = HUSingleton<BuffManager>.Instance.AddBuffBySkill(m_Owner, target, this, Config.BuffArray[0]);
                    if (buff != null)
                        buff.SetExtraParam(EStackIntParam.nLifeTime, Config.ValueIntArray[1]);
                }
            }
        }

        protected void KillEnemyHandler(Actor deadActor)
        {
            BeginCooldown(0);
        }

        protected override void Cleanup(ECleanupReason reason)
        {
            if (m_nSEChannel >= 0)
            {
                HUSingleton<AudioManager>.Instance.Stop(m_nSEChannel, Config.SoundArray[0]);
                // Reset so that a later Cleanup does not try to stop the same channel again.
                m_nSEChannel = -1;
            }
        }
    }
}
