/*
 * Runs team-level AI on top of the per-actor decisions. A state machine holds one TeamState per
 * ETeamAIType; ChangeState switches directly, and the only configured automatic transition moves
 * ExitNav to FightNav on a key frame. ForecastingDecision first advances the skill sequence, a
 * five-slot rotation of members that decides which single manual skill waits to be cast, then
 * forecasts every actor. PlanningDecision runs only in Fight and fits flag-256 skill requests to
 * the team's energy, turning the rest into normal attacks. OnKeyFrame drives the state machine,
 * then every actor's key frame.
 */
using MMLib;
using FensaVel.AISystem.FSM;
using System;
using System.Collections.Generic;

namespace BELVOLOR
{
    public class AIDecisionTeam
    {
        /// <summary>
        /// One instance of each team state per team, also registered in m_AIStateDict.
        /// </summary>
        public class States
        {
            public TeamState Pending;
            public TeamState ExitNav;
            public TeamState Nav;
            public TeamState FightNav;
            public TeamState FightAssembly;
            public TeamState Fight;
        }

        protected List<Actor> m_RequestActorList = new List<Actor>();

        /// <summary>
        /// 请求战斗的角色列表
        /// </summary>
        public List<Actor> RequestActors
        {
            get { return m_RequestActorList; }
        }

        protected BaseTeam  m_Team;
        protected bool m_bTriggerEnterRoomArea;

        protected States State;
        protected StateMachine StateMachine;
        /// <summary>
        /// Cached key-frame transition, processed after each state key frame.
        /// </summary>
        protected Transition m_TransitionOnKeyFrame;
        /// <summary>
        /// The one manual skill the sequence currently marks WaitSpell; IsSkillAvaliable compares
        /// against it.
        /// </summary>
        protected BaseSkill m_CurrentAvaliableSkill;

        /// <summary>
        /// Keyed by the int value of ETeamAIType.
        /// </summary>
        protected Dictionary<int, TeamState> m_AIStateDict = new Dictionary<int, TeamState>();

        public TeamState CurrentState
        {
            get { return StateMachine.CurrentState as TeamState; }
        }

        /// <summary>
        /// InitStateMachine must run first because it fills m_AIStateDict, and ChangeState ignores
        /// types missing from it.
        /// </summary>
        public AIDecisionTeam(BaseTeam team)
        {
            m_Team = team;
            InitStateMachine();
            ChangeState(ETeamAIType.Pending);

            m_SkillSequenceOwners = new Actor[5];
        }

        protected void  SetupStates()
        {
            State = new States();
            State.Pending = new TeamStatePending(m_Team, StateMachine);
            State.ExitNav = new TeamStateExitNav(m_Team, StateMachine);
            State.Nav = new TeamStateNav(m_Team, StateMachine);
            State.FightNav = new TeamStateFightNav(m_Team, StateMachine);
            State.FightAssembly = new TeamStateFightAssembly(m_Team, StateMachine);
            State.Fight = new TeamStateFight(m_Team, StateMachine);

            m_AIStateDict.Add((int)ETeamAIType.Pending, State.Pending);
            m_AIStateDict.Add((int)ETeamAIType.ExitNav , State.ExitNav );
            m_AIStateDict.Add((int)ETeamAIType.Nav, State.Nav);
            m_AIStateDict.Add((int)ETeamAIType.FightNav, State.FightNav);
            m_AIStateDict.Add((int)ETeamAIType.FightAssembly, State.FightAssembly);
            m_AIStateDict.Add((int)ETeamAIType.Fight, State.Fight);
        }

