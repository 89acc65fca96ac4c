/*
 * Return-to-main state for dungeons. Once the cloud closes it destroys the enemy team, before the
 * cloud opens it resets host energy, and when finished it asks the world to switch to the Main
 * gameplay.
 */
using MMLib;

namespace BELVOLOR
{
    public class DungeonStateReturnMain : GameplayStateReturnMain
    {
        #region
        protected override void OnCloudCloseComplete()
        {
            base.OnCloudCloseComplete();
            HUSingleton<TeamManager>.Instance.DestroyImmediateTeam(HUSingleton<TeamManager>.Instance.EnemyTeam);
        }

        protected override void OnFinishInternal()
        {
            base.OnFinishInternal();
            HUSingleton<WorldManager>.Instance.ChangeGameplayAsync(EGameplayType.Main);
        }

        protected override void OnCloudOpenPre()
        {
            base.OnCloudOpenPre();
            HUSingleton<TeamManager>.Instance.HostTeam.InitEnergyValue(false, true);
        }

        /// <summary>
        /// Fight speed stays locked here; the owner's PreconditionChangeFightSpeed asks this state.
        /// </summary>
        public override bool PreconditionChangeFightSpeed()
        {
            return false;
        }
        #endregion
    }
}
