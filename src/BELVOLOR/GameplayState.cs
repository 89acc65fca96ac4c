/*
 * Provides the base fight-flow state and the states built from it: an instant activate step, a
 * timed fight, a multi-step teleport, a return-to-main teleport and an instant transit step. Each
 * state clears its flags in OnEnter, advances in OnKeyFrame by the milliseconds it is given, and
 * signals completion through IsFinish. A state must have AttachStateMachine called before it fires
 * a trigger. The fight state counts down from ninety seconds and raises TriggerTimeOver once time
 * has run out. The teleport state steps through cloud close, async map load, team placement and
 * cloud open, and subclasses supply the map, the placement and the cloud messages.
 */
using System;
using FensaVel.AISystem.FSM;
using System.Diagnostics;
using System.Text;
using MMLib;
using TrueSync;

namespace BELVOLOR
{
    public class GameplayState : IState
    {
        /// <summary>
        /// Set by AttachStateMachine. ProcessWhenTimeOver fires triggers through it, so a state
        /// must be attached first.
        /// </summary>
        protected StateMachine m_StateMachine;

        /// <summary>
        /// Cleared on entry and set on exit. The instant states and the teleport sequence also set
        /// it themselves to report that they are done.
        /// </summary>
        public bool IsFinish { get; protected set; }

        /// <summary>
        /// Optional callbacks run at the end of the base OnEnter and OnExit; a null value is
        /// skipped.
        /// </summary>
        public Action OnEnterStateEvent = null;
        public Action OnExitStateEvent = null;

        /// <summary>
        /// Reset to false on both entry and exit, so a derived state starts each visit with it
        /// cleared.
        /// </summary>
        protected bool m_bTriggerFirstKeyFrame = false;

        public FightModule CurModule { get; set; }

        public void AttachStateMachine(StateMachine stateMachine)
        {
            m_StateMachine = stateMachine;
        }

        public BaseGameplay Owner
        {
            get;
            set;
        }


        public virtual void OnEnter()
        {
            m_bTriggerFirstKeyFrame = false;
            IsFinish = false;
            if (OnEnterStateEvent != null)
            {
                OnEnterStateEvent();
            }
        }

        public virtual void OnExit()
        {
            IsFinish = true;
            m_bTriggerFirstKeyFrame = false;
            if (OnExitStateEvent != null)
            {
                OnExitStateEvent();
            }
        }

        public virtual void OnKeyFrame(int nFrameDelta)
        {
        }

        public virtual void OnUpdate(int nUpdateDelta) 
        { 

        }

        public virtual bool PreconditionSwitch(BaseGameplay newGameplay) { return true; }
        public virtual bool PreconditionPause() { return true; }

        public virtual bool PreconditionChangeFightSpeed() { return true; }

        /// <summary>
        /// Sets each operational team member's IgnoreOperation to the opposite of bEnable. A null
        /// team gives a count of 0, so nothing changes, and null members are skipped.
        /// </summary>
        protected void EnableSkillOpeation(bool bEnable)
        {
            var team = HUSingleton<TeamManager>.Instance.OperationalTeam;
            int nCount = team != null? team.Members.Count: 0;
            for(int i = 0; i < nCount; i++)
            {
                var actor = team.Members[i];
                if (actor != null)
                {
                    actor.Skill.IgnoreOperation = !bEnable;
                }
            }
        }

        public virtual bool ShouldRefreshFightStats() { return true; }
    }

    public class GameplayStateActivate : GameplayState
    {
        public override void OnEnter()
        {
            base.OnEnter();
            // Marks itself finished straight after entering, so this state only passes through.
            IsFinish = true;
        }

        /// <summary>
        /// Pausing is refused while activation is the current state.
        /// </summary>
        public override bool PreconditionPause()
        {
            return false;
        }
    }

    public class GameplayStateFight : GameplayState
    {
        /// <summary>
        /// Fight length in milliseconds: 90 * 1000 = 90000, which NotifyBattleLeftTimeEvent shows
        /// as 90 seconds.
        /// </summary>
        public const int MAX_FIGHT_TIME = 90 * 1000;
        /// <summary>
        /// One event object shared by every fight state and reused for each notification. It is
        /// created with 0 on the first read of BattleLeftTimeArgs.
        /// </summary>
        protected static UpdateBattleLeftTimeArgs m_BattleLeftTimeArgs = null;
        public static UpdateBattleLeftTimeArgs BattleLeftTimeArgs
        {
            get
            {
                if (m_BattleLeftTimeArgs == null)
                {
                    m_BattleLeftTimeArgs = new UpdateBattleLeftTimeArgs(0);
                }
                return m_BattleLeftTimeArgs;
            }
        }

