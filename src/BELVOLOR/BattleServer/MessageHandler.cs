/*
 * Moves battle requests from socket threads onto the main loop. RemoteClient hands each decoded
 * frame to HandleMsg, which only queues a call. Update, driven by BattleServerManager.Update,
 * later runs every queued call. ProcessMsg then dispatches by message id: battle requests become
 * BattleFightDataArgs for ServerModeManager, and finish notices become a GSFinishedArgs event.
 */
using Gamelogic;
using MMLib;
using System.Collections.Generic;

namespace BELVOLOR.BattleServer
{
    class MessageHandler
    {
        //网络线程收到的消息，放到主循环中处理，避免战斗与主循环的单例并发
        private static readonly Queue<System.Action> s_PendingMsgs = new Queue<System.Action>();

        /// <summary>
        /// Called on the socket receive thread. The lambda captures the arguments, so the caller
        /// must not reuse data; RemoteClient meets this by passing a fresh array.
        /// </summary>
        public static void HandleMsg(int msgId, byte[] data, RemoteClient client)
        {
            lock (s_PendingMsgs)
            {
                s_PendingMsgs.Enqueue(() => ProcessMsg(msgId, data, client));
            }
        }

        /// <summary>
        /// Drains the queue until it is empty, so messages queued while earlier ones run are also
        /// handled in this same call.
        /// </summary>
        public static void Update()
        {
            while (true)
            {
                System.Action process;
                // The lock covers only the dequeue, so a slow handler never blocks socket threads
                // from enqueueing.
                lock (s_PendingMsgs)
                {
                    if (s_PendingMsgs.Count == 0)
                        return;
                    process = s_PendingMsgs.Dequeue();
                }
                process();
            }
        }

        private static void ProcessMsg(int msgId, byte[] data, RemoteClient client)
        {
            MMLogger.LogServer(string.Format("[处理消息]消息号{0}，线程ID{1}", msgId.ToString(), System.Threading.Thread.CurrentThread.ManagedThreadId.ToString()));
            // Ids 26002 and 26004 take the same path and differ only in the reply id, which is the
            // request id plus 100000. Unknown ids are dropped silently.
            switch (msgId)
            {
                case 26002:
                    {
                        ReqSendBattleData argsData = ReqSendBattleData.Parser.ParseFrom(data);
                        HandleBattleRequest(argsData, client.GetClientName(), 126002);
                        break;
                    }
                case 26003:
                    {
                        NotifyGSFinished(client);
                        break;
                    }
                case 26004:
                    {
                        ReqSendBattleData argsData = ReqSendBattleData.Parser.ParseFrom(data);
                        HandleBattleRequest(argsData, client.GetClientName(), 126004);
                        break;
                    }
                default:break;
            }
        }

        private static void HandleBattleRequest(ReqSendBattleData resData, string clientUId, int replayMsgId)
        {       
            #region 数据还原
            // Arrays are sized from the hero lists, so an empty team gives an empty array rather
            // than null.
            ReplayActorInfo[] actorInfoA = new ReplayActorInfo[resData.AHeroList.Count];
            ReplayActorInfo[] actorInfoB = new ReplayActorInfo[resData.BHeroList.Count];
            for (int i = 0; i < resData.AHeroList.Count; i++)
            {
                actorInfoA[i] = new ReplayActorInfo();
                actorInfoA[i].LoadReplayData(resData.AHeroList[i], "TeamA", resData.ATechList, null);
            }
            for (int i = 0; i < resData.BHeroList.Count; i++)
            {
                actorInfoB[i] = new ReplayActorInfo();
                actorInfoB[i].LoadReplayData(resData.BHeroList[i], "TeamB", resData.BTechList, null);
            }
            #endregion

            BattleFightDataArgs args = new BattleFightDataArgs();
            args.ReplayMsgId = replayMsgId;
            args.TeamA = actorInfoA;
            args.TeamB = actorInfoB;
            args.ClientUId = clientUId;
            args.BattleUId = resData.UserId;
            args.RandomSeed = resData.RandSeed;
            args.PetA = GS2CSHandler.BuildPet(resData.APet, "TeamA");
            args.PetB = GS2CSHandler.BuildPet(resData.BPet, "TeamB");
            // Halos are updated on both teams before the args reach NotifyBattleServerBegin.
            HUSingleton<HaloManager>.Instance.UpdateActorHalo(actorInfoA);
            HUSingleton<HaloManager>.Instance.UpdateActorHalo(actorInfoB);

            HUSingleton<ServerModeManager>.Instance.NotifyBattleServerBegin(args);
        }

        private static void NotifyGSFinished(RemoteClient client)
        {
            HUSingleton<MMMessageSystem>.Instance.CastEvent(client, new GSFinishedArgs(client.GetClientName()));
        }
    }
}
