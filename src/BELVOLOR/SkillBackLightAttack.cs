/*
 * Pounce skill that blinks the owner to the far side of its target and strikes from there.
 * InitParams turns the first three float config values into frame timings for the base pounce, and
 * the blink helpers decide where the owner lands and which way it faces. OnAttackPre schedules a
 * delayed attack effect, and OnHit knocks the cached target away and damages it. Cleanup cancels
 * the pending effect timer so it cannot fire after the skill ends.
 */
using System;
using TrueSync;

namespace BELVOLOR
{
    // 背光一击-技能逻辑
    public class SkillBackLightAttack : SkillTemplatePounce
    {
        protected override void InitParams()
        {
            // Float config entries 0, 1 and 2 are rounded to whole values and stored as the
            // pre-blink, post-blink and attack-point times.
            this.m_nTimeBlinkPre = MathUtility.RoundToInt(this.Config.ValueFloatArray[0]);
            this.m_nTimeBlinkPost = MathUtility.RoundToInt(this.Config.ValueFloatArray[1]);
            this.m_nTimeAttackPoint = MathUtility.RoundToInt(this.Config.ValueFloatArray[2]);
        }

        protected override TSVector3 CalculateBlinkPosition(Actor target)
        {
            TSVector3 vector = target.Position - this.m_Owner.Position;
            vector.y = FP.Zero;
            vector.Normalize();
            // The owner-to-target direction is flattened to the ground plane, and the owner is
            // then placed past the target by the sum of both radii. For an owner at (0,0,0), a
            // target at (4,0,0) and radii of 0.5 each, the blink lands at (5,0,0).
            return target.Position + vector * (FP)(this.m_Owner.Attr.Radius + target.Attr.Radius);
        }

        protected override TSQuaternion CalculateBlinkRotation(Actor target)
        {
            TSVector3 vector = target.Position - this.m_Owner.Position;
            vector.y = FP.Zero;
            vector.Normalize();
            // Looking along the reversed direction turns the owner, now on the far side, back
            // toward the target.
            return TSQuaternion.LookRotation(-vector);
        }

        protected override void OnBlinkFinish()
        {
            this.m_Owner.PlayAnimation(this.Config.AnimType, this.Config.ValueFloatArray[3]);
        }

        protected override void OnAttackPre(Actor target)
        {
            base.OnAttackPre(target);

            // The effect fires ValueFloatArray[4] timer units after the attack starts, with the
            // target passed through as user data.
            MMLib.HUSingleton<FrameTimerManager>.Instance.Invoke
                (MathUtility.RoundToInt(this.Config.ValueFloatArray[4]), this.PlayAttackFx, target);
        }

        protected void PlayAttackFx(object userData)
        {
            Actor target = userData as Actor;
            MMLib.HUSingleton<EffectManager>.Instance.StartEffect(this.m_Owner, target, this.Config.EffectArray[1]);
        }

        protected override void OnHit()
        {
            if (this.m_TargetCache != null)
            {
                TSVector3 position = this.Target.Position;
                TSVector3 normalized = (position - m_Owner.Position).normalized;
                // The knockback pushes along the owner-to-target line by ValueFloatArray[5]. The
                // end point goes through GridNavUtility.GetStraightPath before the drag starts,
                // and the drag lasts ValueFloatArray[6].
                TSVector3 targetPosition = position + normalized * (FP)this.Config.ValueFloatArray[5];
                targetPosition = GridNavUtility.GetStraightPath(position, targetPosition);
                this.m_TargetCache.Drag.StartDrag(targetPosition, (FP)this.Config.ValueFloatArray[6], FP.Zero, FP.Zero, EDragType.Knockback);
            }
            MMLib.HUSingleton<DamageManager>.Instance.DoHurt(this.m_Owner, this.m_TargetCache, this.Config.SkillHurtPercent, this.Config.HurtType, EHurtBy.Skill, "None");
        }

        protected override void Cleanup(ECleanupReason reason)
        {
            base.Cleanup(reason);

            MMLib.HUSingleton<FrameTimerManager>.Instance.CancelInvoke(this.PlayAttackFx);
        }
    }
}