        /// <summary>
        /// Milliseconds left in the fight, reduced by each key frame's delta while the timer is
        /// enabled.
        /// </summary>
        protected int m_nRemainTimer = 0;
        protected bool m_bEnableTimer = true;
        /// <summary>
        /// Ensures ProcessWhenTimeOver runs once per fight, even though later key frames keep
        /// finding the countdown at or below zero.
        /// </summary>
        protected bool m_bIsTimeOver = false;

        public override void OnEnter()
        {
            base.OnEnter();
            if (m_bEnableTimer)
            {
                // With the timer disabled, the remaining time is left as it is and no starting
                // event is sent.
                m_nRemainTimer = MAX_FIGHT_TIME;
                NotifyBattleLeftTimeEvent(m_nRemainTimer);
            }
            // Team speed is lowered to 0.7 for the fight and set back to 1 in OnExit.
            HUSingleton<TeamManager>.Instance.UpdateTeamsSpeedRatio(0.7f);
            // The anti-cheat total is reset so that it counts only this fight's key frames before
            // validation begins.
            HUSingleton<AntiCheatManager>.Instance.TotalUseTime = 0;
            m_bIsTimeOver = false;
            HUSingleton<AntiCheatManager>.Instance.BeginValidateDatas();
        }

        public override void OnKeyFrame(int nFrameDelta)
        {
            base.OnKeyFrame(nFrameDelta);
            if (m_bEnableTimer)
            {
                // Time-over is detected one key frame after the countdown crosses zero. With 100
                // left and a 150 delta, one frame drops it to -50, and the next frame takes this
                // branch.
                if (m_nRemainTimer <= 0)
                {
                    if (!m_bIsTimeOver)
                    {
                        ProcessWhenTimeOver();
                    }
                    m_bIsTimeOver = true;
                }
                else
                {
                    // Time is added only while the countdown is positive. Once time is over,
                    // ProcessWhenTimeOver overwrites the anti-cheat total with MAX_FIGHT_TIME.
                    HUSingleton<AntiCheatManager>.Instance.TotalUseTime += nFrameDelta;
                    HUSingleton<AntiCheatManager>.Instance.OnKeyFrame(nFrameDelta);

                    HUSingleton<FrameProfilerManager>.Instance.FightTotalUseTime += nFrameDelta;

                    m_nRemainTimer -= nFrameDelta;
                    NotifyBattleLeftTimeEvent(m_nRemainTimer);
                }
            }
        }

        public override void OnExit()
        {
            base.OnExit();
            HUSingleton<TeamManager>.Instance.UpdateTeamsSpeedRatio(1f);
        }

        public static void NotifyBattleLeftTimeEvent(int nRemainTimer)
        {
            // Integer division truncates toward zero: 89999 ms is shown as 89, and -50 ms as 0.
            BattleLeftTimeArgs.LeftSec = nRemainTimer / 1000;
            // Cast with a null sender; listeners get the same shared args instance every time.
            HUSingleton<MMMessageSystem>.Instance.CastEvent(null, BattleLeftTimeArgs);
        }

        protected virtual void ProcessWhenTimeOver()
        {
            HUSingleton<AntiCheatManager>.Instance.TotalUseTime = MAX_FIGHT_TIME; // 超时
            // Raises TriggerTimeOver on the attached machine; derived fight states may override
            // this method.
            m_StateMachine.Trigger<TriggerTimeOver>();
        }
    }

    public class GameplayStateFightPre : GameplayState
    {

    }

    public class GameplayStateReturnMain : GameplayStateTeleport
    {
        protected override Map CurrentLoadMap
        {
            get
            {
                // Goes back to the Normal map chosen by the user's current stage id.
                return HUSingleton<MapManager>.Instance.GetMapByType(EMapType.Normal, User.Me.CurStageId);
            }
        }

