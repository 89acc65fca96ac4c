/*
 * Runs a TCP listener that accepts sockets asynchronously, wraps each one in a RemoteClient kept
 * in a locked pool, and sends battle outcomes back to the matching client. Results arrive as
 * "Battle2Server" messages and are queued under a lock. A background thread polls that queue every
 * 30 ms, finds the client whose name equals the result's ClientUId, and sends the result under the
 * result's ReplayMsgId. A "GameLogic2Battle" message instead sends 126003 with an empty payload to
 * the matching client and closes it. HandleOnClientClose takes a client out of the pool, and each
 * RemoteClient receives this server in Init.
 */
using Gamelogic;
using MMLib;
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Threading;
namespace BELVOLOR.BattleServer
{
    internal class TcpServer
    {
        private const int MAX_CONNECTION = 100;

        private TcpListener _tcpListener;

        private IPEndPoint _ipEndPoint;

        private List<RemoteClient> _clientPools;

        private Queue<BattleResult> _resultQueue;

        private Thread _resultProcessThread;

        /// <summary>
        /// Volatile so the worker thread sees the false written by Close without taking a lock.
        /// </summary>
        private volatile bool _running;

        public TcpServer(int port, string ipAddress)
        {
            this._ipEndPoint = new IPEndPoint(IPAddress.Parse(ipAddress), port);
            this._clientPools = new List<RemoteClient>();
            this._resultQueue = new Queue<BattleResult>();
        }

        public void Start()
        {
            this._tcpListener = new TcpListener(this._ipEndPoint);
            // The argument is the backlog, the number of pending connections the OS queues before
            // they are accepted.
            this._tcpListener.Start(100);
            // Only one accept is outstanding at a time, and DoAcceptSocketCallback starts the next
            // one.
            this._tcpListener.BeginAcceptSocket(new AsyncCallback(this.DoAcceptSocketCallback), this._tcpListener);
            MMLogger.LogServer("[服务器启动]" + this._ipEndPoint.ToString());
            // Clearing here drops any results left over from an earlier run before the worker
            // starts.
            this._resultQueue.Clear();
            HUSingleton<MMMessageSystem>.Instance.AddListener(new MMMessageSystem.MMMessageDeleate(this.HandleBattle2ServerMessage), "Battle2Server");
            HUSingleton<MMMessageSystem>.Instance.AddListener(new MMMessageSystem.MMMessageDeleate(this.HandleGameLogicMessage), "GameLogic2Battle");
            this._running = true;
            this._resultProcessThread = new Thread(new ThreadStart(this.ProcessBattleResult));
            this._resultProcessThread.Start();
        }

        public void Close()
        {
            if (this._tcpListener != null)
            {
                this._tcpListener.Stop();
            }
            if (this._resultProcessThread != null)
            {
                // The thread is not joined: it exits after its current pass, up to about 30 ms
                // later, once it reads false.
                this._running = false;
                this._resultProcessThread = null;
            }
            // These new delegates compare equal to the ones added in Start because they wrap the
            // same method on the same instance.
            HUSingleton<MMMessageSystem>.Instance.RemoveListener(new MMMessageSystem.MMMessageDeleate(this.HandleBattle2ServerMessage), "Battle2Server");
            HUSingleton<MMMessageSystem>.Instance.RemoveListener(new MMMessageSystem.MMMessageDeleate(this.HandleGameLogicMessage), "GameLogic2Battle");
        }

        private void HandleBattle2ServerMessage(object sender, MMMessageEventArgs e)
        {
            // Only message id 0 is handled, and any other id is ignored.
            if (e.MsgId == 0)
            {
                lock (this._resultQueue)
                {
                    BattleResult battleResult = e as BattleResult;
                    this._resultQueue.Enqueue(battleResult);
                    MMLogger.LogServer(string.Format("[获得战斗结果]ClientId={0},BattleId{1}", battleResult.ClientUId, battleResult.BattleUId.ToString()));
                }
            }
        }

        private void HandleGameLogicMessage(object sender, MMMessageEventArgs e)
        {
            if (e.MsgId == 0)
            {
                GSFinishedArgs gSFinishedArgs = e as GSFinishedArgs;
                RemoteClient remoteClient;
                lock (this._clientPools)
                {
                    // The lock covers only the lookup, so Send and Close run without holding the
                    // pool.
                    remoteClient = this._clientPools.FindInternal((RemoteClient c) => c.GetClientName() == gSFinishedArgs.ClientUId);
                }
                if (remoteClient != null)
                {
                    ReqNull argsData = new ReqNull();
                    remoteClient.Send(126003, argsData);
                    remoteClient.Close();
                }
            }
        }

        private void ProcessBattleResult()
        {
            while (this._running)
            {
                // Each pass takes at most one result, so with the 30 ms sleep the queue drains at
                // roughly 33 results per second.
                BattleResult battleResult = null;
                lock (this._resultQueue)
                {
                    if (this._resultQueue.Count > 0)
                    {
                        battleResult = this._resultQueue.Dequeue();
                    }
                }
                if (battleResult != null)
                {
                    RemoteClient remoteClient;
                    lock (this._clientPools)
                    {
                        remoteClient = this._clientPools.FindInternal((RemoteClient c) => c.GetClientName() == battleResult.ClientUId);
                    }
                    // If the client has already left the pool, the result is dropped.
                    if (remoteClient != null)
                    {
                        ResSendBattleData argsData = new ResSendBattleData
                        {
                            UserId = battleResult.BattleUId,
                            AIsWin = battleResult.IsTeamAWin,
                            RoomID = battleResult.RoomId
                        };
                        remoteClient.Send(battleResult.ReplayMsgId, argsData);
                    }
                }
                Thread.Sleep(30);
            }
        }

        private void DoAcceptSocketCallback(IAsyncResult ar)
        {
            Socket socket;
            try
            {
                // Once Close stops the listener, the pending accept fails with one of these
                // exceptions, and returning here ends the accept loop without re-arming.
                socket = this._tcpListener.EndAcceptSocket(ar);
            }
            catch (Exception ex) when (ex is ObjectDisposedException || ex is SocketException)
            {
                // 服务器已关闭，监听结束
                return;
            }
            MMLogger.LogServer("[客户端连入]:" + socket.RemoteEndPoint.ToString());
            RemoteClient remoteClient = new RemoteClient();
            remoteClient.Init(socket, this);
            lock (this._clientPools)
            {
                this._clientPools.Add(remoteClient);
                // This is only a warning at 100 connections, and the new client is still added.
                if (this._clientPools.Count >= 100)
                {
                    MMLogger.LogServer("[警告]同时存在的连接数已超过默认设定值，当前连接数" + this._clientPools.Count.ToString());
                }
            }
            // Re-arming after registration lets the server accept the next connection.
            this._tcpListener.BeginAcceptSocket(new AsyncCallback(this.DoAcceptSocketCallback), this._tcpListener);
        }

        public void HandleOnClientClose(RemoteClient client)
        {
            lock (this._clientPools)
            {
                // The Contains check makes a repeated close for the same client a no-op.
                if (this._clientPools.Contains(client))
                {
                    this._clientPools.Remove(client);
                }
            }
        }
    }
}
