/*
 * Manages up to three client connections, to the login, game and verify servers. Each is a
 * NetworkSystem created by its Connect method, which relays the connection's connect, disconnect
 * and message events to the matching public Action fields. Update pumps each open connection. A
 * send to the login or game server can be FORCE_WAITING: it starts a shared countdown, raises
 * OnForceMsgSend and blocks further forced sends until a reply with the expected id arrives. Close
 * and CloseLSNetwork close connections and set the fields to null.
 */
using System;
using Google.Protobuf;
using MMLib;
using MMLib.Network;
using UnityEngine;

namespace BELVOLOR
{
    /// <summary>
    /// 所有网络的管理
    /// </summary>
    public class NetworkManager : MMSingleton<NetworkManager>
    {
        /// <summary>
        /// ConnectToLoginServer replaces this with a new instance on each call, and Close or
        /// CloseLSNetwork set it to null; sends to the login server are dropped while it is null.
        /// </summary>
        public NetworkSystem LoginServerNetwork;

        /// <summary>
        /// ConnectToGameServer does nothing while this is set, so Close must run before it can
        /// connect to another game server.
        /// </summary>
        public NetworkSystem GameLogicNetwork;

        /// <summary>
        /// One countdown is shared by forced sends to both servers. It is created on the first
        /// forced send and reused after that.
        /// </summary>
        TimeCountDownEntity _waitCounter;
        

        public Action OnLSConnected;
        public Action<DisconnectEventArgs> OnLSDisConnected;
        public Action<int, byte[]> OnLSMessageReceived;

        /// <summary>
        /// 当游戏挂起发出一个请求时
        /// </summary>
        public Action OnForceMsgSend;
        /// <summary>
        /// 当等待器执行完毕
        /// </summary>
        public Action OnWaitingForceMsg;
        /// <summary>
        /// 收到等待挂起的消息回调
        /// </summary>
        public Action OnWaitingMsgReceived;
        /// <summary>
        /// Set by a forced send and cleared only by a matching reply or by ConnectToLoginServer.
        /// While it is true, any FORCE_WAITING send to the login or game server is dropped, not
        /// queued.
        /// </summary>
        private bool _blockForceMsg = false;

        public Action OnGSConnected;
        public Action<DisconnectEventArgs> OnGSDisConnected;
        public Action<int, byte[]> OnGSMessageReceived;

        public void ConnectToLoginServer()
        {
            _blockForceMsg = false;
            LoginServerNetwork = new NetworkSystem();
            if (Application.platform == RuntimePlatform.WindowsEditor)
            {
                LoginServerNetwork.Init(GameSettings.GetInstance().URL_LoginServer, GameSettings.GetInstance().URL_LoginServer_Port);
            }
            else
            {
                LoginServerNetwork.Init(GameSettings.GetInstance().URL_LoginServer, GameSettings.GetInstance().URL_LoginServer_Port);
            }
            LoginServerNetwork.Connect();
            LoginServerNetwork.OnConnected += (sender, e) =>
            {
                MMLogger.Log("Connected to login server");
                OnLSConnected?.Invoke();
            };
            LoginServerNetwork.OnDisconnected += (sender, args) =>
            {
                MMLogger.Log("login server disconnected");
                OnLSDisConnected?.Invoke(args);
            };
            LoginServerNetwork.OnMessage += (msgId, msgData) =>
            {
                // The wait check runs before subscribers see the message, so OnWaitingMsgReceived
                // fires ahead of OnLSMessageReceived for the same reply.
                HandleOnWaitingMsgReceived(msgId);
                OnLSMessageReceived?.Invoke(msgId, msgData);
            };
        }

        public void ConnectToGameServer(string url, int port)
        {
            // A second call while a game connection exists is ignored, even with a different url
            // or port.
            if (GameLogicNetwork != null)
            {
                return;
            }
            MMLogger.Log("Connecting to game server : " + url + ":" + port);
            GameLogicNetwork = new NetworkSystem();
            GameLogicNetwork.Init(url, port);
            GameLogicNetwork.Connect();
            GameLogicNetwork.OnConnected += (sender, e) =>
            {
                MMLogger.Log("Connected to game server");
                OnGSConnected?.Invoke();
            };
            GameLogicNetwork.OnDisconnected += (sender, args) =>
            {
                MMLogger.Log("game server disconnected");
                OnGSDisConnected?.Invoke(args);
            };
            GameLogicNetwork.OnMessage += (msgId, msgData) =>
            {
                HandleOnWaitingMsgReceived(msgId);
                OnGSMessageReceived?.Invoke(msgId, msgData);
            };

        }

        public NetworkSystem VerifyServerNetwork;
        public Action OnVSConnected;
        public Action<DisconnectEventArgs> OnVSDisConnected;
        public Action<int, byte[]> OnVSMessageReceived;

        public Action OnVerifyMsgReceived;

        public void ConnectToVerifyServer()
        {
            VerifyServerNetwork = new NetworkSystem();
            VerifyServerNetwork.Init(GameSettings.GetInstance().URL_VerifyServer, GameSettings.GetInstance().URL_VerifyServer_Port);
            VerifyServerNetwork.Connect();
            VerifyServerNetwork.OnConnected += (sender, e) =>
            {
                MMLogger.Log("Connected to verify server");
                OnVSConnected?.Invoke();
            };
            VerifyServerNetwork.OnDisconnected += (sender, args) =>
            {
                MMLogger.Log("verify server disconnected");
                OnVSDisConnected?.Invoke(args);
            };
            // Unlike the login and game connections, verify-server messages never go through the
            // forced-wait check.
            VerifyServerNetwork.OnMessage += (msgId, msgData) =>
            {
                OnVSMessageReceived?.Invoke(msgId, msgData);
            };
        }

