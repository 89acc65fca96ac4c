/*
 * Base for gameplay modes, which build a StateMachine of GameplayState objects. Four queries
 * (switch, pause, speed change and stats refresh) are forwarded to the current state, and each
 * returns true when that state is not a GameplayState. Activation copies user data cached by
 * UpdateUserDataSync into the live slot and pushes the mode's closeup filter. Actor deaths go
 * through ActorDeathHandler, which fires TriggerAced or TriggerEnemyClean on the machine once a
 * whole team is down.
 */
using System;
using MMLib;
using Route = System.Tuple<FensaVel.AISystem.FSM.ITrigger, FensaVel.AISystem.FSM.IAction, FensaVel.AISystem.FSM.ICondition, FensaVel.AISystem.FSM.IState>;
using System.Collections.Generic;
using FensaVel.AISystem.FSM;


namespace BELVOLOR
{
    public class BaseGameplay
    {
        #region struct param
        public virtual EFightTag FightTag { get; }
        public EGameplayType GameplayType { get; protected set; }
        protected bool m_bIsActive = false;
        #endregion

        public virtual ECloseupTeamFliter CloseupTeamFliter { get; }
        public virtual FightModule CurFightModule { get; }

        /// <summary>
        /// Live user data read by GetUserData. It changes only when OnActivate copies
        /// m_CacheUserData into it.
        /// </summary>
        protected object m_UserData;
        /// <summary>
        /// Pending user data set by UpdateUserDataSync. It takes effect at the next OnActivate, so
        /// data passed while the mode is already active is not seen until it is activated again.
        /// </summary>
        protected object m_CacheUserData;

        //---------初始化/逻辑轮询------------
        public virtual void Initialize()
        {
        }

        public FensaVel.AISystem.FSM.StateMachine StateMachine{get;protected set;}
        public virtual void OnKeyFrame(int nFrameDelta) { }

        public virtual void OnUpdate() { }
        //--------生命周期函数--------
        public virtual void OnDeactivate()
        {
            m_bIsActive = false;
        }
        public virtual void OnActivate()
        {
            m_bIsActive = true;
            // Both steps run on every activation, not only the first.
            UpdateUserDataInternal();
            UpdateCloseupFilter();
        }

        public virtual void HandleMessageUI2Battle(object sender, MMLib.MMMessageEventArgs e)
        {
        }
        public bool PreconditionSwitch(BaseGameplay newGameplay)
        {
            // StateMachine must be built before this is called. A null or non-GameplayState
            // current state allows the switch.
            var curState = StateMachine.CurrentState as GameplayState;
            if (curState != null)
                return curState.PreconditionSwitch(newGameplay);
            return true;
        }

        public virtual bool PreconditionPause()
        {
            var curState = StateMachine.CurrentState as GameplayState;
            if (curState != null)
                return curState.PreconditionPause();
            return true;
        }

        /// <summary>
        /// Unlike the other checks, this one never asks the current state; derived modes can
        /// override it.
        /// </summary>
        public virtual bool PreconditionSwitchFightMode()
        {
            return true;
        }

        public virtual bool PreconditionChangeFightSpeed()
        {
            var curState = StateMachine.CurrentState as GameplayState;
            if (curState != null)
                return curState.PreconditionChangeFightSpeed();
            return true;
        }

        public void ActorDeathHandler(Actor actor)
        {
            // Anti-cheat validation and the mode's own death hook run before the ace check, so the
            // hook sees the death before any team-wide trigger fires.
            HUSingleton<AntiCheatManager>.Instance.ProcessValidateDatasInterval();
            ProcressActorDeath(actor);
            // Any actor whose camp differs from the host team's is checked against the enemy team.
            // For example, in a fight with a Blue host, a Red death can only lead to
            // OnEnemyTeamAced.
            if (actor.CampType == HUSingleton<TeamManager>.Instance.HostTeam.CampType)
            {
                if (HUSingleton<TeamManager>.Instance.HostTeam.IsTeamAced())
                    OnHostTeamAced();
            }
            else
            {
                if (HUSingleton<TeamManager>.Instance.EnemyTeam.IsTeamAced())
                    OnEnemyTeamAced();
            }
        }

