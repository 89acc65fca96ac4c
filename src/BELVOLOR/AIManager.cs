/*
 * Advances the host and enemy team AIs once per key frame in two passes. UpdateTeamLevel first
 * moves both teams through the battle phases Nav, FightAssembly, FightNav and Fight, with the host
 * team's progress driving each step. UpdateModeLevel then runs forecasting for both teams, raises
 * the forecasting and planning events, executes both AIs and raises the update event.
 */
using System;
using MMLib;

namespace BELVOLOR
{
    public class AIManager : HUSingleton<AIManager>
    {
        /// <summary>
        /// UpdateModeLevel raises these in a fixed order: forecasting, then planning after both
        /// teams have forecast, then update after both have executed. OnDecisionChangedEvent fires
        /// only through NotifyDecisionChanged.
        /// </summary>
        public Action OnForecastingDecisionEvent;
        public Action OnPlanningDecisionEvent;
        public Action OnUpdateDecisionEvent;
        public Action OnDecisionChangedEvent;

        // update in frame
        public void OnKeyFrame(int nFrameDelta)
        {
            UpdateTeamLevel(nFrameDelta);
            UpdateModeLevel(nFrameDelta);
        }

        /// <summary>
        /// Both teams must exist and be activated. The if/else chain allows at most one phase
        /// transition per key frame.
        /// </summary>
        protected void UpdateTeamLevel(int nFrameDelta)
        {
            BaseTeam hostTeam = TeamManager.Instance.HostTeam;
            BaseTeam enemyTeam = TeamManager.Instance.EnemyTeam;

            if (hostTeam == null || enemyTeam == null)
            {
                return;
            }

            if (!hostTeam.IsActivated || !enemyTeam.IsActivated)
            {
                return;
            }

            // Only the host's Nav state is checked, and both teams enter FightAssembly together.
            // Assembly ends only when both teams have finished it.
            if (hostTeam.AI.IsCurrentStateFinish(ETeamAIType.Nav))
            {
                hostTeam.AI.ChangeState(ETeamAIType.FightAssembly);
                enemyTeam.AI.ChangeState(ETeamAIType.FightAssembly);
            }
            else if (hostTeam.AI.IsCurrentStateFinish(ETeamAIType.FightAssembly) && enemyTeam.AI.IsCurrentStateFinish(ETeamAIType.FightAssembly))
            {
                hostTeam.AI.ChangeState(ETeamAIType.FightNav);
                // A guild boss enemy waits in Pending instead of navigating, so the host alone
                // walks to it.
                if (enemyTeam is GuildBossTeam)
                {
                    enemyTeam.AI.ChangeState(ETeamAIType.Pending);
                }
                else
                {
                    enemyTeam.AI.ChangeState(ETeamAIType.FightNav);
                }
            }
            else if (hostTeam.AI.IsCurrentStateFinish(ETeamAIType.FightNav))
            {
                // Monster and guild boss enemies enter Fight as soon as the host finishes
                // FightNav. Any other enemy must also have finished its own FightNav. Each switch
                // to Fight also asks the camera for a fixed view.
                if (enemyTeam is MonsterTeam)
                {
                    hostTeam.AI.ChangeState(ETeamAIType.Fight);
                    enemyTeam.AI.ChangeState(ETeamAIType.Fight);
                    CameraManager.Instance.NotifyNextChangeState(ECameraState.FixedView);
                }
                else if (enemyTeam is GuildBossTeam || enemyTeam.AI.IsCurrentStateFinish(ETeamAIType.FightNav))
                {
                    hostTeam.AI.ChangeState(ETeamAIType.Fight);
                    enemyTeam.AI.ChangeState(ETeamAIType.Fight);
                    CameraManager.Instance.NotifyNextChangeState(ECameraState.FixedView);
                }
            }
        }

        /// <summary>
        /// Unlike UpdateTeamLevel, a missing team is skipped on its own here, so one team can still
        /// decide when the other is null.
        /// </summary>
        protected void UpdateModeLevel(int nFrameDelta)
        {
            BaseTeam hostTeam = TeamManager.Instance.HostTeam;
            BaseTeam enemyTeam = TeamManager.Instance.EnemyTeam;

            if (hostTeam != null)
            {
                hostTeam.AI.ForecastingDecision(nFrameDelta);
            }
            
            if (enemyTeam != null)
            {
                enemyTeam.AI.ForecastingDecision(nFrameDelta);
            }

            if (OnForecastingDecisionEvent != null) OnForecastingDecisionEvent();
            if (OnPlanningDecisionEvent != null) OnPlanningDecisionEvent();

            // execute
            if (hostTeam != null)
            {
                hostTeam.AI.OnKeyFrame(nFrameDelta);
            }

            if (enemyTeam != null)
            {
                enemyTeam.AI.OnKeyFrame(nFrameDelta);
            }

            if (OnUpdateDecisionEvent != null) OnUpdateDecisionEvent();
        }

        protected void UpdateActionLevel(int nFrameDelta)
        {
        }

        public void NotifyDecisionChanged()
        {
            if (OnDecisionChangedEvent != null)
            {
                OnDecisionChangedEvent();
            }
        }
    }
}
