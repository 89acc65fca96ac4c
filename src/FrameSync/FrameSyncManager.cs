/*
 * Drives battle time as a fixed-step loop: OnUpdate accumulates real frame time, runs 50 ms logic
 * steps through LogicUpdate, then one render step per frame, each fanning out to the battle
 * manager singletons in a set order. In SyncArena mode, every few logic frames a step must first
 * pull one server frame of skill casts from SyncDataManager; if none is queued, logic and
 * rendering stall until it arrives, and a backlog doubles the step rate. Closeup and fight
 * timescales multiply into Timescale, which is pushed to the actor and effect managers, as is
 * pausing. Initialize must run first, or OnUpdate does nothing.
 */
using DG.Tweening;
using BELVOLOR;
using Gamelogic;
using Google.Protobuf.Collections;
using MMLib;
using UnityEngine;

namespace FrameSync
{
    public class FrameSyncManager : HUSingleton<FrameSyncManager>
    {
        /// <summary>
        /// 每隔多少逻辑帧进行一次同步数据处理
        /// </summary>
        private int _logicFramePerSync;

        /// <summary>
        /// 3. 实际的数据接收速度，这个速度默认是1，但是服务端可以通过快速处理一瞬间缓存过多帧数据的时候，将数据处理速度提高到2倍 或者 3 倍。
        /// </summary>
        private int _speedRate;

        /// <summary>
        /// Real seconds not yet consumed by logic steps; each step subtracts one
        /// _realLogicDeltaTime.
        /// </summary>
        private float _accumilatedTime;
        private float _defaultLogicDeltaTime; //默认逻辑帧间隔

        private int m_nLogicTime; //当前战斗逻辑时间 ms
        private int m_nTotalLogicFrameCount; //逻辑帧计数

        /// <summary>
        /// Render milliseconds since the last logic step; ProcessGameLogic sets it back to 0.
        /// </summary>
        private int _accRenderTime;
        private int m_nRendererTime; //当前战斗表现时间 ms
        private int m_nTotalRendererFrameCount; //渲染帧计数

        //标记当前是不是在自动执行逻辑中，正在等待服务器的同步数据的过程
        private bool m_bWaitForSync = false;

        /// <summary>
        /// Managers are notified only when the value actually changes.
        /// </summary>
        public bool IsPaused
        {

            get { return m_bIsPaused; }
            set
            {
                if (m_bIsPaused != value)
                {
                    m_bIsPaused = value;
                    NotifyPauseStateChanged();
                }
            }
        }

        protected bool m_bIsPaused;

        /// <summary>
        /// The getter is protected; setting either factor recomputes Timescale as their product,
        /// e.g. closeup 0.5 and fight 2 give 1.
        /// </summary>
        public float CloseupTimescale
        {
            protected get { return m_fCloseupTimescale; }
            set
            {
                if (m_fCloseupTimescale != value)
                {
                    m_fCloseupTimescale = value;
                    Timescale = m_fCloseupTimescale * FightTimescale;
                }
            }
        }

        protected float m_fCloseupTimescale;

        public float FightTimescale
        {
            get { return m_fFightTimescale; }
            set
            {
                if (m_fFightTimescale != value)
                {
                    m_fFightTimescale = value;
                    Timescale = m_fFightTimescale * CloseupTimescale;
                }
            }
        }

        protected float m_fFightTimescale;

        public float Timescale
        {
            get { return m_fTimescale; }
            protected set
            {
                if (m_fTimescale != value)
                {
                    m_fTimescale = value;
                    NotifyTimescaleChanged();
                }
            }
        }

        protected float m_fTimescale;

        /// <summary>
        /// Real seconds per logic step, e.g. 0.05 / (1 * 1) = 0.05, or 0.025 at speed rate 2; a
        /// Timescale of 0 makes this infinite, so no logic steps run.
        /// </summary>
        private float _realLogicDeltaTime
        {
            get { return (_defaultLogicDeltaTime / (_speedRate * Timescale)); }
        }

        /// <summary>
        /// Fixed at 50 ms with the default 0.05 s; speed rate and timescale change how often steps
        /// run, not this length.
        /// </summary>
        public int LogicDelta
        {
            get { return (int)(_defaultLogicDeltaTime * 1000); }
        }

        public int LogicTime
        {
            get { return m_nLogicTime; }
        }

        public int RendererDelta
        {
            // Scaled by speed rate and timescale, e.g. a 0.016 s frame at speed 2 gives 32 ms; the
            // int cast drops fractions.
            get { return (int)(Time.deltaTime * 1000 * _speedRate * Timescale); }
        }

        public int RendererTime
        {
            get { return m_nRendererTime; }
        }