        protected override void HandlerTeleportPre()
        {
            // The old host team is destroyed and a fresh one is built at the next passage's exit,
            // instead of teleporting the existing members.
            HUSingleton<TeamManager>.Instance.DestroyImmediateTeam(HUSingleton<TeamManager>.Instance.HostTeam, ETeamMemberCategory.All);
            HUSingleton<RoomManager>.Instance.BlinkToRandomRoom();
            Room room = HUSingleton<RoomManager>.Instance.CurrentRoom;
            PassageData passageData = HUSingleton<RoomManager>.Instance.ForecastNextRoom();
            TSVector3 position = passageData.GetExitPosition();
            // The exit point's height is replaced by the terrain height at that spot before the
            // team is placed.
            position.y = HUSingleton<GridNavManager>.Instance.GetTerrainHeight(position);
            TSQuaternion rotation = TSQuaternion.Euler(0, passageData.ExitAngleY, 0);

            IStageFightData data = HUSingleton<GameManager>.Instance.GameDataProvider.GetStageFightData();

            IActorInfo[] heroesA = data.GetMyHeroes();
            IPetInfo pet = data.GetMyPet();

            // The new host team comes from the stage fight data's heroes and pet and faces the
            // passage's exit angle.
            HUSingleton<TeamManager>.Instance.CreateHostTeam(heroesA, room, ECampType.Blue, position, rotation, true, null, pet, true);
        }

        protected override void CastCloudCloseMessage()
        {
            // Both cloud messages reuse CloudStatusArgs.SharedInstance and set every field before
            // casting, so no value carries over from an earlier cast.
            CloudStatusArgs.SharedInstance.FromModule = CurModule;
            CloudStatusArgs.SharedInstance.NextModule = FightModule.NONE;
            CloudStatusArgs.SharedInstance.Status = CloudStatus.LEAVE_CLOSE;
            CloudStatusArgs.SharedInstance.Cast(null);
        }

        protected override void CastCloudOpenMessage()
        {
            CloudStatusArgs.SharedInstance.FromModule = CurModule;
            CloudStatusArgs.SharedInstance.NextModule = FightModule.NONE;
            CloudStatusArgs.SharedInstance.Status = CloudStatus.LEAVE_OPEN;
            CloudStatusArgs.SharedInstance.Cast(null);
        }
    }

    public class GameplayStateTeleport : GameplayState
    {
        /// <summary>
        /// Steps run in the order declared, from CloudCloseDelay to Finish. Pengding means idle,
        /// both before entry and after Finish. LoadMap has no case in OnKeyFrame, so the sequence
        /// waits there until the load callback moves it on.
        /// </summary>
        public enum EState
        {
            Pengding,

            CloudCloseDelay,
            //cloud close fade-in
            CloudClose,

            LoadMapPre,
            LoadMap,
            LoadMapPost,

            TeleportPre,
            //handle teleport
            Teleport,
            TeleportReach,

            CloudOpenDelay,
            //cloud open fade-out
            CloudOpen,

            Finish
        }

        protected int m_nTeleportGoTime = 0;
        protected bool m_bAlreadyTeleportGo = false;

        /// <summary>
        /// Current step. Its default is Pengding, so a state that has not been entered ignores key
        /// frames.
        /// </summary>
        private EState m_State;

        /// <summary>
        /// Milliseconds spent in the current timed step, reset to 0 on most step changes.
        /// </summary>
        protected int m_nElapsedTimer = 0;

        //----------------------------------------------
        protected const int CloseTime = 500;
        /// <summary>
        /// Timings in milliseconds: the clouds close over 500, the teleport waits 400, and the
        /// clouds open over 150 after a 500 delay.
        /// </summary>
        protected const int TeleportTime = 400;
        protected const int OPEN_TIME = 150;
        protected const int OPEN_DELAY_TIME = 500;
        //----------------------------------------------
        protected virtual int OpenTime { get { return OPEN_TIME; } }
        /// <summary>
        /// A delay of 0 ends CloudCloseDelay on the first key frame with a positive delta, because
        /// the check is a strict greater-than.
        /// </summary>
        protected virtual int CloudCloseDelayTime { get { return 0; } }
        protected virtual int CloudOpenDelayTime { get { return OPEN_DELAY_TIME; } }

        protected virtual void ShowNoticeUI() { }

        public override void OnEnter()
        {
            base.OnEnter();
            ShowNoticeUI();
            m_nElapsedTimer = 0;
            // Starts the sequence; the next key frame begins counting toward the close delay.
            m_State = EState.CloudCloseDelay;
        }

