/*
 * Gap-closing attack. OnSpellStart makes the owner unattackable and control-immune, then drags it
 * toward Target unless no gap remains. When the drag ends without an internal forced finish, or at
 * once when there is no gap, OnBeginPounceAttack schedules the effect, the damage and the finish
 * flag on frame timers. OnPhaseFinish and Cleanup cancel those timers, stop the movement and give
 * the abilities back. SkillPounceAttack is a separate instant strike.
 */
using UnityEngine;
using MMLib;
using TrueSync;

namespace BELVOLOR
{
    public class SkillPounce : BaseSkill
    {
        /// <summary>
        /// True while a started drag is running; DragFinishHandler acts only in that case.
        /// </summary>
        protected bool m_bStartPounce;
        /// <summary>
        /// Records that the ability and immunity changes were applied, so they are applied once and
        /// undone once.
        /// </summary>
        protected bool m_bHasChangeAbility;

        protected MovementModule m_Movement = new MovementModule();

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
            // Gap to the target's edge, clamped from 0 to ValueFloatArray[1]: 6 apart with radius
            // 1 gives 5, which becomes 4 when the cap is 4.
            FP realDistance = MathUtility.XZDistance(m_Owner.Position, Target.Position) - (FP)Target.Attr.Radius;
            realDistance = TSMath.Clamp(realDistance, 0, (FP)Config.ValueFloatArray[1]);
            if (!m_bHasChangeAbility)
            {
                m_Owner.Attr.DisableAbility(EAbilityFlag.BeAttack);
                m_Owner.Attr.EnableBuffStatus(EBuffStatus.ControllImmune);
                m_bHasChangeAbility = true;
            }
            if (realDistance > FP.Zero)
            {
                //传入参数为 移动时间，转为帧
                float time = Config.ValueFloatArray[1] / Config.ValueFloatArray[0];
                // With ValueFloatArray[1] at 4 and [0] at 2, time is 2, so a gap of 4 gives 2
                // frames.
                int frames = (realDistance / ((FP)time)).AsInt();
                // Stores StartDrag's result; if it is false, a later drag finish will not start
                // the attack.
                m_bStartPounce = m_Movement.StartDrag(m_Owner, Target.Position, frames, realDistance, 0, EDragType.Drag);
            }
            else
            {
                // The owner already touches the target's edge, so the strike starts without
                // moving.
                OnBeginPounceAttack();
            }
            m_Owner.Skill.SetPriorityTarget(Target);
        }

        public override void OnPhaseFinish()
        {
            base.OnPhaseFinish();
            HUSingleton<FrameTimerManager>.Instance.CancelInvoke(DoPounceAttackFx);
            HUSingleton<FrameTimerManager>.Instance.CancelInvoke(DoDamage);
            HUSingleton<FrameTimerManager>.Instance.CancelInvoke(DoFinishPounceAttack);

            // The timers are cancelled first, so a pending DoDamage cannot land after the phase
            // ends.
            m_bStartPounce = false;
            m_Movement.Cleanup(false);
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
                // A dead target ends the drag with the internal flag set, so DragFinishHandler
                // skips the strike. Reaching the target's radius ends the drag early but still
                // strikes.
                if (Target.IsLogicDeath())
                {
                    m_bForceFinishByInternal = true;
                    m_Movement.ForceFinish = true;
                }
                else if (MathUtility.XZDistance(m_Owner.Position, Target.Position) <= (FP)Target.Attr.Radius)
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
                    OnBeginPounceAttack();
                }
                m_bStartPounce = false;
            }
        }

        /// <summary>
        /// The three offsets, ValueFloatArray[2] to [4], are rounded to frame counts from now.
        /// </summary>
        protected void OnBeginPounceAttack()
        {
            m_Owner.PlayAnimation(EAnimType.Cast_4);
            HUSingleton<FrameTimerManager>.Instance.Invoke(MathUtility.RoundToInt(Config.ValueFloatArray[2]), DoPounceAttackFx);
            HUSingleton<FrameTimerManager>.Instance.Invoke(MathUtility.RoundToInt(Config.ValueFloatArray[3]), DoDamage);
            HUSingleton<FrameTimerManager>.Instance.Invoke(MathUtility.RoundToInt(Config.ValueFloatArray[4]), DoFinishPounceAttack);
        }

        protected void DoFinishPounceAttack(object userData)
        {
            // Sets the inherited flag that OnKeyFrame also sets when the target dies.
            m_bForceFinishByInternal = true;
        }

        protected void DoPounceAttackFx(object userData)
        {
            HUSingleton<EffectManager>.Instance.StartEffect(m_Owner, m_Owner, Config.EffectArray[0]);
        }

        protected void DoDamage(object userData)
        {
            HUSingleton<AudioManager>.Instance.Play(Config.SoundArray[0]);
            HUSingleton<DamageManager>.Instance.DoHurt(m_Owner, Target, Config.SkillHurtPercent, Config.HurtType, EHurtBy.Skill);
            HUSingleton<EffectManager>.Instance.StartEffect(m_Owner, Target, Config.HitEffectID);

            BuffStackData buffData = HUSingleton<BuffManager>.Instance.AddBuffBySkill(m_Owner, Target, this, Config.BuffArray[0]);
            if (buffData != null)
            {
                // Flat reduction: a ValueIntArray[0] of 30 gives -30 on the attribute type from
                // ValueIntArray[1].
                buffData.SetExtraParam(EStackIntParam.nAttrModifyValue, -Config.ValueIntArray[0]);
                buffData.SetExtraParam(EStackFloatParam.fAttrModifyRatio, 0f);
                buffData.SetExtraParam(EStackIntParam.nAttrTypeValue, Config.ValueIntArray[1]);
                buffData.SetExtraParam(EStackIntParam.nLifeTime, Config.ValueIntArray[2]);
            }
        }

        protected override void Cleanup(ECleanupReason reason)
        {
            base.Cleanup(reason);
            HUSingleton<FrameTimerManager>.Instance.CancelInvoke(DoPounceAttackFx);
            HUSingleton<FrameTimerManager>.Instance.CancelInvoke(DoDamage);
            HUSingleton<FrameTimerManager>.Instance.CancelInvoke(DoFinishPounceAttack);
            m_Movement.Cleanup(false);
            m_bStartPounce = false;

            if (m_bHasChangeAbility)
            {
                m_Owner.Attr.EnableAbility(EAbilityFlag.BeAttack);
                m_Owner.Attr.DisableBuffStatus(EBuffStatus.ControllImmune);
                m_bHasChangeAbility = false;
            }
            // Also clears the priority target set in OnSpellStart, which OnPhaseFinish leaves in
            // place.
            m_Owner.Skill.SetPriorityTarget(null);
        }
    }


    /// <summary>
    /// Instant strike with no movement; it always deals PhysicalDamage, whatever Config.HurtType
    /// holds.
    /// </summary>
    public class SkillPounceAttack : BaseSkill
    {
        public override void OnSpellStart()
        {
            base.OnSpellStart();
            HUSingleton<EffectManager>.Instance.StartEffect(m_Owner, m_Owner, Config.EffectArray[0]);
            HUSingleton<DamageManager>.Instance.DoHurt(m_Owner, Target, Config.SkillHurtPercent, EHurtType.PhysicalDamage, EHurtBy.Skill);
            HUSingleton<EffectManager>.Instance.StartEffect(m_Owner, Target, Config.HitEffectID);
        }
    }
}
