/*
 * Teleport state that takes a PVP match into the arena map. Before the teleport it moves to the
 * PVP room and destroys both teams; just before arrival it places the camera and calls
 * CreatePlayers, a virtual hook, then turns skill operation off unless a subclass says otherwise.
 * Cloud messages name CurModule as the next module, and the remaining battle time is published
 * once the cloud closes. IsUserMeTeam lets subclasses tell whether a list of actor infos belongs
 * to the local user.
 */
using UnityEngine;
using MMLib;
using TrueSync;

namespace BELVOLOR
{
    public class PVPStateEnterRoom : GameplayStateTeleport
    {
        protected override Map CurrentLoadMap
        {
            // Loads the arena map for the player's current stage.
            get { return HUSingleton<MapManager>.Instance.GetMapByType(EMapType.Arena, User.Me.CurStageId); }
        }

        protected override void ShowNoticeUI()
        {
            base.ShowNoticeUI();
            HUSingleton<CameraManager>.Instance.DoShake();
        }

        protected virtual Room GetPVPRoom()
        {
            // Virtual so subclasses can choose the room; the base moves to the PVP room on the
            // Bottom battlefield.
            return HUSingleton<RoomManager>.Instance.MoveToPVPRoom(EBattlefield.Bottom);
        }

        protected override void HandlerTeleportPre()
        {
            // The returned room is not kept; OnTeleportReachPre reads CurrentRoom instead.
            GetPVPRoom();
            HUSingleton<TeamManager>.Instance.DestroyImmediateTeam(HUSingleton<TeamManager>.Instance.HostTeam, ETeamMemberCategory.All);
            HUSingleton<TeamManager>.Instance.DestroyImmediateTeam(HUSingleton<TeamManager>.Instance.EnemyTeam, ETeamMemberCategory.All);
        }
        
        protected override void OnTeleportReachPre()
        {
            Room r = HUSingleton<RoomManager>.Instance.CurrentRoom;

            // 放置相机
            TSVector3 tsLookAtPoint = r.GetBattlefield(GetCameraLookAtBattlefield()).GetAssemblyPosition();
            // The camera looks from the chosen battlefield's assembly point toward the room
            // layout's position.
            TSVector3 tsLookAtVector = r.CurrentLayout.GetPosition() - tsLookAtPoint;

            TSVector3 tsCameraOffset = HUSingleton<TeamManager>.Instance.ConvertTopToCenter(tsLookAtPoint, TSQuaternion.LookRotation(tsLookAtVector));
            // Placed immediately so the arrival shows no camera travel.
            HUSingleton<CameraManager>.Instance.SetCameraPositionImmediately(tsCameraOffset, tsLookAtVector);

            // 从房间层移到战斗场景            
            CreatePlayers();

            // True by default, which turns skill operation off for the local player.
            if (IgnoreLocalHostOpetaion())
            {
                EnableSkillOpeation(false);
            }
        }

        protected virtual bool IgnoreLocalHostOpetaion()
        {
            return true;
        }

        protected virtual EBattlefield GetCameraLookAtBattlefield()
        {
            return HUSingleton<RoomManager>.Instance.CurrentRoom.CurrentBattlefield;
        }

        /// <summary>
        /// Does nothing in this class; being virtual, a subclass can create the teams here, after
        /// the camera is set.
        /// </summary>
        protected virtual void CreatePlayers()
        {

        }

        protected override void OnCloudCloseComplete()
        {
            base.OnCloudCloseComplete();
            // Publishes the remaining battle time 90000 once the cloud has fully closed.
            GameplayStateFight.NotifyBattleLeftTimeEvent(90000);
        }

        /// <summary>
        /// 检查是不是本地玩家的队伍
        /// </summary>
        protected bool IsUserMeTeam(IActorInfo[] actorInfos)
        {
            // Null or empty input, or input with no usable entry, returns false.
            if (actorInfos == null)
            {
                return false;
            }

            foreach (var actorInfo in actorInfos)
            {
                if (actorInfo != null && actorInfo.OptionData != null)
                {
                    // Decides on the first entry that has OptionData and ignores the rest; for
                    // entries of user 5 then the local user, the result is whether 5 equals the
                    // local user id.
                    return actorInfo.OptionData.UserId == User.Me.UserId;
                }
            }

            return false;
        }

        /// <summary>
        /// All fields are set before Cast because CloudStatusArgs is one shared instance.
        /// </summary>
        protected override void CastCloudCloseMessage()
        {
            CloudStatusArgs.SharedInstance.FromModule = FightModule.NONE;
            CloudStatusArgs.SharedInstance.NextModule = CurModule;
            CloudStatusArgs.SharedInstance.Status = CloudStatus.ENTER_CLOSE;
            CloudStatusArgs.SharedInstance.Cast();
        }

        protected override void CastCloudOpenMessage()
        {
            CloudStatusArgs.SharedInstance.FromModule = FightModule.NONE;
            CloudStatusArgs.SharedInstance.NextModule = CurModule;
            CloudStatusArgs.SharedInstance.Status = CloudStatus.ENTER_OPEN;
            CloudStatusArgs.SharedInstance.Cast();
        }
    }
}