        public override void OnExit()
        {
            base.OnExit();
            // 异常退出的时候 处理一下。
            if (m_State != EState.Pengding)
            {
                m_State = EState.Pengding;
                CastCloudOpenMessage();
            }
        }

        /// <summary>
        /// Clears each host member's nav path and invoked children, then revives or heals the team.
        /// It returns at once when there is no host team.
        /// </summary>
        public void CheckMemeberState()
        {
            BaseTeam heroTeam = HUSingleton<TeamManager>.Instance.HostTeam;
            if (heroTeam == null) return;
            int nCount = heroTeam.Members.Count;
            for (int i = 0; i < nCount; i++)
            {
                var actor = heroTeam.Members[i];
                if (actor != null)
                {
                    actor.Nav.ResetNavPath();
                    actor.CleanupChild(EInvokedType.All);
                }
            }
            RebornLocalPlayer();
        }

        public override void OnKeyFrame(int nFrameDelta)
        {
            if (m_State == EState.Pengding) return;
            // Timed steps compare the elapsed time with a strict greater-than. With 100 ms key
            // frames, the 500 ms close finishes on the sixth frame, at 600 ms.
            m_nElapsedTimer += nFrameDelta;
            switch (m_State)
            {
                // cloudclosing 与load 地图是异步的; 移动地图和进入地图是同步的
                case EState.CloudCloseDelay:
                    {
                        if (m_nElapsedTimer > CloudCloseDelayTime)
                        {
                            m_State = EState.CloudClose;
                            m_nElapsedTimer = 0;
                            OnCloudClosePre();
                            HUSingleton<GameManager>.Instance.FadeInBlackScreen(CloseTime);
                            // OnCloudClosePre runs first, then the fade and the close message
                            // start in the same frame as the step change.
                            CastCloudCloseMessage();
                        }
                    }
                    break;

                case EState.CloudClose:
                    {
                        if (m_nElapsedTimer > CloseTime)
                        {
                            OnCloudCloseComplete();
                            m_State = EState.LoadMapPre;
                            m_nElapsedTimer = 0;
                        }
                    }
                    break;

                case EState.LoadMapPre:
                    {
                        // Runs only once, because OnLoadMapPre moves the step to LoadMap, which
                        // has no case. Key frames then do nothing until the load callback sets
                        // LoadMapPost.
                        OnLoadMapPre();
                    }
                    break;

                case EState.LoadMapPost:
                    {
                        m_State = EState.TeleportPre;
                        m_nElapsedTimer = 0;
                    }
                    break;

                case EState.TeleportPre:
                    {
                        // Subsystem cleanup and asset unloading come first, then the member reset
                        // and revival, then the subclass placement, all within one key frame.
                        Cleanup();
                        CheckMemeberState();
                        HandlerTeleportPre();
                        m_State = EState.Teleport;
                        m_nElapsedTimer = 0;
                    }
                    break;

                case EState.Teleport:
                    {
                        if (m_nElapsedTimer > TeleportTime)
                        {
                            m_State = EState.TeleportReach;
                            m_nElapsedTimer = 0;
                        }
                    }
                    break;
                case EState.TeleportReach:
                    {
                        // The camera is placed before the open delay begins, so it is already in
                        // position when the clouds open.
                        OnTeleportReachPre();
                        m_State = EState.CloudOpenDelay;
                        m_nElapsedTimer = 0;
                    }
                    break;
                case EState.CloudOpenDelay:
                    {
                        // Both the minimum delay and IsModelAllLoaded must hold. A subclass that
                        // returns false keeps the clouds closed for as long as it does.
                        if (m_nElapsedTimer > CloudOpenDelayTime && IsModelAllLoaded())
                        {
                            m_State = EState.CloudOpen;
                            m_nElapsedTimer = 0;
                            OnCloudOpenPre();
                            HUSingleton<GameManager>.Instance.FadeOutBlackScreen(OpenTime);
                            CastCloudOpenMessage();
                        }
                    }
                    break;
                case EState.CloudOpen:
                    {
                        if (m_nElapsedTimer > OpenTime)
                        {
                            // OnCloudOpenComplete runs after the step is set to Finish. IsFinish
                            // itself is set only on the following key frame.
                            m_State = EState.Finish;
                            m_nElapsedTimer = 0;
                            OnCloudOpenComplete();
                        }
                    }
                    break;

                case EState.Finish:
                    {
                        // The step returns to Pengding before OnFinishInternal, so later key
                        // frames return early and OnExit sends no extra open message.
                        m_State = EState.Pengding;
                        OnFinishInternal();
                    }
                    break;
            }
        }

