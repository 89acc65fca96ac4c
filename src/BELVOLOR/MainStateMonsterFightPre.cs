/*
 * Fight-prep state for main-flow monster waves, run as a small sub-state machine on key frames.
 * Entry resets host members' navigation and skills, revives or heals them, and starts battle
 * music. Once the machine's frame time passes 500 it spawns the enemy team, either in the current
 * room or after moving to the next room depending on a blackboard flag. On the next key frame the
 * host team is sent to fight or to navigate out, and on the one after that the state finishes.
 */
using UnityEngine;
using FensaVel.AISystem.FSM;
using TrueSync;
using MMLib;

namespace BELVOLOR
{
    public class MainStateMonsterFightPre : GameplayStateFightPre
    {
        /// <summary>
        /// Progress of OnKeyFrame; Penging makes further key frames do nothing after the state has
        /// finished.
        /// </summary>
        public enum EState
        {
            Penging = 0,
            Enter,
            Notice,
            Spawn,
            Nav,
            Exit,
        }

        private EState m_State;
        /// <summary>
        /// Read from the blackboard on each entry; its flags choose the spawn room and record that
        /// monsters were spawned.
        /// </summary>
        private GPMainBlackboard m_Blackboard; // 不知道为什么放到父类中会出问题，交出默认构造函数不能满足编译

        protected int m_nElapsedTimer;
        protected int m_nIntervalTimer;

        /// <summary>
        /// The base entry runs first, then the sub-state is set to Enter, so the first key frame
        /// starts waiting for the spawn time.
        /// </summary>
        public override void OnEnter()
        {
            base.OnEnter();
            m_State = EState.Enter;
            m_Blackboard = m_StateMachine.BlackBoard.GetInfo<GPMainBlackboard>("GPMainBlackboard");

            //重置队员的寻路 & 释放正在释放的技能
            CheckMemeberState();

            ProcessNotice();
        }

        public override void OnKeyFrame(int nFrameDelta)
        {
            base.OnKeyFrame(nFrameDelta);

            if (m_State == EState.Enter || m_State == EState.Notice)
            {
                // Strictly greater: at a frame time of exactly 500 it waits one more key frame.
                if (m_StateMachine.CurrentFrameTime > 500)
                {
                    ProcessSpawner();
                    m_State = EState.Spawn;
                }
            }
            else if (m_State == EState.Spawn)
            {
                // Runs one key frame after spawning, so the new enemy team already exists when the
                // host team's AI changes.
                HUSingleton<CameraManager>.Instance.ChangeState(ECameraState.Follow);

                // Staying in the current room means the enemies are already here, so the host
                // fights; otherwise it uses ExitNav.
                if (m_Blackboard.bFlagSpawnInCurrentRoom)
                {                    
                    HUSingleton<TeamManager>.Instance.HostTeam.AI.ChangeState(ETeamAIType.FightNav);
                }
                else
                {
                    HUSingleton<TeamManager>.Instance.HostTeam.AI.ChangeState(ETeamAIType.ExitNav);
                }
                m_State = EState.Exit;
            }
            else if (m_State == EState.Exit)
            {
                // Finishes one key frame after the host AI change, then parks in Penging so
                // nothing repeats.
                IsFinish = true;
                m_State = EState.Penging;
            }
        }

        protected void ProcessSpawner()
        {
            Room nextRoom = null;
            // With the flag set no room change happens; otherwise MoveToNextRoom both advances the
            // room and returns the room to spawn into.
            if (m_Blackboard.bFlagSpawnInCurrentRoom)
            {                
                nextRoom = HUSingleton<RoomManager>.Instance.CurrentRoom;
            }
            else
            {
                nextRoom = HUSingleton<RoomManager>.Instance.MoveToNextRoom();
            }

            SpawnEnemy(nextRoom);
        }

        protected void SpawnEnemy(Room nextRoom)
        {
            //准备敌人数据
            HUSingleton<TeamManager>.Instance.DestroyImmediateTeam(HUSingleton<TeamManager>.Instance.EnemyTeam, ETeamMemberCategory.Pet);

            // Enemy battlefield is cast from 1 when the room's current battlefield is Bottom and
            // from 0 otherwise.
            EBattlefield Eneymy = (EBattlefield)(nextRoom.CurrentBattlefield == EBattlefield.Bottom ? 1 : 0);

            ETeamType type = ETeamType.MonsterTeam;

            IActorInfo[] enemyGroup = HUSingleton<GameManager>.Instance.GameDataProvider.GetStageFightData().GetMonsters();
            BaseTeam team = HUSingleton<TeamManager>.Instance.CreateEnemyTeam(enemyGroup, type, nextRoom, ECampType.Red, true, Eneymy, EOriginPosType.Assembly, null, null, false);
            // New monsters start in Pending, so they stay idle until a later state changes the
            // team AI.
            team.AI.ChangeState(ETeamAIType.Pending);

            // Records on the shared blackboard that a monster spawn has happened.
            m_Blackboard.bFlagSpawnMonster = true;
        }

        protected void ProcessNotice()
        {
            HUSingleton<AudioManager>.Instance.PlayBGM((int)EAudioID.BGM_BATTLE);
        }

        /// <summary>
        /// Public, and on a null host team it returns before RebornLocalPlayer as well.
        /// </summary>
        public void CheckMemeberState()
        {
            BaseTeam team = HUSingleton<TeamManager>.Instance.HostTeam;
            if (team == null) { return; }

            var iCount = team.Members.Count;
            for (int i = 0; i < iCount; ++i)
            {
                Actor member = team.Members[i];
                if (member != null)
                {
                    // Clears each member's navigation path and invoked children so nothing carries
                    // over into the new wave.
                    member.Nav.ResetNavPath();
                    member.CleanupChild(EInvokedType.All);
                }
            }

            RebornLocalPlayer();
        }

        /// <summary>
        /// Restores every non-null host member: dead ones are reborn at once, living ones go back
        /// to max HP, and each gets a TeleportPre cleanup.
        /// </summary>
        protected void RebornLocalPlayer()
        {
            BaseTeam team = HUSingleton<TeamManager>.Instance.HostTeam;
            if (team == null) { return; }

            var iCount = team.Members.Count;
            for (int i = 0; i < iCount; ++i)
            {
                Actor member = HUSingleton<TeamManager>.Instance.HostTeam.Members[i];
                if (member != null)
                {
                    if (member.IsLogicDeath())
                    {
                        member.Death.RebornImmediate(false);
                    }
                    else
                    {
                        member.Attr.RecoveryMaxHP();
                    }

                    member.OnCleanup(ECleanupReason.TeleportPre);
                }
            }

            // After the per-member loop the team, frame timers and camera are reset, and the
            // captain is chosen again automatically.
            team.OnResetStatus();
            team.AI.ChangeState(ETeamAIType.Pending);
            HUSingleton<FrameTimerManager>.Instance.OnResetStatus();
            HUSingleton<CameraManager>.Instance.ChangeState(ECameraState.FixedView);

            HUSingleton<TeamManager>.Instance.SwitchTeamCaptainAuto(team);
        }
    }
}
