/*
 * Basic attack that picks its target, cycles its animation and reports timings for each animation.
 * Target choice goes forced target first, then a cached priority target, then an area search.
 * OnPhasePre rolls a crit against that target and sets m_State. OnPhaseStart plays that state, and
 * CPTime, Duration and FxCPTime read it to choose their timings from the config. Subclasses such
 * as the melee attack read m_State again at the spell point.
 */
using System.Collections.Generic;
using MMLib;

namespace BELVOLOR
{
    public class NormalAttack : BaseSkill
    {
        /// <summary>
        /// Counts consecutive non-critical swings; OnPhasePre resets it to 0 on a crit or after the
        /// Attack_2 swing.
        /// </summary>
        protected int m_nAttackIndex;
        protected EAnimType m_State;
        protected Actor m_PriorityTarget;
        /// <summary>
        /// When set, this target wins over all other selection until SetForceAttackTarget(null) is
        /// called.
        /// </summary>
        protected Actor m_ForceAttackTarget;
        
        public void SetForceAttackTarget(Actor target)
        {
            m_ForceAttackTarget = target;
        }
        
        public void SetPriorityTarget(Actor priorityTarget)
        {
            m_PriorityTarget = priorityTarget;
        }
        
        public override List<Actor> FindTendencyTargetsPrePhase()
        {
            // The same list object is cleared and returned on every call, so a returned reference
            // changes on the next call.
            m_TendencyTargets.Clear();

            if (m_ForceAttackTarget != null)
            {
                m_TendencyTargets.Add(m_ForceAttackTarget);

                return m_TendencyTargets;
            }

            // The cached priority target is kept across calls and replaced only when
            // NeedSeekPriorityTarget rejects it; the search may return null, which leaves the list
            // empty.
            if (NeedSeekPriorityTarget())
            {
                m_PriorityTarget = HUSingleton<ActorManager>.Instance.FindActorByArea(m_Owner, Config.AreaData, EAreaType.Unlimited);
            }

            if (m_PriorityTarget != null)
            {
                m_TendencyTargets.Add(m_PriorityTarget);
            }

            return m_TendencyTargets;
        }
        
        private bool NeedSeekPriorityTarget()
        {
            if (m_PriorityTarget == null)
            {
                return true;
            }

            if (m_PriorityTarget.IsLogicDeath())
            {
                return true;
            }

            if (!m_PriorityTarget.Attr.IsEnableAbility(EAbilityFlag.BeAttack))
            {
                return true;
            }

            // Invisible actors are rejected only when they are in another camp; an invisible ally
            // stays a valid target.
            if (!m_PriorityTarget.View.Visible && m_Owner.CampType != m_PriorityTarget.CampType)
            {
                return true;
            }

            return false;
        }

        public override void OnPhasePre()
        {
            base.OnPhasePre();

            // A crit wins over the combo count and restarts it, so the four-swing cycle begins
            // again from index 0.
            if (HUSingleton<DamageManager>.Instance.IsHitCrit(m_Owner, Target))
            {
                m_State = EAnimType.Critical;
                m_nAttackIndex = 0;
                return;
            }

            // An index of 0 to 3 plays Attack_1 and rises to 1 to 4; an index of 4 plays Attack_2
            // and resets. Starting from 0, this gives four Attack_1 swings, then one Attack_2,
            // then the cycle repeats.
            if (m_nAttackIndex <= 3)
            {
                m_nAttackIndex++;
                m_State = EAnimType.Attack_1;
            }
            else
            {
                m_nAttackIndex = 0;
                m_State = EAnimType.Attack_2;
            }
        }
        
        public override void OnPhaseStart()
        {
            m_bForceFinishByInternal = false;
            // m_State must already be set by OnPhasePre; before any phase it holds the enum's
            // default value.
            m_Owner.PlayAnimation(m_State, 0.0f);
        }

        public override void OnSpellStart()
        {
            base.OnSpellStart();
            if (Config.SoundArray != null && Config.SoundArray.Length >= 1)
            {
                HUSingleton<AudioManager>.Instance.Play((int) Config.SoundArray[0]);
            }
        }

        public override int CPTime
        {
            get
            {
                // Overrides need at least four ValueIntArray entries: Attack_2 takes [0] and
                // Critical takes [2]; Attack_1 and any other state keep the base CPTime.
                if (Config.ValueIntArray.Length < 4)
                {
                    return Config.CPTime;
                }
                switch (m_State)
                {
                    case EAnimType.Attack_1:
                        return Config.CPTime;
                    case EAnimType.Attack_2:
                        return Config.ValueIntArray[0];
                    case EAnimType.Critical:
                        return Config.ValueIntArray[2];
                    default:
                        return Config.CPTime;
                }
            }
        }

        public override int Duration
        {
            get
            {
                // Uses the same layout as CPTime: Attack_2 uses [1] and Critical uses [3].
                if (Config.ValueIntArray.Length < 4)
                {
                    return Config.Duration;
                }
                switch (m_State)
                {
                    case EAnimType.Attack_1:
                        return Config.Duration;
                    case EAnimType.Attack_2:
                        return Config.ValueIntArray[1];
                    case EAnimType.Critical:
                        return Config.ValueIntArray[3];
                    default:
                        return Config.Duration;
                }                
            }
        }

        public override int FxCPTime
        {
            get
            {
                // Needs six entries; Attack_2 uses [4] and Critical uses [5].
                if (Config.ValueIntArray.Length < 6)
                {
                    return Config.FxCPTime;
                }
                switch (m_State)
                {
                    case EAnimType.Attack_1:
                        return Config.FxCPTime;
                    case EAnimType.Attack_2:
                        return Config.ValueIntArray[4];
                    case EAnimType.Critical:
                        return Config.ValueIntArray[5];
                    default:
                        return Config.Duration;
                }                  
            }
        }
        
    }
}