        //英雄重生，小熊补血
        protected void RebornLocalPlayer()
        {
            // Dead members are revived immediately and living ones are restored to max HP; each
            // one then gets the TeleportPre cleanup.
            BaseTeam heroTeam = HUSingleton<TeamManager>.Instance.HostTeam;
            if (heroTeam == null) return;
            int nCount = heroTeam.Members.Count;
            for (int i = 0; i < nCount; i++)
            {
                var actor = heroTeam.Members[i];
                if (actor != null)
                {
                    if (actor.IsLogicDeath())
                    {
                        actor.Death.RebornImmediate();
                    }
                    else
                    {
                        actor.Attr.RecoveryMaxHP();
                    }
                    actor.OnCleanup(ECleanupReason.TeleportPre);
                }
            }
            // Team status, AI, frame timers, camera and captain are reset after the per-member
            // pass, so the captain is chosen once the revivals are done.
            heroTeam.OnResetStatus();
            heroTeam.AI.ChangeState(ETeamAIType.Pending);
            HUSingleton<FrameTimerManager>.Instance.OnResetStatus();
            HUSingleton<CameraManager>.Instance.ChangeState(ECameraState.FixedView); // 修正摄像机，避免跳转到异常角度
            HUSingleton<TeamManager>.Instance.SwitchTeamCaptainAuto(heroTeam);
        }

        protected virtual void OnFinishInternal()
        {
            IsFinish = true;
        }

        /// <summary>
        /// Default placement: blink to a random room, then teleport each member and the pet to
        /// positions around the next passage's exit, all facing its exit angle.
        /// </summary>
        protected virtual void HandlerTeleportPre()
        {
            HUSingleton<RoomManager>.Instance.BlinkToRandomRoom();
            PassageData passageData = HUSingleton<RoomManager>.Instance.ForecastNextRoom();
            TSVector3 position = passageData.GetExitPosition();
            TSVector3 e = new TSVector3(0, passageData.ExitAngleY, 0);
            TSQuaternion e2q = TSQuaternion.Euler(e);
            BaseTeam heroTeam = HUSingleton<TeamManager>.Instance.HostTeam;
            int nCount = heroTeam.Members.Count;
            for (int i = 0; i < nCount; i++)
            {
                var actor = heroTeam.Members[i];
                if (actor != null)
                {
                    // Each member's target comes from its Bearing applied to the exit point and
                    // rotation.
                    TSVector3 worldPos = HUSingleton<TeamManager>.Instance.GetWorldPosFromTopCenter(actor.Bearing, position, e2q);
                    actor.Drag.StartTeleport(worldPos, e, null);
                }
            }
            if (heroTeam.Pet != null)
            {
                TSVector3 worldPos = HUSingleton<TeamManager>.Instance.GetPetPosFromTopCenter(position, e2q);
                heroTeam.Pet.Drag.StartTeleport(worldPos, e, null);
            }
        }

        protected virtual void OnTeleportReachPre()
        {
            PassageData passageData = HUSingleton<RoomManager>.Instance.ForecastNextRoom();
            TSQuaternion rotation = TSQuaternion.Euler(0, passageData.ExitAngleY, 0);
            // The camera jumps to the host team's mean local position and looks along the forward
            // direction of the exit rotation.
            UTransform transform = HUSingleton<TeamManager>.Instance.HostTeam.GetMeanInfoLocal();
            HUSingleton<CameraManager>.Instance.SetCameraPositionImmediately(transform.position.ToVector(), QuaternionExtensions.Forward(rotation).ToVector());
        }

        protected virtual void OnCloudCloseComplete()
        {

        }

        protected virtual void OnCloudOpenComplete()
        {

        }

        protected virtual void OnCloudClosePre()
        {

        }

        protected virtual void OnCloudOpenPre()
        {

        }

