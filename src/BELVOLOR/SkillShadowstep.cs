/*
 * Blink skill that hides the owner, moves it behind the target and reveals it after a delay.
 * OnSpellStart makes the owner untargetable and control-immune, hides it, arms the blink and adds
 * an attack-speed buff. OnKeyFrame runs two timed steps on one shared timer. After
 * ValueIntArray[0] it starts a blink drag. After the drag callback reports completion and
 * ValueIntArray[1] more passes, it shows the owner and restores its abilities. Cleanup restores
 * visibility, abilities and flags whenever the skill ends early.
 */
using MMLib;
using UnityEngine;

namespace BELVOLOR
{
    /// <summary>
    /// 技能-闪现
    /// </summary>
    public class SkillShadowstep : BaseSkill
    {
        /// <summary>
        /// One timer serves both waits. It is reset to 0 when each wait ends, so the second wait
        /// starts counting from zero.
        /// </summary>
        protected int m_nBlinkHandleTimer;
        protected bool m_bPrepareBlink;
        protected bool m_bBlinkFinish;
        /// <summary>
        /// Set at spell start and cleared in the drag callback, so only the first drag finish after
        /// each cast advances to the reveal step.
        /// </summary>
        protected bool m_bSkillBlink;
        protected TrueSync.TSVector3 m_BlinkPosition;
        /// <summary>
        /// True while BeAttack is disabled and ControllImmune is enabled by this skill. It keeps
        /// the enable and disable calls paired across OnKeyFrame and Cleanup.
        /// </summary>
        protected bool m_bHasChangeAbility;
        /// <summary>
        /// 技能阶段开始
        /// </summary>
        public override void OnPhaseStart()
        {
            base.OnPhaseStart();
            // Clears leftover step flags from an earlier cast before the new phase runs.
            m_bPrepareBlink = false;
            m_bBlinkFinish = false;
            // 闪现音效
            HUSingleton<AudioManager>.Instance.Play(Config.SoundArray[0]);
        }

        public override void OnSpellFxStart()
        {
            // 特效
            base.OnSpellFxStart();
            HUSingleton<EffectManager>.Instance.StartEffect(m_Owner, m_Owner, Config.EffectArray[0]);
        }

        public override void OnSpellStart()
        {
            base.OnSpellStart();
            // The guard prevents stacking a second disable or immunity if the spell starts again
            // before the restore.
            if (!m_bHasChangeAbility)
            {
                m_Owner.Attr.DisableAbility(EAbilityFlag.BeAttack);
                m_Owner.Attr.EnableBuffStatus(EBuffStatus.ControllImmune);
                m_bHasChangeAbility = true;
            }
            // The owner stays hidden until the reveal step in OnKeyFrame or Cleanup.
            m_Owner.SetVisible(false);
            m_bPrepareBlink = true;
            m_bBlinkFinish = false;
            m_bSkillBlink = true;
            // IsSkillOrder stays set until the reveal or cleanup. The target is made the skill
            // component's priority target for the follow-up.
            m_Owner.AI.IsSkillOrder = true;
            m_Owner.Skill.SetPriorityTarget(Target);
            // 加攻速Buff
            BuffStackData data = HUSingleton<BuffManager>.Instance.AddBuffBySkill(m_Owner, m_Owner, this, Config.BuffArray[0]);
            if (data != null)
            {
                data.SetExtraParam(EStackIntParam.nAttrModifyValue, 0);
                // ValueIntArray[2] is a percentage, for example 50 becomes 0.5, on the attribute
                // ValueIntArray[3] for ValueIntArray[4].
                data.SetExtraParam(EStackFloatParam.fAttrModifyRatio, Config.ValueIntArray[2] * 0.01f);
                data.SetExtraParam(EStackIntParam.nAttrTypeValue, Config.ValueIntArray[3]);
                data.SetExtraParam(EStackIntParam.nLifeTime, Config.ValueIntArray[4]);
            }
        }

        public override void OnKeyFrame(int nFrameDelta)
        {
            base.OnKeyFrame(nFrameDelta);
            if (m_bPrepareBlink)
            {
                m_nBlinkHandleTimer += nFrameDelta;
                // Strict test: the blink starts on the first key frame whose accumulated delta
                // exceeds ValueIntArray[0].
                if (m_nBlinkHandleTimer > Config.ValueIntArray[0])
                {
                    // Spot behind the target along its facing, at the sum of both radii. With
                    // radii 0.5 and 0.6, the owner lands 1.1 units behind, just touching the
                    // target.
                    m_BlinkPosition = Target.Position + Target.Rotation * TrueSync.TSVector3.back * (m_Owner.Attr.Radius + Target.Attr.Radius);
                    // The owner takes the target's orientation. Completion is reported via
                    // OnDragFinishHandler, which arms the reveal step.
                    m_Owner.Drag.StartDrag(m_BlinkPosition, Target.Rotation.eulerAngles, EDragType.Blink, OnDragFinishHandler);
                    m_bPrepareBlink = false;
                    m_nBlinkHandleTimer = 0;
                }
            }
            if (m_bBlinkFinish)
            {
                m_nBlinkHandleTimer += nFrameDelta;
                // The reveal waits ValueIntArray[1] after the drag finishes, not after it starts.
                if (m_nBlinkHandleTimer > Config.ValueIntArray[1])
                {
                    m_Owner.SetVisible(true);
                    m_bBlinkFinish = false;
                    m_nBlinkHandleTimer = 0;
                    // Restores exactly what OnSpellStart changed, and only if it is still held.
                    if (m_bHasChangeAbility)
                    {
                        m_Owner.Attr.EnableAbility(EAbilityFlag.BeAttack);
                        m_Owner.Attr.DisableBuffStatus(EBuffStatus.ControllImmune);
                        m_bHasChangeAbility = false;
                    }
                    m_Owner.AI.IsSkillOrder = false;
                    m_Owner.Skill.SetPriorityTarget(Target);
                }
            }
        }

        protected void OnDragFinishHandler(Actor target)
        {
            // Ignores drag completions not started by this cast's blink.
            if (m_bSkillBlink)
            {
                HUSingleton<EffectManager>.Instance.StartEffect(m_Owner, m_BlinkPosition, Config.EffectArray[0]);
                m_bBlinkFinish = true;
                m_bSkillBlink = false;
            }
        }

        /// <summary>
        /// Restores the owner unconditionally. Visibility and the AI flag are reset even if the
        /// normal reveal already ran.
        /// </summary>
        protected override void Cleanup(ECleanupReason reason)
        {
            m_Owner.SetVisible(true);
            if (m_bHasChangeAbility)
            {
                m_Owner.Attr.EnableAbility(EAbilityFlag.BeAttack);
                m_Owner.Attr.DisableBuffStatus(EBuffStatus.ControllImmune);
                m_bHasChangeAbility = false;
            }
            m_Owner.AI.IsSkillOrder = false;
            m_bBlinkFinish = false;
            m_nBlinkHandleTimer = 0;
            m_bPrepareBlink = false;
        }
    }
}