        protected void InitStateMachine()
        {
            StateMachine = new StateMachine();
            SetupStates();

            // ExitNav moves to FightNav once its IsFinish is set, unless the enemy team is a
            // BossTeam, in which case it stays until ChangeState is called.
            StateMachine.Configure(State.ExitNav).AddTransition<TriggerOnKeyFrame>(State.FightNav, 
                () => { return State.ExitNav.IsFinish && !(MMLib.HUSingleton<TeamManager>.Instance.EnemyTeam is BossTeam); });
            m_TransitionOnKeyFrame = StateMachine.GetTransition<TriggerOnKeyFrame>();
        }

        /// <summary>
        /// True only when the current state has the given type and reports IsFinish.
        /// </summary>
        public bool IsCurrentStateFinish(ETeamAIType type)
        {
            TeamState state = StateMachine.CurrentState as TeamState;
            return state.Type == type && state.IsFinish;
        }

        public void ChangeState(ETeamAIType type)
        {
            TeamState state = null;
            if(m_AIStateDict.TryGetValue((int)type, out state))
            {
                StateMachine.ChangeState(state);
            }
        }

        /// <summary>
        /// Advances the skill sequence before any forecast, so IsSkillAvaliable checks made during
        /// them see this frame's offered skill. Order: each member, then its children, then pet,
        /// then commander.
        /// </summary>
        public void ForecastingDecision(int nFrameDelta)
        {
            UpdateSkillSequence();

            int nCount = m_Team.Members.Count;
            for (int i = 0; i < nCount; ++i)
            {
                Actor actor = m_Team.Members[i];
                if (actor != null)
                {
                    actor.AI.ForecastingDecision(nFrameDelta);
                    foreach (var child in actor.Childs)
                    {
                        if(child != null)
                        {
                            child.AI.ForecastingDecision(nFrameDelta);
                        }
                    }
                }
            }
            if (m_Team.Pet != null)
                m_Team.Pet.AI.ForecastingDecision(nFrameDelta);
            if (m_Team.Commander != null)
                m_Team.Commander.AI.ForecastingDecision(nFrameDelta);
        }

        /// <summary>
        /// The state machine and its transition run before the actors, so actor key frames see the
        /// team state this key frame settled on.
        /// </summary>
        public void OnKeyFrame(int nFrameDelta)
        {
            StateMachine.OnKeyFrame(nFrameDelta);
            if (m_TransitionOnKeyFrame != null)
            {
                m_TransitionOnKeyFrame.Process(StateMachine);
            }

            int nCount = m_Team.Members.Count;
            for(int i=0;i<nCount;++i)
            {
                Actor actor = m_Team.Members[i];
                if (actor != null)
                {
                    actor.AI.OnKeyFrame(nFrameDelta);

                    foreach (var child in actor.Childs)
                    {
                        if (child != null)
                        {
                            child.AI.OnKeyFrame(nFrameDelta);
                        }
                    }
                }
            }
            if (m_Team.Pet != null)
                m_Team.Pet.AI.OnKeyFrame(nFrameDelta);
            if (m_Team.Commander != null)
                m_Team.Commander.AI.OnKeyFrame(nFrameDelta);
        }

        /// <summary>
        /// Only members are affected; children, pet and commander are not.
        /// </summary>
        public void ChangeMemberAlert(bool bAlert)
        {
            int nCount = m_Team.Members.Count;
            for (int i = 0; i < nCount; ++i)
            {
                Actor actor = m_Team.Members[i];
                if (actor != null)
                {
                    actor.View.ShowStatusBigImage(bAlert);
                }
            }
        }