        public float AccRenderRatio
        {
            // Share of the current logic step already covered by render time, e.g. 25 ms gives
            // 0.5; a long frame that runs two steps then renders 120 ms gives 2.4.
            get { return ((float)_accRenderTime / (float)LogicDelta); }
        }

        public int LogicFrameCount
        {
            get { return m_nTotalLogicFrameCount; }
        }

        public int RendererFrameCount
        {
            get { return m_nTotalRendererFrameCount; }
        }

        public bool IsInit { get; private set; }

        //用于统计时间的逻辑时间
        private int _syncBattleLogicFrameId;

        /// <summary>
        /// Logic frame on which the next server frame is due.
        /// </summary>
        private int _nextSyncLogicFrameId;

        public void OnSyncBattleStarted()
        {
            _syncBattleLogicFrameId = 0;
            // With the default 2 frames per sync, the first pull is at frame 2 + 2 / 2 = 3, then
            // at 5, 7 and so on.
            _nextSyncLogicFrameId = _logicFramePerSync + _logicFramePerSync / 2;
        }

        /// <summary>
        /// Defaults are written straight into the fields, so no timescale notification is sent; the
        /// managers are then initialized.
        /// </summary>
        public void Initialize()
        {
            _accumilatedTime = 0;
            _speedRate = 1;
            _logicFramePerSync = 2; //2个逻辑帧进行一次数据处理
            _defaultLogicDeltaTime = 0.05f;
            m_fCloseupTimescale = 1f;
            m_fFightTimescale = 1f;
            m_fTimescale = 1;

            TimeManager.Instance.Initialize();
            ActorManager.Instance.Initialize();
            EffectManager.Instance.Initialize();
            ProjectileManager.Instance.Initialize();
            WorldManager.Instance.Initialize();
            BuffManager.Instance.Initialize();
            DamageManager.Instance.Initialize();
            TeamManager.Instance.Initialize();
            FrameTimerManager.Instance.Initialize();

            IsInit = true;
        }

        public void OnUpdate()
        {
            if (!IsInit)
            {
                return;
            }

            // FastPass runs logic steps back to back, without time accumulation, pause checks or
            // rendering, until FastPassState leaves Play.
            if (GameManager.Instance.Mode == GameMode.FastPass)
            {
                while (GameManager.Instance.FastPassState == EFastPassState.Play)
                {
                    LogicUpdate();
                }
            }
            else
            {
                if (IsPaused)
                {
                    return;
                }

                _accumilatedTime += (Time.deltaTime);

                // Several steps may run in one frame to catch up, and the step length is re-read
                // on each pass, so a speed-rate change made inside LogicUpdate applies at once.
                while (_accumilatedTime >= _realLogicDeltaTime)
                {
                    LogicUpdate();
                    _accumilatedTime -= (_realLogicDeltaTime);
                }

                // Rendering is skipped while the last logic step is stalled waiting for sync data.
                if (!m_bWaitForSync)
                {
                    ProcessGameRenderer();
                }
            }
        }

        public void LogicUpdate()
        {
            // 1.判断当前逻辑帧进行检查，是不是达到了要拉取兵处理数据帧的帧数
            // 2.如果是的话，获取当前还缓存有的帧数，根据这个帧数判断要以“1”还是“2”的帧数中进行处理

            // 如果已经达到了写一次从队列中拉取同步的数据，说明当前的同步数据的队列不为空
            m_bWaitForSync = false;

            // The pull happens only in SyncArena and only on the due frame, and the check is for
            // equality, so the frame counter must reach the due id exactly; the wait flag cleared
            // above lets a stalled step resume once data arrives.
            if (GameManager.Instance.Mode == GameMode.SyncArena && _nextSyncLogicFrameId == _syncBattleLogicFrameId)
            {
                resBoradcastPlayerActions nextSyncFrameData = SyncDataManager.Instance.GetNextFrameData();

                if (nextSyncFrameData != null)
                {
                    RepeatedField<playerCastSkillData> skillDataList = nextSyncFrameData.CastSkillDataList;
                    if (skillDataList != null)
                    {
                        for (int i = 0; i < skillDataList.Count; i++)
                        {
                            playerCastSkillData skillData = skillDataList[i];
                            // Each cast in the server frame is replayed as a skill command for
                            // that user and hero.
                            GameOperation.Instance.OnUseSkillCmd(skillData.UserId, skillData.UserHeroId, false);
                            MMLogger.Log("当前客户端逻辑帧ID" + _syncBattleLogicFrameId);
                            MMLogger.Log($"--------帧ID{nextSyncFrameData.FrameId}--用户ID为{skillData.UserId}的玩家使用了技能,对应英雄ID为{skillData.UserHeroId}--------");
                        }
                    }

                    // The frame is handed back as processed before the next due frame is
                    // scheduled.
                    SyncDataManager.Instance.OnFrameProcessed(nextSyncFrameData);

                    _nextSyncLogicFrameId += _logicFramePerSync;
                    // While more server frames remain cached, steps run twice as often; the rate
                    // returns to 1 once the queue is empty.
                    _speedRate = SyncDataManager.Instance.CachedFrameCount > 0 ? 2 : 1;
                }
                else //如果没有下一帧数据了
                {
                    // Returning before ProcessGameLogic leaves the frame counter on the due id, so
                    // the next step retries the same pull; OnUpdate still subtracts this step's
                    // time.
                    m_bWaitForSync = true;
                    return;
                }
            }

            ProcessGameLogic();
        }