        public virtual void NavTypeChangeHandler(Actor actor)
        {
        }

        protected virtual void ProcressActorDeath(Actor target)
        {
        }

        protected virtual void OnHostTeamAced()
        {
            // In GameplayDungeon's machine this trigger moves the Fight state to FightFailure.
            StateMachine.Trigger<TriggerAced>();
        }
        protected virtual void OnEnemyTeamAced()
        {
            // In GameplayDungeon's machine this trigger moves the Fight state to FightSuccess.
            StateMachine.Trigger<TriggerEnemyClean>();
        }
        public virtual string ToDescription()
        {
            return "BaseGameplay";
        }

        public override string ToString()
        {
            return ToDescription();
        }
        public void Trigger<T>() where T : ITrigger
        {
            StateMachine.Trigger<T>();
        }

        protected virtual void NotifyFightingBegin()
        {
            HUSingleton<WorldManager>.Instance.NotifyGameplayMsgEvent(EGamplayMsg.FightBegin);
        }

        protected virtual void NotifyFightingEnd()
        {
            HUSingleton<WorldManager>.Instance.NotifyGameplayMsgEvent(EGamplayMsg.FightFinish);
        }

        /// <summary>
        /// Builds a snapshot of the base "Sys" attribute values for each non-null host member. With
        /// no host team, the report holds an empty list rather than null.
        /// </summary>
        protected TeamReport GenHostTeamReport()
        {
            TeamReport report = new TeamReport();
            report.Datas = new List<TeamMemberData>();
            var hostTeam = HUSingleton<TeamManager>.Instance.HostTeam;
            if (hostTeam != null)
            {
                foreach (var v in hostTeam.Members)
                {
                    if (v == null)
                        continue;
                    TeamMemberData data = new TeamMemberData();
                    data.nUserHeroId = v.nUserHeroId;
                    data.MaxHP = v.Attr.SysMaxHPBase;
                    data.PhysicAttack = v.Attr.SysPhyAttackBase;
                    data.MagicAttack = v.Attr.SysMagicAttackBase;
                    data.Armour = v.Attr.SysArmourBase;
                    data.MagicRegist = v.Attr.SysMagicResistBase;
                    data.HitValue = v.Attr.SysHitValueBase;
                    data.DodgeValue = v.Attr.SysDodgeValueBase;
                    data.CritValue = v.Attr.SysCritValueBase;
                    data.AntiCritValue = v.Attr.SysAntiCritValueBase;
                    data.CritHurtValue = v.Attr.SysCritHurtValueBase;
                    data.ExtraAttackSpeed = v.Attr.SysExtraAttackSpeedBase;
                    data.BaseAttackTime = v.Attr.SysBaseAttackTime;

                    report.Datas.Add(data);
                }
            }
            return report;
        }

        /// <summary>
        /// Binds a state to this mode's machine, module and owner, then returns the same instance
        /// so SetupStates can assign it in one line. StateMachine must already exist, which
        /// InitStateMachine ensures by creating it before SetupStates.
        /// </summary>
        protected T InitGameplayState<T>(T state) where T : GameplayState
        {
            state.AttachStateMachine(StateMachine);
            state.CurModule = CurFightModule;
            state.Owner = this;
            return state;
        }

        protected virtual void OnEnterFightFailure()
        {
        }
        protected virtual void OnEnterFightSuccess()
        {
        }

        public bool ShouldRefreshFightStats()
        {
            // With no GameplayState active, stats keep refreshing.
            var curState = StateMachine.CurrentState as GameplayState;
            if (curState == null)
                return true;
            return curState.ShouldRefreshFightStats();
        }

        public T GetUserData<T>() where T : class
        {
            // Returns null when no data has been activated or the data is not of type T.
            return m_UserData as T;
        }
        public void UpdateUserDataSync(object userData)
        {
            m_CacheUserData = userData;
        }

        private void UpdateUserDataInternal()
        {
            m_UserData = m_CacheUserData;
        }

        private void UpdateCloseupFilter()
        {
            HUSingleton<CloseupManager>.Instance.SetCloseupTeamFliter(CloseupTeamFliter);
        }

    }
}