        /// <summary>
        /// Only requests with a skill id, no drag, no manual flag, no running skill and a flag-256
        /// skill compete.
        /// </summary>
        public void PlanningDecision()
        {
            if (StateMachine.CurrentState != State.Fight)
            {
                return;
            }
            m_RequestActorList.Clear();
            int nCount = m_Team.Members.Count;
            for (int i = 0; i < nCount; ++i)
            {
                Actor actor = m_Team.Members[i];
                if (actor != null)
                {
                    // 如果 Actor没有技能成就了, 并且不是拖拽导致AI暂停
                    if (actor.Skill.CurrentSkill == null && 
                        actor.AI.DesiredRequest.ActiveSkillID != -1 && 
                        actor.AI.DesiredRequest.DragDecision == EDragType.None && 
                        actor.AI.DesiredRequest.IsMannualActiveSkill == false)
                    {
                        BaseSkill skill = actor.Skill.GetSkillBySkillID(actor.AI.DesiredRequest.ActiveSkillID);
                        // 如果是手动技能
                        if (skill != null)
                        {
                            if (skill.Config.SkillBehavior.ContainsBit(256))
                            {
                                m_RequestActorList.Add(actor);
                                
                            }
                        }
                    }
                }
            }

            // DECS SORT
            m_RequestActorList.Sort(SortRequestByScoreDescending);

            // Budget Algo
            nCount = m_RequestActorList.Count;
            
            // After the sort by weight, each request must reach its skill's least cast weight and
            // fit the remaining energy. For example, with EnergyValue 10 and costs 6 then 5, the
            // first is kept and the second would reach 11, so it becomes a normal attack. Rejected
            // costs are not added.
            int nAccumlativeBudget = 0;

            for (int i = 0; i < nCount; ++i)
            {
                Actor actor = m_RequestActorList[i];
                BaseSkill skill = actor.Skill.GetSkillBySkillID(actor.AI.DesiredRequest.ActiveSkillID);

                if (skill != null && skill != actor.Skill.CurrentSkill)
                {
                    if (actor.AI.Decision.DesiredRequest.DesireWeight < skill.GetLeastCastWeight() || nAccumlativeBudget + skill.GetSkillCost() > m_Team.EnergyValue)
                    {
                        actor.AI.ChangeDecisionNormalAttack();
                        AIManager.Instance.NotifyDecisionChanged();
                    }
                    else
                    {
                        nAccumlativeBudget += skill.GetSkillCost();
                    }
                  }
            }
        }

        /// <summary>
        /// Orders by DesireWeight from high to low and breaks ties by lower nInstanceID first, so
        /// the result is fully determined even though List.Sort is not stable.
        /// </summary>
        protected int SortRequestByScoreDescending(Actor x, Actor y)
        {
            int nWeightX = x.AI.Decision.DesiredRequest.DesireWeight;
            int nWeightY = y.AI.Decision.DesiredRequest.DesireWeight;
            if (nWeightX > nWeightY)
                return -1;
            else if (nWeightX < nWeightY)
            {
                return 1;
            }
            else
            {
                if (x.nInstanceID > y.nInstanceID)
                    return 1;
                else if (x.nInstanceID < y.nInstanceID)
                    return -1;
                else
                    return 0;
            }
        }

        public void NotifyFightBegin()
        {
            RefreshSkillSequeceOwner();
        }

        public void NotifyFightFinish()
        {
            ClearSkillSequenceOwner();
        }

        /// <summary>
        /// Slot i holds the member whose SkillPosId is i + 1; empty slots stay null.
        /// </summary>
        protected Actor[] m_SkillSequenceOwners;

        /// <summary>
        /// Slot whose owner's manual skill is currently offered.
        /// </summary>
        protected int m_nCurrentActiveIndex;