        public void SendMsgToVS(int msgId, IMessage msgData)
        {
            // The message is silently dropped if ConnectToVerifyServer has not run.
            if (VerifyServerNetwork == null)
            {
                return;
            }
            VerifyServerNetwork.SendMsg(msgId, msgData);
        }

        public enum GameMsgWaitType
        {
            /// <summary>
            /// 什么都不做
            /// </summary>
            NO_WAITING,
            /// <summary>
            /// Only FORCE_WAITING is checked in this class, so a SOFT_WAITING send goes out exactly
            /// like NO_WAITING.
            /// </summary>
            SOFT_WAITING,
            /// <summary>
            /// 这种模式下，每次发送消息都会产生挂起效果
            /// </summary>
            FORCE_WAITING,
        }


        /// <summary>
        /// 发送网络消息
        /// </summary>
        public void SendMsg(int msgId, IMessage msgData, GameMsgWaitType waitingType = GameMsgWaitType.FORCE_WAITING)
        {
            if (GameLogicNetwork == null)
            {
                return;
            }

            // A blocked forced send is discarded, and the caller learns of it only through the log
            // line.
            if (waitingType == GameMsgWaitType.FORCE_WAITING && _blockForceMsg)
            {
                MMLogger.Log("block force waiting msg");
                return;
            }

            GameLogicNetwork.SendMsg(msgId, msgData);
            if (waitingType == GameMsgWaitType.FORCE_WAITING)
            {
                HandleOnForceWaitMsgSend(msgId);
            }
        }

        /// <summary>
        /// 发送网络消息
        /// </summary>
        public void SendMsgToLS(int msgId, IMessage msgData, GameMsgWaitType waitingType = GameMsgWaitType.NO_WAITING)
        {
            // Defaults to NO_WAITING, unlike SendMsg; if FORCE_WAITING is passed, the send uses
            // the same countdown and block as game-server sends.
            if (LoginServerNetwork == null)
            {
                return;
            }
            if (waitingType == GameMsgWaitType.FORCE_WAITING && _blockForceMsg)
            {
                MMLogger.Log("block force waiting msg");
                return;
            }
            LoginServerNetwork.SendMsg(msgId, msgData);
            if (waitingType == GameMsgWaitType.FORCE_WAITING)
            {
                HandleOnForceWaitMsgSend(msgId);
            }
        }

        /// <summary>
        /// 开始更新读取缓冲区数据到游戏
        /// </summary>
        public void Update()
        {
            // The verify connection is pumped here too, but Close does not close it.
            if (LoginServerNetwork != null)
            {
                LoginServerNetwork.Update();
            }
            if (GameLogicNetwork != null)
                GameLogicNetwork.Update();
            if (VerifyServerNetwork != null)
                VerifyServerNetwork.Update();
        }

        /// <summary>
        /// 关闭网络
        /// </summary>
        public void Close()
        {
            if (LoginServerNetwork != null)
            {
                LoginServerNetwork.Close();
                LoginServerNetwork = null;
            }
            if (GameLogicNetwork != null)
            {
                GameLogicNetwork.Close();
                GameLogicNetwork = null;
            }
        }

        /// <summary>
        /// 关掉账号服务器的连接
        /// </summary>
        public void CloseLSNetwork()
        {
            if (LoginServerNetwork != null)
            {
                LoginServerNetwork.Close();
                LoginServerNetwork = null;
            }
        }

        /// <summary>
        /// Id of the reply that ends the current forced wait, or -1 when no wait is pending.
        /// </summary>
        private int _waitMsgId = -1;
        /// <summary>
        /// 处理挂起等待的消息
        /// </summary>
        void HandleOnForceWaitMsgSend(int msgId)
        {
            // OnWaitingForceMsg is read only here, when the counter is first built, so a handler
            // assigned after the first forced send is not the one the counter is given.
            if (_waitCounter == null)
            {
                _waitCounter = new TimeCountDownEntity();
                _waitCounter.SetOnFinished(OnWaitingForceMsg);
            }
            // Re-adds the counter only if the manager no longer holds it, so this code never adds
            // the same instance twice.
            if (!TimeCountDownManager.Instance.ContainsCounter(_waitCounter))
            {
                TimeCountDownManager.Instance.AddToPool(_waitCounter);
            }
            OnForceMsgSend?.Invoke();
            // Each forced send resets the counter to 1 and restarts it.
            _waitCounter.SetValue(1);
            _waitCounter.Start();
            // The expected reply id is the request id plus 100000: sending 2003 makes the manager
            // wait for message 102003.
            _waitMsgId = msgId + 100000;
            _blockForceMsg = true;
        }

        void HandleOnWaitingMsgReceived(int msgId)
        {
            // Id 110011 ends any pending wait, whichever request started it. It also fires
            // OnWaitingMsgReceived when no wait is pending.
            if (_waitMsgId == msgId || msgId == 110011)
            {
                OnWaitingMsgReceived?.Invoke();
                if (_waitCounter != null)
                {
                    _waitCounter.Stop();
                }
                _waitMsgId = -1;
                _blockForceMsg = false;
            }
        }
    }
}
