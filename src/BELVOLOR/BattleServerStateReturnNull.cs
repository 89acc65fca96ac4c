/*
 * Ends a battle-server session without going back to any main scene. On entry it clears
 * projectiles, frame timers and both teams. It then asks the WorldManager to switch gameplay to
 * None and marks the state finished at once.
 */
using MMLib;
using FensaVel.AISystem.FSM;

namespace BELVOLOR
{
    public class BattleServerStateReturnNull : GameplayState
    {
        public override void OnEnter()
        {
            base.OnEnter();
            Cleanup();
            // The switch to None is what deactivates the current gameplay. For
            // GameplayBattleServer, that deactivation sends the finish notice.
            HUSingleton<WorldManager>.Instance.ChangeGameplayAsync(EGameplayType.None, null);
            IsFinish = true;
        }

        /// <summary>
        /// Virtual, so subclasses can extend teardown. It runs before the gameplay switch, so both
        /// teams are destroyed while the current gameplay is still active.
        /// </summary>
        protected virtual void Cleanup()
        {
            HUSingleton<ProjectileManager>.Instance.Cleanup();
            HUSingleton<FrameTimerManager>.Instance.OnResetStatus();
            HUSingleton<TeamManager>.Instance.DestroyImmediateTeam(HUSingleton<TeamManager>.Instance.HostTeam, ETeamMemberCategory.All);
            HUSingleton<TeamManager>.Instance.DestroyImmediateTeam(HUSingleton<TeamManager>.Instance.EnemyTeam, ETeamMemberCategory.All);
        }
    }
}
