/*
 * Runs battles to completion without rendering by spinning the frame-sync logic in a blocking
 * loop. In verify mode a "Verify2Battle" message with msgId 0 stores the battle data, loads the
 * map and gameplay, and loops until NotifyFightSuccess or NotifyFightFailure moves ServerMode out
 * of Simulate. It then tears down, re-initializes frame sync and casts the result. In
 * battle-server mode NotifyBattleServerBegin wraps a similar loop: the *_BattleServer
 * notifications fill the result, and NotifyGameplayFinish_BattleServer ends the loop. ServerMode
 * is the shared state, and None means idle.
 */
using UnityEngine;
using FrameSync;
using MMLib;
using BELVOLOR.BattleServer;

namespace BELVOLOR
{
    /// <summary>
    /// 线程单例基类
    /// </summary>
    public class HUThreadSingleton<T> where T : new()
    {
        /// <summary>
        /// ThreadStatic gives every thread its own _instance, created lazily the first time
        /// Instance is read on that thread.
        /// </summary>
        [System.ThreadStatic]
        private static T _instance;

        public static T Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new T();
                }
                return _instance;
            }
        }
    }

    public class ServerModeManager : HUSingleton<ServerModeManager>
    {
        //记录验证模式下计算的当前战斗的数据
        public VerfifyData CurrentBattleData { get; private set; }

        //记录当前模式下的战斗计算结果
        private VerifyBattleEndEventArgs m_CurrentBattleResult = new VerifyBattleEndEventArgs(-1, string.Empty);

        /// <summary>
        /// None means idle, Simulate keeps the update loops running, and Finish ends them.
        /// </summary>
        public EServerMode ServerMode { get; set; }

        public void Initialize()
        {
            HUSingleton<FrameSyncManager>.Instance.Initialize();
            // The handler registered here is removed in Terminate; both calls use the same message
            // name.
            HUSingleton<MMMessageSystem>.Instance.AddListener(HandleBattle2VerifyMsg, "Verify2Battle");
            ServerMode = EServerMode.None;
        }

        public void Terminate()
        {
            HUSingleton<FrameSyncManager>.Instance.Terminate();
            HUSingleton<MMMessageSystem>.Instance.RemoveListener(HandleBattle2VerifyMsg, "Verify2Battle");
        }

        /// <summary>
        /// 通知战斗计算器进程战斗成功
        /// </summary>
        public void NotifyFightSuccess()
        {
            // Setting Finish stops the verify loop in ProcessMessage_VerifyBattle.
            // CurrentBattleData must already be set by a verify request.
            ServerMode = EServerMode.Finish;
            m_CurrentBattleResult.Winner = GetUserName(CurrentBattleData.TeamAHeroes);
        }

        /// <summary>
        /// 通知战斗计算器进程战斗失败
        /// </summary>
        public void NotifyFightFailure()
        {
            ServerMode = EServerMode.Finish;
            m_CurrentBattleResult.Winner = GetUserName(CurrentBattleData.TeamBHeroes);
        }

        /// <summary>
        /// Returns the UserName of the first actor with non-null option data, or an empty string
        /// when the array is null or no actor qualifies.
        /// </summary>
        private string GetUserName(IActorInfo[] infos)
        {
            if (infos == null) return string.Empty;
            for (int i = 0; i < infos.Length; i++)
            {
                IActorInfo actorInfo = infos[i];
                if (actorInfo != null && actorInfo.OptionData != null)
                {
                    return actorInfo.OptionData.UserName;
                }
            }
            return string.Empty;
        }

        //处理战斗计算器请求验证消息
        private void HandleBattle2VerifyMsg(object sender, MMMessageEventArgs e)
        {
            // A request arriving while a battle is being simulated, or before ServerMode is reset
            // to None, is dropped.
            if (ServerMode != EServerMode.None)
            {
                UnityEngine.Debug.Log("当前正在计算战斗结果,忽略新请求");
                return;
            }
            int msgId = e.MsgId;
            // Only message id 0 is handled; other ids fall through without effect.
            if (msgId == 0)
            {
                VerifyBattleEventArgs args = e as VerifyBattleEventArgs;
                ProcessMessage_VerifyBattle(args);
            }
        }

        private void ProcessMessage_VerifyBattle(VerifyBattleEventArgs args)
        {
            CurrentBattleData = args.BattleData;
            m_CurrentBattleResult = new VerifyBattleEndEventArgs(CurrentBattleData.FightId, string.Empty);
            ServerMode = EServerMode.Simulate;

            // 帧同步已在Initialize中启动，这里只加载地图
            HUSingleton<MapManager>.Instance.Initialize();
            // From here the battle runs under fast-pass mode with the server-mode gameplay.
            GameManager.Instance.EnableFastPassMode();
            WorldManager.Instance.ChangeGameplayAsync(EGameplayType.ServerMode);

            // This blocks the calling thread. It exits only when a call made during LogicUpdate
            // changes ServerMode, for example NotifyFightSuccess setting Finish.
            while (ServerMode == EServerMode.Simulate)
            {
                HUSingleton<FrameSyncManager>.Instance.LogicUpdate();
            }

            // 清理本场战斗，为下一场重新初始化
            GameManager.Instance.Terminate_ServerMode();
            HUSingleton<FrameSyncManager>.Instance.Initialize();

            // The result is cast with a null sender. ServerMode returns to None only afterwards,
            // so new requests stay rejected until the result is out.
            m_CurrentBattleResult.Cast(null);
            ServerMode = EServerMode.None;
        }

        #region 战斗计算服务器
        public BattleFightDataArgs CurrentBattleFightData
        {
            get
            {
                return m_CurrentBattleFightData;
            }
        }
        protected BattleFightDataArgs m_CurrentBattleFightData;
        protected BattleResult m_CurrentResult;

        public void NotifyBattleServerBegin(BattleFightDataArgs args)
        {
            // The *_BattleServer notifications read ReplayMsgId, BattleUId and ClientUId from
            // these stored args, so they must be set before the loop starts.
            m_CurrentBattleFightData = args;
            m_CurrentResult = new BattleResult();

            GameManager.Instance.Initialize_ServerMode();
            // Initialization, the blocking loop and teardown run in sequence, so this method
            // returns only after the battle is finished and cleaned up.
            ServerModeManager.Instance.ProcessMessage_BattleServer();
            GameManager.Instance.Terminate_ServerMode();
        }

        protected void ProcessMessage_BattleServer()
        {
            ServerMode = EServerMode.Simulate;

            GameManager.Instance.EnableFastPassMode();
            WorldManager.Instance.ChangeGameplayAsync(EGameplayType.BattleServer);

            // Only NotifyGameplayFinish_BattleServer sets Finish in this path, so the loop waits
            // for it rather than for the win or loss notifications.
            while (ServerMode == EServerMode.Simulate)
            {
                HUSingleton<FrameSyncManager>.Instance.LogicUpdate();
            }

            m_CurrentResult.Cast(null);
            ServerMode = EServerMode.None;
        }

        /// <summary>
        /// Fills the result but leaves ServerMode unchanged; the loop continues until
        /// NotifyGameplayFinish_BattleServer.
        /// </summary>
        public void NotifyFightSuccess_BattleServer()
        {
            m_CurrentResult.ReplayMsgId = m_CurrentBattleFightData.ReplayMsgId;
            m_CurrentResult.BattleUId = m_CurrentBattleFightData.BattleUId;
            m_CurrentResult.ClientUId = m_CurrentBattleFightData.ClientUId;
            // RoomId is the map id current at the moment of this call.
            m_CurrentResult.RoomId = HUSingleton<MapManager>.Instance.GetCurrentMapID();
            m_CurrentResult.IsTeamAWin = true;
        }

        public void NotifyFightFailure_BattleServer()
        {
            m_CurrentResult.ReplayMsgId = m_CurrentBattleFightData.ReplayMsgId;
            m_CurrentResult.BattleUId = m_CurrentBattleFightData.BattleUId;
            m_CurrentResult.ClientUId = m_CurrentBattleFightData.ClientUId;
            m_CurrentResult.RoomId = HUSingleton<MapManager>.Instance.GetCurrentMapID();
            m_CurrentResult.IsTeamAWin = false;
        }

        public void NotifyGameplayFinish_BattleServer()
        {
            ServerMode = EServerMode.Finish;
        }

        /// <summary>
        /// Same scan as GetUserName but returns the first qualifying actor's UserId.
        /// </summary>
        private string GetUserID(IActorInfo[] infos)
        {
            if (infos == null) return string.Empty;
            for (int i = 0; i < infos.Length; i++)
            {
                IActorInfo actorInfo = infos[i];
                if (actorInfo != null && actorInfo.OptionData != null)
                {
                    return actorInfo.OptionData.UserId;
                }
            }
            return string.Empty;
        }
        #endregion
    }
}
