/*
 * Teleport state that sets up the boss fight in the main flow. Before the teleport it moves to the
 * PVP room's Bottom battlefield and destroys both teams; when the teleport is about to arrive it
 * creates the host team and a boss team from the stage fight data, places the camera, and sets
 * team energy. The notice step marks WorldInfo as fighting the boss and starts the battle music.
 * On finish it arms a countdown that OnKeyFrame runs down before IsFinish is set, so the state
 * ends some time after the teleport completes.
 */
using UnityEngine;
using FensaVel.AISystem.FSM;
using TrueSync;
using MMLib;
using BELVOLOR;

namespace BELVOLOR
{
    public class MainStateBossFightPre : GameplayStateTeleport
    {
        /// <summary>
        /// True only between OnFinishInternal and the end of the countdown.
        /// </summary>
        protected bool m_bCooldown;
        protected const int COOLDOWN_MAX_TIME = 500;
        /// <summary>
        /// Counts down from COOLDOWN_MAX_TIME by each key frame's delta.
        /// </summary>
        protected int m_nCooldownTimer;

        /// <summary>
        /// Loads the boss map for the player's current stage.
        /// </summary>
        protected override Map CurrentLoadMap
        {
            get { return HUSingleton<MapManager>.Instance.GetMapByType(EMapType.Boss, User.Me.CurStageId); }
        }

        /// <summary>
        /// Clears the cooldown flag left over from a previous entry; the timer is reset when
        /// OnFinishInternal arms it again.
        /// </summary>
        public override void OnEnter()
        {
            base.OnEnter();
            m_bCooldown = false;
        }

        public override void OnKeyFrame(int nFrameDelta)
        {
            base.OnKeyFrame(nFrameDelta);
            if (m_bCooldown)
            {
                // With deltas of 100 the timer goes 500, 400 … 0, so the state finishes on the
                // fifth key frame after arming; with 66 it reaches -28 on the eighth.
                m_nCooldownTimer -= nFrameDelta;

                // Uses <= so overshoot past zero still finishes.
                if (m_nCooldownTimer <= 0)
                {
                    OnCooldownFinish();
                    return;
                }
            }
        }

        /// <summary>
        /// Disarms the countdown and sets IsFinish for the owning machine's transitions to see.
        /// </summary>
        protected void OnCooldownFinish()
        {
            m_bCooldown = false;
            m_nCooldownTimer = 0;
            IsFinish = true;
        }

        protected override void ShowNoticeUI()
        {
            base.ShowNoticeUI();
            // Marks the shared WorldInfo so other states and systems see that the boss fight is
            // on.
            m_StateMachine.BlackBoard.GetInfo<WorldInfo>("WorldInfo").State = EGameplayState.Main_FightingBoss;
            HUSingleton<CameraManager>.Instance.DoShake();
            HUSingleton<AudioManager>.Instance.PlayBGM((int)EAudioID.BGM_BATTLE);
        }

        /// <summary>
        /// Both teams are destroyed here, so OnTeleportReachPre can create them fresh in the new
        /// room.
        /// </summary>
        protected override void HandlerTeleportPre()
        {
            HUSingleton<RoomManager>.Instance.MoveToPVPRoom(EBattlefield.Bottom);
            HUSingleton<TeamManager>.Instance.DestroyImmediateTeam(HUSingleton<TeamManager>.Instance.HostTeam, ETeamMemberCategory.All);
            HUSingleton<TeamManager>.Instance.DestroyImmediateTeam(HUSingleton<TeamManager>.Instance.EnemyTeam, ETeamMemberCategory.All);
        }

