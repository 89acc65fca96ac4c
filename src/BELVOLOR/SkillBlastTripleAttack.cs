/*
 * An active skill that hits one target three times on a frame-timer schedule and knocks it back on
 * each hit. Phase start gives the caster a buff. Spell start strips the caster's debuffs and
 * queues three hits against the target held at that moment. The third hit also puts a timed buff
 * on the target. Cleanup cancels any hits still waiting, so none fire after the skill is torn
 * down.
 */
using TrueSync;

namespace BELVOLOR
{
    public class SkillBlastTripleAttack : BaseSkill
    {
        public override bool IsSkillControlTransform()
        {
            return true;
        }

        public override void OnPhaseStart()
        {
            base.OnPhaseStart();
            // The self buff uses only a flat value from ValueIntArray[2]; its ratio is 0.
            BuffStackData stackData = MMLib.HUSingleton<BuffManager>.Instance.AddBuffBySkill(m_Owner, m_Owner, this, Config.BuffArray[0]);
            if (stackData != null)
            {
                stackData.SetExtraParam(EStackFloatParam.fAttrModifyRatio, 0.0f);
                stackData.SetExtraParam(EStackIntParam.nAttrModifyValue, Config.ValueIntArray[2]);
            }
        }

        public override void OnSpellFxStart()
        {
            base.OnSpellFxStart();
            MMLib.HUSingleton<EffectManager>.Instance.StartEffect(m_Owner, m_Owner, Config.EffectArray[0], false);
        }

        public override void OnSpellStart()
        {
            base.OnSpellStart();
            m_Owner.Buff.StrongDispelBuffByStatus(EBuffStatus.Debuff);
            // The target is captured here and passed as timer user data, so every later hit
            // strikes this actor even if Target changes before the hit fires.
            Actor lastTarget = Target;
            // Hit one fires at delay 0, hit two after ValueIntArray[0] and hit three after
            // ValueIntArray[1]. Each hit uses its own knockback duration from ValueFloatArray[1],
            // [2] and [3].
            MMLib.HUSingleton<FrameTimerManager>.Instance.Invoke(0, TriggerAttackFirst, lastTarget);
            MMLib.HUSingleton<FrameTimerManager>.Instance.Invoke(Config.ValueIntArray[0], TriggerAttackSecond, lastTarget);
            MMLib.HUSingleton<FrameTimerManager>.Instance.Invoke(Config.ValueIntArray[1], TriggerAttackThird, lastTarget);
        }

        private void TriggerAttackFirst(object userData)
        {
            // User data that is null or not an Actor skips the hit.
            Actor target = userData as Actor;
            if (target == null)
            {
                return;
            }
            ImpactAttackInternal(target, (FP)Config.ValueFloatArray[1]);
        }

        private void TriggerAttackSecond(object userData)
        {
            Actor target = userData as Actor;
            if (target == null)
            {
                return;
            }
            ImpactAttackInternal(target, (FP)Config.ValueFloatArray[2]);
        }

        private void TriggerAttackThird(object userData)
        {
            Actor target = userData as Actor;
            if (target == null)
            {
                return;
            }

            ImpactAttackInternal(target, (FP)Config.ValueFloatArray[3]);
            BuffStackData stackData = MMLib.HUSingleton<BuffManager>.Instance.AddBuffBySkill(m_Owner, target, this, Config.BuffArray[1]);
            if (stackData != null)
            {
                stackData.SetExtraParam(EStackIntParam.nLifeTime, Config.ValueIntArray[3]);
            }
        }

        /// <summary>
        /// Deals the skill's damage, then pushes the target ValueFloatArray[0] units farther along
        /// the caster-to-target line, clipped by GridNavUtility.GetStraightPath, over the given
        /// duration.
        /// </summary>
        private void ImpactAttackInternal(Actor target, FP duration)
        {
            MMLib.HUSingleton<DamageManager>.Instance.DoHurt(m_Owner, target, Config.SkillHurtPercent, Config.HurtType, EHurtBy.Skill, "None", EDamageBehaviour.None);

            TSVector3 dir = (target.Position - m_Owner.Position).normalized;
            // When caster and target share a position, the normalized direction is zero and the
            // end point would equal the target's own position. The caster's facing is used instead
            // so the knockback still moves it.
            if (dir == TSVector3.zero)
            {
                dir = m_Owner.Forward;
            }
            TSVector3 reach = target.Position + dir * (FP)Config.ValueFloatArray[0];
            reach = GridNavUtility.GetStraightPath(target.Position, reach);
            target.Drag.StartDrag(reach, duration, 0, 0, EDragType.Knockback);
        }

        protected override void Cleanup(ECleanupReason reason)
        {
            base.Cleanup(reason);
            // CancelInvoke is keyed by handler, so each of the three pending callbacks must be
            // cancelled on its own.
            MMLib.HUSingleton<FrameTimerManager>.Instance.CancelInvoke(TriggerAttackFirst);
            MMLib.HUSingleton<FrameTimerManager>.Instance.CancelInvoke(TriggerAttackSecond);
            MMLib.HUSingleton<FrameTimerManager>.Instance.CancelInvoke(TriggerAttackThird);
        }
    }
}
