/*
 * Drives a dash skill. On spell start the owner is dragged toward the target, and when the drag
 * ends a follow-up attack is scheduled as three frame-timer callbacks (effect, damage, end) that
 * subclasses fill in through virtual hooks. During the dash the owner loses BeAttack and gains
 * ControllImmune, and m_bHasChangeAbility makes OnPhaseFinish or Cleanup undo that once.
 * OnKeyFrame can end the drag early, and DragFinishHandler, hooked up in OnActivate, decides
 * whether the attack runs.
 */
using TrueSync;
using MMLib;

namespace BELVOLOR
{
    public class SkillTemplateDash : BaseSkill
    {
        protected MovementModule m_Movement = new MovementModule();
        /// <summary>
        /// True while a drag started by OnSpellStart is running; DragFinishHandler only acts while
        /// it is set.
        /// </summary>
        protected bool m_bStartPounce = false;
        protected bool m_bHasChangeAbility = false;
        protected Actor m_CacheTarget = null;

        public override bool IsSkillControlTransform()
        {
            return true;
        }

        public override void OnActivate()
        {
            base.OnActivate();
            m_Movement.OnDragFinishEvent = DragFinishHandler;
        }

        public override void OnDeactivate()
        {
            base.OnDeactivate();
            m_Movement.OnDragFinishEvent = null;
        }

        public override void OnSpellStart()
        {
            base.OnSpellStart();
            // Gap between the bodies is the XZ center distance minus both radii, so centers 11
            // apart with radii of 0.5 each give 10.
            FP dist = MathUtility.XZDistance(m_Owner.Position, Target.Position) -
                (FP)(m_Owner.Attr.Radius + Target.Attr.Radius);
            if (!m_bHasChangeAbility)
            {
                m_bHasChangeAbility = true;
                m_Owner.Attr.DisableAbility(EAbilityFlag.BeAttack);
                m_Owner.Attr.EnableBuffStatus(EBuffStatus.ControllImmune);
            }
            if (dist > FP.Zero)
            {
                // The gap is divided by config value 0 and then capped at config value 1. A gap of
                // 10 with value 0 of 2 gives 5, and a cap of 4 cuts that to 4.
                int nDuration = (dist / (FP)Config.ValueFloatArray[0]).AsInt();
                // 不能超过预设位移的最大值
                int maxDuration = MathUtility.RoundToInt(Config.ValueFloatArray[1]);
                if (nDuration > maxDuration)
                {
                    nDuration = maxDuration;
                }
                // If StartDrag fails, neither OnDashBegin nor OnDashFinish runs.
                m_bStartPounce = m_Movement.StartDrag(m_Owner, TSVector3.zero, nDuration, dist, FP.Zero, EDragType.Drag);
                if (m_bStartPounce)
                {
                    OnDashBegin();
                }
            }
            else
            {
                // The bodies already touch or overlap, so the attack is scheduled at once without
                // moving.
                OnDashFinish();
            }
            m_Owner.Skill.SetPriorityTarget(Target);
            m_CacheTarget = Target;
        }

        protected virtual void OnDashBegin()
        { }

        public override void OnPhaseFinish()
        {
            base.OnPhaseFinish();
            // Pending attack callbacks are cancelled so none of them fires after the phase ends.
            HUSingleton<FrameTimerManager>.Instance.CancelInvoke(DoDashAttackFx);
            HUSingleton<FrameTimerManager>.Instance.CancelInvoke(DoDashAttackDamage);
            HUSingleton<FrameTimerManager>.Instance.CancelInvoke(DoFinishDashAttack);
            m_bStartPounce = false;
            m_Movement.Cleanup();
            if (m_bHasChangeAbility)
            {
                m_Owner.Attr.EnableAbility(EAbilityFlag.BeAttack);
                m_Owner.Attr.DisableBuffStatus(EBuffStatus.ControllImmune);
                m_bHasChangeAbility = false;
            }
        }

        public override void OnKeyFrame(int nFrameDelta)
        {
            base.OnKeyFrame(nFrameDelta);
            if (m_bStartPounce)
            {
                // These flags are set before m_Movement.OnKeyFrame runs in the same call. A dead
                // target also sets m_bForceFinishByInternal, which makes DragFinishHandler skip
                // the attack. Getting within the target's radius only forces the finish, so the
                // attack still runs.
                if (m_CacheTarget.IsLogicDeath())
                {
                    m_bForceFinishByInternal = true;
                    m_Movement.ForceFinish = true;
                }
                else if (MathUtility.XZDistance(m_Owner.Position, m_CacheTarget.Position) <= (FP)m_CacheTarget.Attr.Radius)
                {
                    m_Movement.ForceFinish = true;
                }
            }

            if (m_Movement != null)
            {
                m_Movement.OnKeyFrame(nFrameDelta);
            }
        }

        protected void DragFinishHandler(EDragType dragType)
        {
            if (m_bStartPounce)
            {
                if (!m_bForceFinishByInternal)
                {
                    OnDashFinish();
                }
                m_bStartPounce = false;
            }
        }

        protected void OnDashFinish()
        {
            // Config values 2, 3 and 4, rounded, are the delays of the effect, damage and end
            // callbacks, each counted from this call.
            PlayDashAttackAnim();
            // 冲刺攻击开始
            HUSingleton<FrameTimerManager>.Instance.Invoke(MathUtility.RoundToInt(Config.ValueFloatArray[2]), DoDashAttackFx, null);
            // 冲刺攻击击中
            HUSingleton<FrameTimerManager>.Instance.Invoke(MathUtility.RoundToInt(Config.ValueFloatArray[3]), DoDashAttackDamage, null);
            // 冲刺攻击结束
            HUSingleton<FrameTimerManager>.Instance.Invoke(MathUtility.RoundToInt(Config.ValueFloatArray[4]), DoFinishDashAttack, null);
        }

        protected virtual void PlayDashAttackAnim()
        { }

        protected void DoFinishDashAttack(object userData)
        {
            m_bForceFinishByInternal = true;
        }

        protected virtual void DoDashAttackFx(object userData)
        { }

        protected virtual void DoDashAttackDamage(object userData)
        { }

        protected override void Cleanup(ECleanupReason reason)
        {
            base.Cleanup(reason);
            HUSingleton<FrameTimerManager>.Instance.CancelInvoke(DoDashAttackFx);
            HUSingleton<FrameTimerManager>.Instance.CancelInvoke(DoDashAttackDamage);
            HUSingleton<FrameTimerManager>.Instance.CancelInvoke(DoFinishDashAttack);
            m_Movement.Cleanup();
            m_bStartPounce = false;
            if (m_bHasChangeAbility)
            {
                m_Owner.Attr.EnableAbility(EAbilityFlag.BeAttack);
                m_Owner.Attr.DisableBuffStatus(EBuffStatus.ControllImmune);
                m_bHasChangeAbility = false;
            }
            // Unlike OnPhaseFinish, Cleanup also clears the priority target set at spell start.
            m_Owner.Skill.SetPriorityTarget(null);
            m_CacheTarget = null;
        }
    }
}
