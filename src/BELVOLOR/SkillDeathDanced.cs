/*
 * Channelled dash-and-strike skill. When the spell starts, the owner becomes ControllImmune,
 * dashes toward the target up to a configured maximum distance, and three timed area strikes are
 * queued. Each strike damages every actor in a geometry area, plays a hit effect and adds a buff
 * carrying a damage ratio and a life time. OnKeyFrame drives the movement module and stops the
 * dash once the owner is within the target's radius. OnChannelFinish stops the dash and the
 * effect, while OnPhaseFinish and Cleanup also cancel pending strikes and lift the immunity, so
 * those two paths must stay in step.
 */
using System;
using TrueSync;

namespace BELVOLOR
{
    // 死之舞-技能逻辑
    public class SkillDeathDanced : BaseSkill
    {
        /// <summary>
        /// Movement module the skill ticks itself in OnKeyFrame; its finish callback is wired in
        /// OnActivate and cleared in OnDeactivate.
        /// </summary>
        protected MovementModule m_Movement = new MovementModule();
        /// <summary>
        /// True only while a dash started by OnSpellStart is still running; it is cleared by the
        /// drag finish callback and by each stop path.
        /// </summary>
        protected bool m_bStartMovemnet;
        /// <summary>
        /// Records that this skill enabled ControllImmune, so the status is enabled at most once
        /// per cast and disabled only when this flag is set.
        /// </summary>
        protected bool m_bHasChangeAbility;
        protected BaseEffect m_CacheFx;

        public override bool IsSkillControlTransform()
        {
            return true;
        }

        public override void OnActivate()
        {
            base.OnActivate();
            this.m_Movement.OnDragFinishEvent = new Action<EDragType>(this.DragFinishHandler);
        }

        public override void OnDeactivate()
        {
            base.OnDeactivate();
            this.m_Movement.OnDragFinishEvent = null;
        }

        public override void OnPhaseStart()
        {
            base.OnPhaseStart();

            MMLib.HUSingleton<AudioManager>.Instance.Play(Config.SoundArray[0]);
        }

        public override void OnSpellFxStart()
        {
            base.OnSpellFxStart();
            this.m_CacheFx = MMLib.HUSingleton<EffectManager>.Instance.StartEffect(this.m_Owner, this.m_Owner, this.Config.EffectArray[0]);
        }
        
        public override void OnSpellStart()
        {
            base.OnSpellStart();

            // The dash covers the ground gap between the two edges. Centres 5 apart with radii 0.5
            // and 1 leave 3.5, which is then clamped between zero and ValueFloatArray[1].
            FP dragDistance = MathUtility.XZDistance(this.m_Owner.Position, this.Target.Position) - (FP)this.Target.Attr.Radius - (FP)this.m_Owner.Attr.Radius;
            dragDistance = TSMath.Clamp(dragDistance, FP.Zero, (FP)this.Config.ValueFloatArray[1]);

            if(!this.m_bHasChangeAbility)
            {
                this.m_Owner.Attr.EnableBuffStatus(EBuffStatus.ControllImmune);
                this.m_bHasChangeAbility = true;
            }

            this.m_bStartMovemnet = false;
            // With no gap the dash is skipped and the flag stays false, but the strikes are still
            // queued below.
            if (dragDistance > FP.Zero)
            {
                // Speed is the maximum distance over ValueFloatArray[0], so a shorter gap takes
                // proportionally less time. A maximum of 6 over 300 gives 0.02 per unit, and a 3.5
                // gap then lasts 175.
                float speed = this.Config.ValueFloatArray[1] / this.Config.ValueFloatArray[0];
                int duration = MathUtility.RoundToInt(dragDistance / (FP)speed);
                this.m_bStartMovemnet = this.m_Movement.StartDrag(this.m_Owner, this.Target.Position, duration, dragDistance, 0, EDragType.Drag);
            }
            this.m_Owner.Skill.SetPriorityTarget(this.Target);
            this.BeginAttack();
        }

        public override void OnChannelFinish()
        {
            base.OnChannelFinish();

            if (this.m_CacheFx != null)
            {
                this.m_CacheFx.OnStopEffect();
                this.m_CacheFx = null;
            }
            this.m_bStartMovemnet = false;
            this.m_Movement.Cleanup(false);
        }

