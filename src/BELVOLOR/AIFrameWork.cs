/*
 * Runs one skill cast as a behaviour-tree action. On entry it looks up the skill chosen in the AI
 * working data, copies its timing config into a per-node ContextActionSkill, charges energy and
 * fires the enter events. Each tick moves a timer through the pre-spell, optional channel and
 * post-spell phases. Exit cleans up, and on cancel it runs the break callbacks and may refund
 * energy. Every phase change goes through NotifySkillPhaseStateChange to both the owner's skill
 * component and the ActorManager singleton. The owner's Skill.CurrentSkill, character status and
 * closeup registration are shared state that entry sets and exit clears.
 */
using MMLib;
using MMLib.BehaviorTree;
using System.Collections.Generic;
using TrueSync;
using UnityEngine;

namespace BELVOLOR
{
    /// <summary>
    /// Per-node context fetched with GetUserContextData. Its timing fields are all compared against
    /// nAbilityCastTimer, which adds up nFrameDelta. It also holds the phase states, the energy
    /// charged up front and the closeup state.
    /// </summary>
    public class ContextActionSkill
    {
        public int nAbilityCastPoint;
        public int nAbilityChannelTime;
        public int nAbilityDuration;
        public int nAbilityCastTimer;
        public DecalView IndicatorDecal;
        public BaseSkill CurrentSkill;
        public ESkillState eSkillState;
        public ESpellFxState eSpellFxState;
        public int nAbilityFxCastPoint;

        public int nAdvanceCostEnergy;

        public ECloseupState CloseupState;
        public int nAbilityCloseupPoint;
    }

    public class ActionSkill : MMActionNode
    {
        protected override void OnEnter(MMWorkingData wData)
        {
            base.OnEnter(wData);
            AIFrameWorkingData data = wData as AIFrameWorkingData;
            ContextActionSkill userData = GetUserContextData<ContextActionSkill>(wData);
            BaseSkill skill = data.Owner.Skill.GetSkillBySkillID(data.ActiveSkillID);
            userData.eSkillState = ESkillState.PreSpell;
            userData.CurrentSkill = skill;
            userData.eSpellFxState = ESpellFxState.PreSpell;

            // Skill.CurrentSkill is set before the first notification because
            // NotifySkillPhaseStateChange reads the skill from the owner, so listeners see the new
            // skill moving from Pending to PreSpell.
            data.Owner.Skill.CurrentSkill = userData.CurrentSkill;
            NotifySkillPhaseStateChange(data.Owner, ESkillState.Pending, userData.eSkillState);
            data.Owner.Attr.CurrentCharacterStatus = ECharacterStatus.SkillPre;

            // Unit-aimed channel skills take the request's target list and point-aimed ones take
            // the request's point. A skill with neither bit gets neither.
            if (userData.CurrentSkill.Config.SkillBehavior.ContainsBit(EAbilityBehavior.ChannelAimNavUnit))
            {
                userData.CurrentSkill.SetTargets(data.TargetList);
            }
            else if (userData.CurrentSkill.Config.SkillBehavior.ContainsBit(EAbilityBehavior.ChannelAimNavPoint))
            {
                userData.CurrentSkill.SetTargetPosition(data.PointPosition);
            }

            data.Owner.Skill.CurrentSkill = userData.CurrentSkill;
            userData.CurrentSkill.OnPhaseStart();
            // The timer restarts at zero. Every threshold below is an absolute offset from cast
            // start, not the length of a single phase.
            userData.nAbilityCastTimer = 0;
            userData.nAbilityCastPoint = userData.CurrentSkill.Config.CPTime;
            userData.nAbilityDuration = userData.CurrentSkill.Config.Duration;
            userData.nAbilityChannelTime = userData.CurrentSkill.Config.ChannelTime;
            userData.nAbilityFxCastPoint = userData.CurrentSkill.Config.FxCPTime;
            userData.nAbilityCloseupPoint = userData.CurrentSkill.Config.CloseupTime;

            data.Owner.SetTargets(data.TargetList);

            // 扣费
            userData.nAdvanceCostEnergy = userData.CurrentSkill.GetSkillCost();
            // Energy is charged at cast start and remembered, so OnExit can give it back if the
            // cast is cancelled before the cast point.
            data.Owner.CostEnergy(userData.nAdvanceCostEnergy);

            if (data.Owner.Skill.OnEnterSkillPhaseEvent != null)
            {
                data.Owner.Skill.OnEnterSkillPhaseEvent(userData.CurrentSkill);
            }

            if (HUSingleton<ActorManager>.Instance.OnEnterSkillPhaseEvent != null)
            {
                HUSingleton<ActorManager>.Instance.OnEnterSkillPhaseEvent(data.Owner, userData.CurrentSkill);
            }

            // A closeup is only attempted after all enter events have run; see BeginCloseup.
            BeginCloseup(data, userData);
        }

