/*
 * Dungeon entry state on the teleport flow. Before teleporting, it moves to the bottom PVP
 * battlefield and destroys both teams. On arrival it creates players through a hook, aims the
 * camera and sets both teams' starting energy. Cloud messages name this state's module as the next
 * one.
 */
using MMLib;
using FensaVel.AISystem.FSM;

namespace BELVOLOR
{
    /// <summary>
    /// Gameplay: Dungeon Enter State
    /// </summary>
    public class DungeonStateEnterRoom : GameplayStateTeleport
    {
        /// <summary>
        /// Uses the boss map for the player's current stage id.
        /// </summary>
        protected override Map CurrentLoadMap { get {return HUSingleton<MapManager>.Instance.GetMapByType(EMapType.Boss, User.Me.CurStageId);} }

        protected override void ShowNoticeUI()
        {
            base.ShowNoticeUI();
            HUSingleton<CameraManager>.Instance.DoShake();
            HUSingleton<AudioManager>.Instance.PlayBGM(1102);
        }


        protected override void HandlerTeleportPre()
        {
            
            HUSingleton<RoomManager>.Instance.MoveToPVPRoom(EBattlefield.Bottom);
            // Both teams are destroyed at once, so CreatePlayers on arrival starts with no teams
            // left over.
            HUSingleton<TeamManager>.Instance.DestroyImmediateTeam(HUSingleton<TeamManager>.Instance.HostTeam);
            HUSingleton<TeamManager>.Instance.DestroyImmediateTeam(HUSingleton<TeamManager>.Instance.EnemyTeam);
        }


        protected override void OnTeleportReachPre()
        {
            // CreatePlayers must leave HostTeam and EnemyTeam set, since energy is initialised on
            // both below; this class's own hook creates none.
            CreatePlayers();
            Room room = HUSingleton<RoomManager>.Instance.CurrentRoom;
            TrueSync.TSVector3 assemblyPos = room.GetBattlefield(room.CurrentBattlefield).GetAssemblyPosition();
            // The camera faces from the assembly point toward the layout position and is placed by
            // ConvertTopToCenter using that facing.
            TrueSync.TSVector3 direction = room.CurrentLayout.GetPosition() - assemblyPos;
            TrueSync.TSVector3 camPos = HUSingleton<TeamManager>.Instance.ConvertTopToCenter(assemblyPos, TrueSync.TSQuaternion.LookRotation(direction));
            HUSingleton<CameraManager>.Instance.SetCameraPositionImmediately(camPos.ToVector(), direction.ToVector());

            HUSingleton<TeamManager>.Instance.HostTeam.InitEnergyValue(false, true);
            HUSingleton<TeamManager>.Instance.EnemyTeam.InitEnergyValue(false, true);
        }

        protected virtual void CreatePlayers()
        {
        }
        protected override void OnCloudCloseComplete()
        {
            base.OnCloudCloseComplete();
            GameplayStateFight.NotifyBattleLeftTimeEvent(90000);
        }

        #region Override
        protected override bool IsModelAllLoaded()
        {
            // A missing team counts as loaded; only an existing team with unloaded member models
            // holds the state back.
            if (HUSingleton<TeamManager>.Instance.HostTeam != null
                && !HUSingleton<TeamManager>.Instance.HostTeam.IsMemebersModelLoaded())
                return false;
            if (HUSingleton<TeamManager>.Instance.EnemyTeam != null
                && !HUSingleton<TeamManager>.Instance.EnemyTeam.IsMemebersModelLoaded())
                return false;
            return true;
        }

        protected override void CastCloudCloseMessage()
        {
            // Every field is set before Cast because the same shared args object carries each
            // cloud message.
            CloudStatusArgs.SharedInstance.FromModule = FightModule.NONE;
            CloudStatusArgs.SharedInstance.NextModule = CurModule;
            CloudStatusArgs.SharedInstance.Status = CloudStatus.ENTER_CLOSE;
            CloudStatusArgs.SharedInstance.Cast(null);
        }

        protected override void CastCloudOpenMessage()
        {
            CloudStatusArgs.SharedInstance.FromModule = FightModule.NONE;
            CloudStatusArgs.SharedInstance.NextModule = CurModule;
            CloudStatusArgs.SharedInstance.Status = CloudStatus.ENTER_OPEN;
            CloudStatusArgs.SharedInstance.Cast(null);
        }


        #endregion
    }
}