        protected virtual void Cleanup()
        {
            HUSingleton<CloseupManager>.Instance.Cleanup();
            HUSingleton<ProjectileManager>.Instance.Cleanup();
            HUSingleton<ProjectileManager>.Instance.UnloadUnusedAssets();   // 取消放到下一个状态执行  否则会出现UI遮罩上面人的现象
            HUSingleton<BuffManager>.Instance.UnloadUnusedAssets();   // 取消放到下一个状态执行  否则会出现UI遮罩上面人的现象
            HUSingleton<EffectManager>.Instance.UnloadUnusedAssets(); // 取消放到下一个状态执行  否则会出现UI遮罩上面人的现象
            ResourceManager.Instance.UnloadUnusedAssets();   // 取消放到下一个状态执行  否则会出现UI遮罩上面人的现象
        }
        /// <summary>
        /// Pausing is refused for the whole teleport sequence.
        /// </summary>
        public override bool PreconditionPause()
        {
            return false;
        }

        /// <summary>
        /// The default reports everything as loaded, so only the delay holds CloudOpenDelay unless
        /// a subclass overrides this.
        /// </summary>
        protected virtual bool IsModelAllLoaded()
        {
            return true;
        }

        protected virtual void CastCloudCloseMessage()
        {
        }

        protected virtual void CastCloudOpenMessage()
        {
        }

        protected void OnLoadMapPre()
        {
            // The step is set to LoadMap before the load starts. If the callback fires during
            // LoadAsync, its LoadMapPost is not overwritten.
            m_State = EState.LoadMap;
            HUSingleton<MapManager>.Instance.LoadAsync(CurrentLoadMap, OnLoadMapFinish);
        }

        /// <summary>
        /// The map handed to LoadAsync. The base returns null, and subclasses such as ReturnMain
        /// supply a real map.
        /// </summary>
        protected virtual Map CurrentLoadMap { get { return null; } }

        private void OnLoadMapFinish()
        {
            m_State = EState.LoadMapPost;
        }
        /// <summary>
        /// Because of the Conditional attribute, calls to this method are left out unless
        /// ENABLE_FRAME_PROFILER is defined where they are made.
        /// </summary>
        [Conditional("ENABLE_FRAME_PROFILER")]
        protected void ReportFightData(IActorInfo[] teamA, IActorInfo[] teamB, int roomId, int randomSeed, long battleUId, string clientUId)
        {
            StringBuilder builder = HUSingleton<FrameProfilerManager>.Instance.Builder;
            int nCount = teamA != null ? teamA.Length : 0;
            string id = battleUId.ToString();
            // The id is battleUId as text, except when it is 0 and clientUId is empty; then the
            // user id for team A is used. The id also becomes the profiler's file name prefix.
            if (battleUId == 0 && string.IsNullOrEmpty(clientUId))
            {
                id = HUSingleton<ActorManager>.Instance.GetUserId(teamA);
            }
            builder.AppendLine("BattleServerFightData: battleUId = " + id + ", clientUId = " + clientUId);
            builder.AppendLine("TeamA:");
            for (int i = 0; i < nCount; i++)
            {
            }
            builder.AppendLine("TeamB:");
            nCount = teamB != null ? teamB.Length : 0;
            for (int i = 0; i < nCount; i++)
            {
            }
            builder.AppendLine("RoomId: " + roomId);
            builder.AppendLine("RandomSeed: " + randomSeed);
            HUSingleton<FrameProfilerManager>.Instance.FileNamePrefix = id;
        }

        [Conditional("ENABLE_FRAME_PROFILER")]
        private void AddActorInfo(StringBuilder builder, int index, IActorInfo info)
        {
            // Writes nothing if the info or its option data is missing, or if the config is not an
            // ActorBaseConfigInfo, since the as-cast then gives null.
            if (info == null) return;
            IActorOptionData od = info.OptionData;
            ActorBaseConfigInfo cid = info.BaseConfig as ActorBaseConfigInfo;
            if (od == null || cid == null) return;
            builder.AppendLine(
                    string.Format(
                    "{0}: userHeroId={1}, positionId= {2}, skillPosId = {3},level = {4},baseId = {5}",
                    index, od.UserHeroId, od.PositionId, od.SkillPosId, od.Level, cid.ConfigId
                    )
                );
        }
    }

    // 切场景，播放转场动画
    public class GameplayStateTransit : GameplayState
    {
        public override void OnEnter()
        {
            base.OnEnter();
            // Finishes as soon as it is entered.
            IsFinish = true;
        }
    }
}