        /// <summary>
        /// Host heroes and pet come from the stage fight data and are placed on the room's current
        /// battlefield.
        /// </summary>
        protected override void OnTeleportReachPre()
        {
            Room r = HUSingleton<RoomManager>.Instance.CurrentRoom;
            IStageFightData fightData = HUSingleton<GameManager>.Instance.GameDataProvider.GetStageFightData();

            // Host(我方)
            HUSingleton<TeamManager>.Instance.CreateHostTeam(fightData.GetMyHeroes(), r, ECampType.Blue, true, r.CurrentBattlefield, EOriginPosType.Assembly, null, fightData.GetMyPet(), true);

            // Boss
            EBattlefield EBoss = (EBattlefield)(r.CurrentBattlefield == EBattlefield.Bottom ? 1 : 0);
            // The boss battlefield is cast from 1 when the current battlefield is Bottom and from
            // 0 otherwise; the boss team is AI-driven and not player-operated.
            CreateTeamParams bossTeamParams = new CreateTeamParams()
            {
                ActorInfoList = fightData.GetBoss(),
                TeamType = ETeamType.BossTeam,
                CurrentRoom = HUSingleton<RoomManager>.Instance.CurrentRoom,
                CampType = ECampType.Red,
                TransformType = ETeamMemberTransformType.Battlefield,
                Battlefield = EBoss,
                OriginPosType = EOriginPosType.Assembly,
                FortressSkills = null,
                PetInfo = null,
                bIsOperationTeam = false,
                bEnableAI = true,
                AttributesDebuffMultiple = fightData.GetStageBossDebuffMultiple(),
            };
            // The stage's boss debuff multiple is passed through the params so it applies when the
            // team is built.
            HUSingleton<TeamManager>.Instance.CreateTeam(bossTeamParams);

            // 放置相机
            TSVector3 tsLookAtPoint = r.GetBattlefield(r.CurrentBattlefield).GetAssemblyPosition();
            // The camera looks from the assembly point toward the room layout's position.
            TSVector3 tsLookAtVector = r.CurrentLayout.GetPosition() - tsLookAtPoint;

            TSVector3 tsCameraOffset = HUSingleton<TeamManager>.Instance.ConvertTopToCenter(tsLookAtPoint, TSQuaternion.LookRotation(tsLookAtVector));
            // Placed at once rather than moved, so the teleport shows no camera travel.
            HUSingleton<CameraManager>.Instance.SetCameraPositionImmediately(tsCameraOffset.ToVector(), tsLookAtVector.ToVector());

            // A teach stage resets team energy instead of using the normal initial energy.
            if (HUSingleton<TutorialHelper>.Instance.IsTeachStage())
            {
                HUSingleton<TeamManager>.Instance.HostTeam.ResetEnergyValue(false, true);
                HUSingleton<TeamManager>.Instance.EnemyTeam.ResetEnergyValue(false, true);
            }
            else
            {
                HUSingleton<TeamManager>.Instance.HostTeam.InitEnergyValue(false, true);
                HUSingleton<TeamManager>.Instance.EnemyTeam.InitEnergyValue(false, true);
            }
        }

        /// <summary>
        /// Arms the countdown instead of finishing at once; OnKeyFrame sets IsFinish when it
        /// expires.
        /// </summary>
        protected override void OnFinishInternal()
        {
            m_nCooldownTimer = COOLDOWN_MAX_TIME;
            m_bCooldown = true;
        }

        protected override void OnCloudCloseComplete()
        {
            base.OnCloudCloseComplete();
            // Publishes the remaining battle time 90000 once the cloud has fully closed.
            GameplayStateFight.NotifyBattleLeftTimeEvent(90000);
        }

        /// <summary>
        /// A missing team counts as loaded; the check fails only when an existing team still has
        /// member models loading.
        /// </summary>
        protected override bool IsModelAllLoaded()
        {
            if (HUSingleton<TeamManager>.Instance.HostTeam != null && !HUSingleton<TeamManager>.Instance.HostTeam.IsMemebersModelLoaded())
            {
                return false;
            }

            if (HUSingleton<TeamManager>.Instance.EnemyTeam != null && !HUSingleton<TeamManager>.Instance.EnemyTeam.IsMemebersModelLoaded())
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Every field is set before Cast because CloudStatusArgs is one shared instance.
        /// </summary>
        protected override void CastCloudCloseMessage()
        {
            CloudStatusArgs.SharedInstance.FromModule = FightModule.NONE;
            CloudStatusArgs.SharedInstance.NextModule = FightModule.STAGE;
            CloudStatusArgs.SharedInstance.Status = CloudStatus.ENTER_CLOSE;
            CloudStatusArgs.SharedInstance.Cast();
        }

        protected override void CastCloudOpenMessage()
        {
            CloudStatusArgs.SharedInstance.FromModule = FightModule.NONE;
            CloudStatusArgs.SharedInstance.NextModule = FightModule.STAGE;
            CloudStatusArgs.SharedInstance.Status = CloudStatus.ENTER_OPEN;
            CloudStatusArgs.SharedInstance.Cast();
        }
    }
}