        public override void OnPhaseFinish()
        {
            base.OnPhaseFinish();

            // Pending strikes are cancelled here as well, so a phase that ends early drops any
            // hits still queued.
            MMLib.HUSingleton<FrameTimerManager>.Instance.CancelInvoke(this.DoAttack);
            if (this.m_CacheFx != null)
            {
                this.m_CacheFx.OnStopEffect();
                this.m_CacheFx = null;
            }
            this.m_bStartMovemnet = false;
            this.m_Movement.Cleanup(false);

            if (this.m_bHasChangeAbility)
            {
                this.m_Owner.Attr.DisableBuffStatus(EBuffStatus.ControllImmune);
                this.m_bHasChangeAbility = false;
            }
        }

        public override void OnKeyFrame(int nFrameDelta)
        {
            base.OnKeyFrame(nFrameDelta);

            // The dash is cut short once the owner's centre comes within the target's radius, even
            // if the planned distance is not used up.
            if (this.m_bStartMovemnet && MathUtility.XZDistance(this.m_Owner.Position, this.Target.Position) <= (FP)this.Target.Attr.Radius)
            {
                this.m_Movement.ForceFinish = true;
            }

            if (this.m_Movement != null)
            {
                this.m_Movement.OnKeyFrame(nFrameDelta);
            }
        }

        protected void DragFinishHandler(EDragType dragType)
        {
            this.m_bStartMovemnet = false;
        }

        protected void BeginAttack()
        {
            // The three strikes fire ValueFloatArray[2], [3] and [4] timer units after the spell
            // starts, each as a separate timer on DoAttack.
            MMLib.HUSingleton<FrameTimerManager>.Instance.Invoke(MathUtility.RoundToInt(this.Config.ValueFloatArray[2]), this.DoAttack);
            MMLib.HUSingleton<FrameTimerManager>.Instance.Invoke(MathUtility.RoundToInt(this.Config.ValueFloatArray[3]), this.DoAttack);
            MMLib.HUSingleton<FrameTimerManager>.Instance.Invoke(MathUtility.RoundToInt(this.Config.ValueFloatArray[4]), this.DoAttack);
        }
        
        protected void DoAttack(object userData)
        {
            // The area template comes from ValueIntArray[2] and is looked up again on every
            // strike.
            GeometryAreaInfoTemplate infoTemplate = MMLib.HUSingleton<GeometryAreaDataProvider>.Instance.GetInfoTemplate(this.Config.ValueIntArray[2]);
            foreach (Actor target in MMLib.HUSingleton<ActorManager>.Instance.FindActorsByArea(this.m_Owner, infoTemplate))
            {
                MMLib.HUSingleton<DamageManager>.Instance.DoHurt(
                                    this.m_Owner, 
                                    target,
                                    this.Config.SkillHurtPercent, 
                                    this.Config.HurtType, 
                                    EHurtBy.Skill, 
                                    "None");

                MMLib.HUSingleton<EffectManager>.Instance.StartEffect(this.m_Owner, target, this.Config.HitEffectID);

                BuffStackData buffStackData = MMLib.HUSingleton<BuffManager>.Instance.AddBuffBySkill(this.m_Owner, 
                                                                                                     target, 
                                                                                                     this, 
                                                                                                     this.Config.BuffArray[0]);
                if (buffStackData != null)
                {
                    // ValueIntArray[0] is a whole percent turned into a ratio, so 20 gives 0.2;
                    // ValueIntArray[1] is the buff life time.
                    buffStackData.SetExtraParam(EStackFloatParam.fDamageModifyRatio, this.Config.ValueIntArray[0] * 0.01f);
                    buffStackData.SetExtraParam(EStackIntParam.nLifeTime, this.Config.ValueIntArray[1]);
                }
            }
        }

        protected override void Cleanup(ECleanupReason reason)
        {
            base.Cleanup(reason);

            MMLib.HUSingleton<FrameTimerManager>.Instance.CancelInvoke(this.DoAttack);

            if (this.m_CacheFx != null)
            {
                this.m_CacheFx.OnStopEffect();
                this.m_CacheFx = null;
            }
            this.m_Movement.Cleanup(false);
            this.m_bStartMovemnet = false;
            if (this.m_bHasChangeAbility)
            {
                this.m_Owner.Attr.DisableBuffStatus(EBuffStatus.ControllImmune);
                this.m_bHasChangeAbility = false;
            }
            // Cleanup also clears the priority target that OnSpellStart set.
            this.m_Owner.Skill.SetPriorityTarget(null);
        }
    }
}
