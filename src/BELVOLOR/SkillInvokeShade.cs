/*
 * Summons a shade behind the target that, after a delay, plays an attack animation and deals one
 * hit, then heals the caster for the damage that hit dealt. OnSpellStart places the shade and arms
 * a small state machine that OnKeyFrame advances each frame. The machine waits out the delay, runs
 * AttackPre until the attack point, takes a single damage step, then waits in AttackPost until the
 * duration ends and removes the shade effect. The damage is tagged with a flag string, and the
 * attack-event handler heals only for events that carry that flag.
 */
using MMLib;
using TrueSync;
using UnityEngine;

namespace BELVOLOR
{
    // 源之赝影
    public class SkillInvokeShade : BaseSkill
    {
        /// <summary>
        /// Each cast starts in WaitAttack, and the sequence ends by setting Pengding.
        /// </summary>
        public enum EShadeState
        {
            Pengding,      // 隐形状态不播动作
            WaitAttack,    // 显形状态，不播放动作
            AttackPre,     // 直到Attack动作
            AttackPoint,   // 动作发生后，伤害作用点
            AttackPost,
        }

        protected TSVector3 m_ShadePosition;
        protected BaseEffect m_Shade;  // 替身

        protected bool m_bShadeAttack;
        protected EShadeState m_ShadeState;
        protected int m_nDelayInvokeTime;
        /// <summary>
        /// Reset to 0 when the shade appears, so the attack point and the duration are measured
        /// from the shade's appearance, not from the cast.
        /// </summary>
        protected int m_nShadeAttackTimer;
        protected int m_nAttackPoint;
        protected int m_nAttackDuration;

        protected Actor m_ShadeTarget;

        public override void OnActivate()
        {
            base.OnActivate();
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

            HUSingleton<EffectManager>.Instance.StartEffect(m_Owner, m_Owner, Config.EffectArray[0]);
            HUSingleton<AudioManager>.Instance.Play(Config.SoundArray[0]);
        }
        public override void OnSpellStart()
        {
            base.OnSpellStart();

            // The shade is placed on the target's back side, along the target's rotation applied
            // to back, at the sum of the two radii. For example, radii of 0.5 and 1 place it 1.5
            // behind the target.
            m_ShadePosition = Target.Position + Target.Rotation * TSVector3.back * (FP)(m_Owner.Attr.Radius + Target.Attr.Radius);
            HUSingleton<EffectManager>.Instance.StartEffect(m_Owner, m_ShadePosition, Config.EffectArray[0]);

            m_bShadeAttack = true;
            m_ShadeState = EShadeState.WaitAttack;
            m_nShadeAttackTimer = 0;
            m_nDelayInvokeTime = Config.ValueIntArray[0];
            m_nAttackPoint = Config.ValueIntArray[1];
            m_nAttackDuration = Config.ValueIntArray[2];

            m_ShadeTarget = Target;
            
        }

        public override void OnKeyFrame(int nFrameDelta)
        {
            base.OnKeyFrame(nFrameDelta);
            // The checks below run in order within one call, so a single frame can move through
            // several states. AttackPoint always falls straight through to the damage step.
            if (m_bShadeAttack)
            {
                m_nShadeAttackTimer += nFrameDelta;
                if (m_ShadeState == EShadeState.WaitAttack && m_nShadeAttackTimer >= m_nDelayInvokeTime)
                {
                    m_Shade = HUSingleton<EffectManager>.Instance.StartEffect(m_Owner, m_ShadePosition, Config.EffectArray[1]);
                    if (m_Shade != null)
                    {
                        // The shade faces the same way as the target, and its Animator, if found
                        // on the view's transform, is given the Attack_1 trigger.
                        m_Shade.RotationLocal = m_ShadeTarget.Rotation.ToQuaternion();
                        var animator = m_Shade.View.Trans != null ? m_Shade.View.Trans.GetComponent<Animator>() : null;
                        if (animator != null)
                        {
                            animator.SetTrigger(HUSingleton<HashManager>.Instance.Trigger(EAnimType.Attack_1));
                        }
                    }
                    m_ShadeState = EShadeState.AttackPre;
                    m_nShadeAttackTimer = 0;
                }
                if (m_ShadeState == EShadeState.AttackPre && m_nShadeAttackTimer >= m_nAttackPoint)
                {
                    m_ShadeState = EShadeState.AttackPoint;
                }
                if (m_ShadeState == EShadeState.AttackPoint)
                {
                    DoDamage();
                    m_ShadeState = EShadeState.AttackPost;
                }
                // This check uses strictly greater than, unlike the earlier checks.
                if (m_ShadeState == EShadeState.AttackPost && m_nShadeAttackTimer > m_nAttackDuration)
                {
                    // 攻击阶段初始化
                    m_ShadeState = EShadeState.Pengding;
                    RemoveEffect();
                    m_bShadeAttack = false;
                }
            }
        }

        protected void DoDamage()
        {
            HUSingleton<EffectManager>.Instance.StartEffect(m_Owner, m_ShadeTarget, Config.HitEffectID);
            // The flag string must match the one checked in OnAttackTargetEvent, or no heal
            // happens.
            HUSingleton<DamageManager>.Instance.DoHurt(m_Owner, m_ShadeTarget, Config.SkillHurtPercent, Config.HurtType, EHurtBy.Skill, "SkillInvokeShade");
        }

        void RemoveEffect()
        {
            if (m_Shade != null)
            {
                m_Shade.OnStopEffect();
                m_Shade = null;
            }
        }

        void OnAttackTargetEvent(int nDamage, EHurtBy hurtBy, Actor target, HurtEventMsg msg)
        {
            // Heals by the damage reported for the shade's hit: a 300-damage hit restores 300 HP
            // through an AddHPConst hurt on the caster.
            if (msg.Flag != "SkillInvokeShade")
                return;

            HUSingleton<DamageManager>.Instance.DoHurt(m_Owner, m_Owner, nDamage, EHurtType.AddHPConst, EHurtBy.Skill);
            HUSingleton<EffectManager>.Instance.StartEffect(m_Owner, m_Owner, Config.EffectArray[2]);
        }

        /// <summary>
        /// Removes the shade and disarms the state machine, so a pending hit never lands after
        /// cleanup.
        /// </summary>
        protected override void Cleanup(ECleanupReason reason)
        {
            RemoveEffect();
            m_bShadeAttack = false;
        }
    }
}