        /// <summary>
        /// 逻辑帧步进
        /// </summary>
        public void ProcessGameLogic()
        {
            // This counter drives the sync schedule and is reset by OnSyncBattleStarted.
            _syncBattleLogicFrameId++;

            int deltaTime = LogicDelta;

            m_nLogicTime += deltaTime;
            m_nTotalLogicFrameCount++;

            _accRenderTime = 0;

            // Each logic step ticks the managers in this order with the fixed LogicDelta.
            AIManager.Instance.OnKeyFrame(deltaTime);
            ActorManager.Instance.OnKeyFrame(deltaTime);
            ProjectileManager.Instance.OnKeyFrame(deltaTime);
            EffectManager.Instance.OnKeyFrame(deltaTime);

            DamageManager.Instance.OnKeyFrame(deltaTime);
            TeamManager.Instance.OnKeyFrame(deltaTime);
            WorldManager.Instance.OnKeyFrame(deltaTime);
            FrameTimerManager.Instance.OnKeyFrame(deltaTime);
        }

        public void ProcessGameRenderer()
        {
            // RendererDelta is read again at each use; Time.deltaTime is constant within a frame,
            // so all three reads give the same value.
            _accRenderTime += RendererDelta;
            m_nRendererTime += RendererDelta;
            m_nTotalRendererFrameCount++;

            TimeManager.Instance.OnUpdate(RendererDelta);
            ActorManager.Instance.OnUpdate();
            ProjectileManager.Instance.OnUpdate();
            EffectManager.Instance.OnUpdate();
            TeamManager.Instance.OnUpdate();
            WorldManager.Instance.OnUpdate();
        }

        public void Terminate()
        {
            ActorManager.Instance.Terminate();
            ProjectileManager.Instance.Terminate();
            EffectManager.Instance.Terminate();
            BuffManager.Instance.Terminate();
            WorldManager.Instance.Terminate();

            TimeManager.Instance.Terminate();
            DamageManager.Instance.Terminate();
            TeamManager.Instance.Terminate();
            FrameTimerManager.Instance.Terminate();
        }

        //强制设置初始帧, 一般是回放场景用
        public void ResetFrameData()
        {
            // Logic time and count restart from 0 while render time and the accumulator are kept,
            // then sync scheduling restarts here and in SyncDataManager.
            m_nTotalLogicFrameCount = 0;
            m_nLogicTime = 0;

            HUSingleton<FrameSyncManager>.Instance.OnSyncBattleStarted();
            HUSingleton<SyncDataManager>.Instance.OnSyncBattleStarted();
        }

        /// <summary>
        /// Uses the same fixed-step loop as OnUpdate but calls ProcessGameLogic directly, with no
        /// sync-data pull, wait flag or rendering.
        /// </summary>
        protected void UpdateLogicWhenReplayMode()
        {
            _accumilatedTime += (Time.deltaTime);

            while (_accumilatedTime >= _realLogicDeltaTime)
            {
                ProcessGameLogic();
                _accumilatedTime -= (_realLogicDeltaTime);
            }
        }

        protected void NotifyTimescaleChanged()
        {
            ActorManager.Instance.NotifyTimescaleChanged(Timescale);
            EffectManager.Instance.NotifyTimescaleChanged(Timescale);
        }

        /// <summary>
        /// While paused, actors and effects get a timescale of 0; on resume they get the current
        /// Timescale back.
        /// </summary>
        protected void NotifyPauseStateChanged()
        {
            if (IsPaused)
            {
                ActorManager.Instance.NotifyTimescaleChanged(0);
                EffectManager.Instance.NotifyTimescaleChanged(0);
            }
            else
            {
                ActorManager.Instance.NotifyTimescaleChanged(Timescale);
                EffectManager.Instance.NotifyTimescaleChanged(Timescale);
            }
        }

        public float RealtimeSinceStartup => Time.realtimeSinceStartup;
    }
}