        protected override int OnExecute(MMWorkingData wData)
        {
            AIFrameWorkingData data = wData as AIFrameWorkingData;
            ContextActionSkill userData = GetUserContextData<ContextActionSkill>(wData);

            // A context with no skill finishes at once.
            if (userData.CurrentSkill == null)
            {
                return (int)ENodeState.Success;
            }

            userData.nAbilityCastTimer += data.nFrameDelta;
            if (userData.CloseupState == ECloseupState.Closeup && userData.nAbilityCastTimer >= userData.nAbilityCloseupPoint)
            {
                FinishCloseup(data, userData);
            }

            // The checks below are sequential ifs, not else-ifs, so several phases can pass in one
            // tick. With CPTime 0 and Duration 0, the first tick goes PreSpell to PostSpell to
            // Pending and returns Success.
            if (userData.eSpellFxState == ESpellFxState.PreSpell
                && userData.nAbilityCastTimer >= userData.nAbilityFxCastPoint)
            {
                userData.eSpellFxState = ESpellFxState.Pending;
                userData.CurrentSkill.OnSpellFxStart();
            }

            // Example with CPTime 300, ChannelTime 500, Duration 1200 and a frame delta of 100:
            // the spell fires on the tick reaching 300, channelling stops on the first tick above
            // 800 (900, strict >), and the cast ends at 1200.
            if (userData.eSkillState == ESkillState.PreSpell
                && userData.nAbilityCastTimer >= userData.nAbilityCastPoint)
            {
                if (userData.CurrentSkill.Config.SkillBehavior.ContainsBit(EAbilityBehavior.Channelled))
                {
                    userData.eSkillState = ESkillState.Channeling;
                }
                else
                {
                    userData.eSkillState = ESkillState.PostSpell;
                }
                userData.CurrentSkill.OnSpellStart();
                userData.CurrentSkill.OnSpellStartPost();
                NotifySkillPhaseStateChange(data.Owner, ESkillState.PreSpell, userData.eSkillState);
                data.Owner.Attr.CurrentCharacterStatus = userData.eSkillState == ESkillState.Channeling ? ECharacterStatus.SkillChanelling : ECharacterStatus.SkillPost;
            }

            // Channelling ends when the timer passes the cast point plus channel time, or when the
            // skill sets ForceFinishByInteral. Otherwise the skill gets this tick's delta.
            if (userData.eSkillState == ESkillState.Channeling)
            {
                if (userData.nAbilityCastTimer > userData.nAbilityCastPoint + userData.nAbilityChannelTime
                    || userData.CurrentSkill.ForceFinishByInteral)
                {
                    userData.eSkillState = ESkillState.PostSpell;
                    userData.CurrentSkill.OnChannelFinish();
                    NotifySkillPhaseStateChange(data.Owner, ESkillState.Channeling, userData.eSkillState);
                    data.Owner.Attr.CurrentCharacterStatus = ECharacterStatus.SkillPost;
                    if (userData.IndicatorDecal != null)
                    {
                        userData.IndicatorDecal.SetVisible(false);
                    }
                }
                else
                {
                    userData.CurrentSkill.OnChanneling(data.nFrameDelta);
                }
            }

            if (userData.eSkillState == ESkillState.PostSpell)
            {
                // Duration counts from cast start, so post-spell lasts only what is left of
                // Duration after the cast point and channel. ForceFinishByInteral also ends it.
                if (userData.nAbilityCastTimer >= userData.nAbilityDuration
                    || userData.CurrentSkill.ForceFinishByInteral)
                {
                    userData.eSkillState = ESkillState.Pending;
                    NotifySkillPhaseStateChange(data.Owner, ESkillState.PostSpell, userData.eSkillState);
                    data.Owner.Attr.CurrentCharacterStatus = ECharacterStatus.Idle;
                }
            }

            // Pending here means the cast is complete; Running keeps the node ticking.
            if (userData.eSkillState == ESkillState.Pending)
            {
                return (int)ENodeState.Success;
            }

            return (int)ENodeState.Running;
        }

