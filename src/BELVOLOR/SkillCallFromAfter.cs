/*
 * Skill that plays a cast effect and sound, then, after a frame delay, applies buffs to its target
 * and to actors around that target. OnSpellStart schedules OnDelayTrigger through
 * FrameTimerManager. Cleanup cancels that pending call unless the reason is BeBreak. The delayed
 * step gives the target two buffs from the owner. Then, for each nearby actor, it makes the target
 * the caster of one buff and, only when that buff is accepted, adds a further buff from the owner.
 */
using System.Collections.Generic;
using UnityEngine;

namespace BELVOLOR
{
    /// <summary>
    /// 来自身后的召唤（神话技能）
    /// </summary>
    public class SkillCallFromAfter : BaseSkill
    {
        public override void OnSpellFxStart()
        {
            base.OnSpellFxStart();

            EffectManager.Instance.StartEffect(m_Owner, Target, Config.EffectArray[0], false);

            AudioManager.Instance.Play(Config.SoundArray[0]);
        }

        public override void OnSpellStart()
        {
            base.OnSpellStart();
            // The delay in ValueFloatArray[0] is rounded to an integer for the timer, e.g. 500.4
            // becomes 500.
            MMLib.HUSingleton<FrameTimerManager>.Instance.Invoke(MathUtility.RoundToInt(Config.ValueFloatArray[0]), OnDelayTrigger);
        }

        protected void OnDelayTrigger(object userData)
        {
            BuffStackData buffData1 = BuffManager.Instance.AddBuffBySkill(m_Owner, Target, this, Config.BuffArray[1]);
            if (buffData1 != null)
            {
                // Config stores the damage modifier as a whole percent, so 25 becomes a ratio of
                // 0.25.
                buffData1.SetExtraParam(EStackFloatParam.fDamageModifyRatio, Config.ValueIntArray[0] * 0.01f);
                buffData1.SetExtraParam(EStackIntParam.nLifeTime, Config.ValueIntArray[1]);
            }

            BuffStackData buffData2 = BuffManager.Instance.AddBuffBySkill(m_Owner, Target, this, Config.BuffArray[2]);
            if (buffData2 != null)
            {
                buffData2.SetExtraParam(EStackIntParam.nLifeTime, Config.ValueIntArray[2]);
            }

            float fRect = Config.ValueFloatArray[1];
            // Uses the target as the reference actor for team filtering and its position as the
            // centre, with radius ValueFloatArray[1].
            List<Actor> actorPool = ActorManager.Instance.FindActorsByRange(
                this.Target, Target.Position, fRect,
                EUnitTargetTeam.Enemy,
                EUnitTargetType.Leader | EUnitTargetType.Child | EUnitTargetType.Invoked,
                false, ESelectFliter.Ignore_BeAttack_Enemy);

            foreach (Actor other in actorPool)
            {
                bool bAddLifeTime = false;

                BuffStackData buffData3 = BuffManager.Instance.AddBuffBySkill(Target, other, this, Config.BuffArray[0]);
                if (buffData3 != null)
                {
                    buffData3.SetExtraParam(EStackIntParam.nLifeTime, Config.ValueIntArray[1]);
                    bAddLifeTime = true; 
                }

                // The owner's buff is added only when the target-cast buff on this actor was
                // accepted.
                if (bAddLifeTime)
                {
                    BuffStackData buffData = BuffManager.Instance.AddBuffBySkill(m_Owner, other, this, Config.BuffArray[3]);
                    if (buffData != null)
                    {
                        buffData.SetExtraParam(EStackIntParam.nLifeTime, Config.ValueIntArray[2]);
                    }
                }
            }
        }

        protected override void Cleanup(ECleanupReason reason)
        {
            if (reason == ECleanupReason.BeBreak) { return; }

            MMLib.HUSingleton<FrameTimerManager>.Instance.CancelInvoke(OnDelayTrigger);
        }
    }
}