        /// <summary>
        /// Runs only in Fight with the team in Auto mode. The pointer moves one slot per call,
        /// wrapping from the last slot to 0, when the current owner is missing, has no manual
        /// skill, is logically dead or has begun casting. Each call marks the chosen owner's manual
        /// skill WaitSpell.
        /// </summary>
        public void UpdateSkillSequence()
        {
            if (CurrentState.Type != ETeamAIType.Fight)
                return;

            if (m_Team.TeamAIMode != ESkillAIMode.Auto)
                return;
            if(m_SkillSequenceOwners.Length <= m_nCurrentActiveIndex)
            {
                return;
            }
            Actor currentOwner =  m_SkillSequenceOwners[m_nCurrentActiveIndex];
            // 可以move向下一个角色 
            if(CanMoveToNextSkillSequence(currentOwner))
            {
                // 指针move
                if(m_nCurrentActiveIndex >= m_SkillSequenceOwners.Length - 1)
                {
                    m_nCurrentActiveIndex = 0;
                }
                else
                {
                    m_nCurrentActiveIndex ++;
                }

                Actor newOwner =  m_SkillSequenceOwners[m_nCurrentActiveIndex];
                m_CurrentAvaliableSkill = (newOwner != null ) ? newOwner.Skill.ManualSkill : null;
                EnableSkillStatus(m_CurrentAvaliableSkill, ESkillStatus.WaitSpell);
            }
            else
            {
                // 不能move向下一个角色 
                m_CurrentAvaliableSkill = (currentOwner != null ) ? currentOwner.Skill.ManualSkill : null;
                EnableSkillStatus(m_CurrentAvaliableSkill, ESkillStatus.WaitSpell);
            }
        }

        /// <summary>
        /// Notifies only when the status actually changes, so repeated calls every frame do not
        /// notify again.
        /// </summary>
        private void EnableSkillStatus(BaseSkill skill, ESkillStatus skillStatus)
        {
            if(skill != null && !skill.IsEnableStatus(skillStatus))
            {
                skill.EnableStatus(skillStatus);
                skill.Owner.Skill.NotifySkillCastStateChanged(ESkillStatusSource.Skill, skill);
            }
        }

        /// <summary>
        /// Clears WaitSpell from the remembered skill; the sequence index is unchanged.
        /// </summary>
        public void ResetSkillStatus()
        {
            if(m_CurrentAvaliableSkill != null)
            {
                m_CurrentAvaliableSkill.DisableStatus(ESkillStatus.WaitSpell);
                m_CurrentAvaliableSkill = null;
            }
        }

        private bool CanMoveToNextSkillSequence(Actor currentOwner)
        {
            if (currentOwner == null || currentOwner.Skill.ManualSkill == null)
            {
                return true;
            }
            if(currentOwner.IsLogicDeath())
            {
                return true;
            }
            if(currentOwner.Skill.ManualSkill.IsEnableStatus(ESkillStatus.Spelling))
            {
                return true;
            }

            if(currentOwner.Skill.ManualSkill.IsEnableStatus(ESkillStatus.StartSpell))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Pets are always allowed; other actors only for the exact skill the sequence offers, so
        /// at most one non-pet manual skill is open at a time.
        /// </summary>
        public bool IsSkillAvaliable(Actor actor, BaseSkill skill)
        {
            if(actor is Pet)
            {
                return true;
            }
            return m_CurrentAvaliableSkill == skill;
        }

        /// <summary>
        /// Resets only the pointer; slot owners and the marked skill stay.
        /// </summary>
        public void OnResetStatus()
        {
            m_nCurrentActiveIndex = 0;
        }

        /// <summary>
        /// SkillPosId 1 goes to slot 0 and 5 to slot 4. Values outside 1 to 5 are ignored, and a
        /// later member with the same position overwrites an earlier one.
        /// </summary>
        protected void RefreshSkillSequeceOwner()
        {
            ClearSkillSequenceOwner();
            foreach (var item in m_Team.Members)
            {
                if (item != null && item.Attr.OptionData != null)
                {
                    int nIndex = item.Attr.OptionData.SkillPosId - 1;
                    if (nIndex >= 0 && nIndex < m_SkillSequenceOwners.Length)
                    {
                        m_SkillSequenceOwners[nIndex] = item;
                    }
                }
            }
            m_nCurrentActiveIndex = 0;
        }

        protected void ClearSkillSequenceOwner()
        {
            for (int i = 0; i < m_SkillSequenceOwners.Length; i++)
            {
                m_SkillSequenceOwners[i] = null;
            }
        }
    }
}