        protected override void OnExit(MMWorkingData wData, int runningStatus)
        {
            base.OnExit(wData, runningStatus);

            AIFrameWorkingData data = wData as AIFrameWorkingData;
            ContextActionSkill userData = GetUserContextData<ContextActionSkill>(wData);
            if (userData.IndicatorDecal != null)
            {
                userData.IndicatorDecal.SetVisible(false);
            }

            // Only a UserCancel exit runs the break callbacks. The refund applies only while still
            // in PreSpell, before the spell fired, and goes to the owner's team.
            if (runningStatus == (int)ENodeState.UserCancel)
            {
                userData.CurrentSkill.OnBreak();
                if (userData.eSkillState == ESkillState.Channeling)
                {
                    userData.CurrentSkill.OnChannelBreak();
                }
                if (userData.eSkillState == ESkillState.PreSpell)
                {
                    if (userData.nAdvanceCostEnergy > 0)
                    {
                        data.Owner.Team.AddEnergy(userData.nAdvanceCostEnergy);
                        userData.nAdvanceCostEnergy = 0;
                    }
                }
            }

            // Any unfinished phase is closed with a move to Pending. This has to come before
            // Skill.CurrentSkill is cleared, because the notifier reads it.
            if (userData.eSkillState != ESkillState.Pending)
            {
                NotifySkillPhaseStateChange(data.Owner, userData.eSkillState, ESkillState.Pending);
                userData.eSkillState = ESkillState.Pending;
            }
            
            data.Owner.ResetAnimationSpeed(EAnimType.Cast_1);
            data.Owner.ResetAnimationSpeed(EAnimType.Cast_2);
            // Cleanup runs in this order: the manual-skill entry, the closeup, the phase-finish
            // callback, then both skill references, the targets and the idle status.
            data.Owner.AI.RemoveManualSkill(userData.CurrentSkill.Config.SkillId);
            FinishCloseup(data, userData);
            userData.CurrentSkill.OnPhaseFinish();
            userData.CurrentSkill = null;
            data.Owner.Skill.CurrentSkill = null;
            data.Owner.ClearTargets();
            data.Owner.Attr.CurrentCharacterStatus = ECharacterStatus.Idle;
        }

        /// <summary>
        /// Raises the per-owner event first, then the global ActorManager one, each only if it has
        /// subscribers. The skill passed along is read from owner.Skill.CurrentSkill, not from the
        /// node context.
        /// </summary>
        protected void NotifySkillPhaseStateChange(Actor owner, ESkillState form, ESkillState to)
        {
            if (owner.Skill.OnSkillPhaseChangeEvent != null)
            {
                owner.Skill.OnSkillPhaseChangeEvent(owner.Skill.CurrentSkill, form, to);
            }

            if (HUSingleton<ActorManager>.Instance.OnSkillPhaseChangeEvent != null)
            {
                HUSingleton<ActorManager>.Instance.OnSkillPhaseChangeEvent(owner, owner.Skill.CurrentSkill, form, to);
            }
        }

        /// <summary>
        /// Returns the first actor in the list, or null for a null or empty list.
        /// </summary>
        private Actor GetTarget(List<Actor> targetList)
        {
            if (targetList == null || targetList.Count <= 0)
            {
                return null;
            }
            return targetList[0];
        }

        /// <summary>
        /// A closeup is requested only for skills with the Dynamic behavior bit. The state becomes
        /// Closeup only when the CloseupManager reports Success; otherwise it stays Pending and
        /// nothing is removed later.
        /// </summary>
        private void BeginCloseup(AIFrameWorkingData data, ContextActionSkill userData)
        {
            userData.CloseupState = ECloseupState.Pending;
            if (userData.CurrentSkill.Config.SkillBehavior.ContainsBit(EAbilityBehavior.Dynamic)
                && HUSingleton<CloseupManager>.Instance.TryAddCloseup(data.Owner) == EAddCloseupResult.Success)
            {
                userData.CloseupState = ECloseupState.Closeup;
            }
        }

        /// <summary>
        /// Removes the owner from the CloseupManager only when this node added it. Calls at the
        /// closeup point in OnExecute and again in OnExit therefore remove it once.
        /// </summary>
        private void FinishCloseup(AIFrameWorkingData data, ContextActionSkill userData)
        {
            if (userData.CloseupState == ECloseupState.Closeup)
            {
                HUSingleton<CloseupManager>.Instance.RemoveCloseup(data.Owner);
                userData.CloseupState = ECloseupState.Pending;
            }
        }
    }
}
