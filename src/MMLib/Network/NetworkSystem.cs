/*
 * TCP client for length-prefixed messages whose bodies are Protocol Buffers. Connect starts a
 * non-blocking connection attempt, and Update, called each frame on the main thread, completes it
 * or times it out. Once connected, a background thread reads into one fixed buffer and splits it
 * into frames of a 4-byte length (counting the id and body), a 4-byte message id, then the body.
 * Complete frames are queued under a lock and handed to OnMessage from Update, so message handlers
 * run on the thread that calls Update. Each disconnect report goes through InvokeDisconnected,
 * which calls Close before raising OnDisconnected.
 */
using System;
using System.IO;
using System.Net.Sockets;
using System.Collections.Generic;
using UnityEngine;
using System.Threading;
using Google.Protobuf;

namespace MMLib.Network
{
    /// <summary>
    /// Only the connected-client drop detected in Update passes id 100; the other disconnect
    /// reports keep the default -1, and an empty ErrorInfo skips the error log.
    /// </summary>
    public class DisconnectEventArgs : EventArgs
    {
        public string ErrorInfo;
        public int ErrorId;

        public DisconnectEventArgs(string info = "",int errorId = -1)
        {
            this.ErrorInfo = info;
            this.ErrorId = errorId;
        }
    }

    /// <summary>
    /// Holds one received frame. MsgId is the frame's id field and MsgData is the body alone, with
    /// both header ints removed.
    /// </summary>
    public class MessageData
    {
        public int MsgId;
        public byte[] MsgData;
    }

    public class NetworkSystem
    {
        /// <summary>
        /// Runs on the finalizer thread. It clears _receiving so a reader thread that is still
        /// running leaves its loop, but unlike Close it does not wait for that thread.
        /// </summary>
        ~NetworkSystem()
        {
            if (_sendStream != null)
            {
                _sendStream.Close();
            }

            if (_receiveStream != null)
            {
                _receiveStream.Close();
            }

            if (_tcpClient != null)
            {
                _tcpClient.Client.Shutdown(SocketShutdown.Both);
                if (_tcpClient.Connected) _tcpClient.GetStream().Close();
                _tcpClient.Close();
                _tcpClient = null;
            }
            if (_receiveThread != null)
            {
                _receiving = false;
                _receiveThread = null;
            }
        }
    #region events
        public event ConnectedEventHandler         OnConnected;
        public event DisconnectedEventHandler      OnDisconnected;
        public event NetMsgHandler                 OnMessage;
    #endregion
    #region Operation
    /// <summary>
    /// Only stores the endpoint. Nothing connects until Connect is called, and Update does nothing
    /// until this has been called.
    /// </summary>
    public void Init(string ipAddress,int port)
    {
        _ipAddress = ipAddress;
        _port = port;
        _isInit = true;
    }

    public void Connect()
    {
        // Refuses a second attempt while either client exists, so Close or a disconnect must
        // happen first.
        if (_tcpClient != null || _tcpConnectingClient != null)
        {
            MMLogger.LogDefault("already connected or connecting");
            return;
        }

        try
        {
            _tcpConnectingClient = new TcpClient();
            // No callback is given. Update polls IsCompleted instead, so the connection is
            // finished on the thread that calls Update.
            _connectResult = _tcpConnectingClient.BeginConnect(_ipAddress, _port, null, null);
            // The deadline is in Unity game time, 5 seconds from now by default.
            _connectionOverTime = Time.time + _connectionTimeOut;
        }
        catch (Exception ex)
        {
            // The failed client is moved into _tcpClient because Close only releases that field.
            _tcpClient = _tcpConnectingClient;
            _tcpConnectingClient = null;
            _connectResult = null;
            InvokeDisconnected(_tcpClient ,new DisconnectEventArgs(ex.ToString()));
        }
    }

    public void Update()
    {
        if (!_isInit)
        {
            return;
        }
        if (_tcpClient != null)
        {
            // Connected goes false after the reader thread shuts the socket down on a closed link,
            // and that loss is reported here on the main thread.
            if (!_tcpClient.Connected)
            {
                InvokeDisconnected(_tcpClient, new DisconnectEventArgs("client disconnect unexpectedly",100));
            }
            else
            {
                DealWithMsg();
            }
            return;
        }
        if (_tcpConnectingClient != null)
        {
            // The deadline is checked before completion, so an attempt that completes after the
            // deadline is still reported as a timeout.
            if (Time.time > _connectionOverTime)
            {
                // As in Connect, the client is moved into _tcpClient so that Close can release it.
                _tcpClient = _tcpConnectingClient;
                _tcpConnectingClient = null;
                _connectResult = null;
                InvokeDisconnected(_tcpClient,new DisconnectEventArgs("connection time out"));
            } 
            else if(_connectResult.IsCompleted)
            {
                _tcpClient = _tcpConnectingClient;
                _tcpConnectingClient = null;
                _connectResult = null;
                if (_tcpClient.Connected)
                {
                    try
                    {
                        // Nagle's algorithm is turned off so small messages go out at once. Send
                        // and receive timeouts are 2000 ms, and linger is disabled so closing does
                        // not wait for unsent data.
                        _tcpClient.NoDelay = true;
                        _tcpClient.Client.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.SendTimeout, _sendTimeOut);
                        _tcpClient.Client.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReceiveTimeout, _receiveTimeOut);
                        _tcpClient.LingerState = new LingerOption(false, 0);

                        // The reader thread starts before the OnConnected handlers run, so
                        // messages may already be queued by then; they are still delivered only
                        // from Update.
                        InvokeConnected(_tcpClient,null);
                    }
                    catch (Exception ex)
                    {
                        InvokeDisconnected(_tcpClient, new DisconnectEventArgs(ex.ToString()));
                    }
                }
                else
                {
                    InvokeDisconnected(_tcpClient, new DisconnectEventArgs("client disconnect unexpectedly"));
                }
            }
        }
    }

    public void SendMsg(int msgId, IMessage protoData)
    {
        // Does nothing when not connected. The write happens synchronously on the caller's thread
        // and is bounded by the 2000 ms send timeout.
        if (_tcpClient != null && _tcpClient.Connected)
        {
            // The send stream is reused, so it is emptied before GetSendMessage writes the new
            // frame into it.
            _sendStream.SetLength(0);
            _sendStream.Position = 0;
            var send = GetSendMessage(msgId, protoData, _sendStream);
            _tcpClient.GetStream().Write(send, 0, send.Length);
        }
    }
    #endregion

    #region EventsInternalHandler
        private void InvokeConnected(object sender, EventArgs e)
        {
            // _receiving must be true before Start, or the new thread's loop would exit at once.
            _receiving = true;
            _receiveThread = new Thread(BeginReceiveMsg);
            _receiveThread.Start();

            if (OnConnected != null)
            {
                OnConnected(sender, e);
            }
        }

        private void InvokeDisconnected(object sender, DisconnectEventArgs e)
        {
            // Close runs first, so handlers see the network system already shut down. The sender
            // is still the closed client object, because the argument was read before Close
            // cleared the field.
            Close();

            if (e.ErrorInfo != String.Empty)
            {
                MMLogger.LogError(e.ErrorInfo);
            }

            if (OnDisconnected != null)
            {
                OnDisconnected(sender, e);
            }
        }

        public void Close()
        {
            // A pending connection attempt is held in _tcpConnectingClient and is not released
            // here.
            if (_tcpClient == null)
            {
                return;
            }

            // Unparsed bytes and undelivered messages are discarded.
            _recvPos = 0;
            _receiveDataQueue.Clear();

            if (_receiveThread != null)
            {
                // The receive loop checks this flag; when closing from another thread, wait for it
                // to leave before the client goes away.
                _receiving = false;
                if (Thread.CurrentThread != _receiveThread) _receiveThread.Join();
                _receiveThread = null;
            }

            try{
                // Errors during teardown are logged and otherwise ignored, so _tcpClient is
                // cleared afterwards.
                _tcpClient.Client.Shutdown(SocketShutdown.Both);
                if (_tcpClient.Connected) _tcpClient.GetStream().Close();
                _tcpClient.Close();
            }
            catch(Exception ex){
                
                MMLogger.Log(ex.ToString());
            }
            _tcpClient = null;
        }

        private void BeginReceiveMsg()
        {
            // Runs on the reader thread until _receiving is cleared or the socket reports it is no
            // longer connected.
            while (_receiving)
            {
                if (!_tcpClient.Connected)
                {
                    break;
                }

                try
                {
                    NetworkStream ns = _tcpClient.GetStream();
                    if (ns.CanRead)
                    {
                        // Poll with a zero timeout and SelectRead is also true when the peer has
                        // closed the connection, which is how a close reaches the zero-length Read
                        // below.
                        if (ns.DataAvailable || _tcpClient.Client.Poll(0, SelectMode.SelectRead))
                        {
                            // Reads only into the free space after _recvPos, so the bytes of an
                            // unfinished frame stay in front of the new ones.
                            int length = ns.Read(_recvBuffer, _recvPos, _recvBuffer.Length - _recvPos);
                           
                            if (length > 0)
                            {
                                _recvPos += length;

                                OnDataReceived();
                            }
                            else
                            {
                                // The peer closed the link. The shutdown turns Connected false,
                                // so Update reports the disconnect on the main loop.
                                _tcpClient.Client.Shutdown(SocketShutdown.Both);
                                break;
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Raised from the reader thread, so Close skips the Join and the
                    // OnDisconnected handlers run on this thread.
                    InvokeDisconnected(_tcpClient, new DisconnectEventArgs("read error :" + ex.ToString()));
                    break;
                }

                // Polls every 30 ms when no data is waiting.
                Thread.Sleep(30);
            }
        }

        private void OnDataReceived()
        {
            // Parses as many complete frames as the buffer holds, starting from the front, then
            // shifts the leftover bytes down.
            int parsedPosition = 0;

            while ((_recvPos - parsedPosition) >= MSG_MIN_SIZE)
            {
                // Bytes 0-3 hold the length of the id plus the body, and bytes 4-7 hold the id.
                // Example: a 10-byte body gives length 14 and an 18-byte frame.
                var messageLen = BitConverter.ToInt32(_recvBuffer, parsedPosition);
                var messageType = BitConverter.ToInt32(_recvBuffer, parsedPosition+4);

                // A length under 4, or one that could not fit in the buffer, stops parsing for
                // this pass; the bytes are left in place.
                if(messageLen < sizeof(int) || messageLen > _recvBuffer.Length - sizeof(int))
                {
                    MMLogger.LogError("can't parse messagetype = " + messageType + "len = " + messageLen);
                    break;   
                }

                // Example: length 14 needs 18 bytes from parsedPosition, so with only 12 available
                // the loop waits for the next read.
                if (messageLen + sizeof(int) > (_recvPos - parsedPosition))
                {
                    break;//big package not arrived yet
                }

                _receiveStream.SetLength(0);
                _receiveStream.Position = 0;
                // Copies only the body, skipping the 8 header bytes: 14 - 4 = 10 bytes in the
                // example.
                _receiveStream.Write(_recvBuffer, parsedPosition + MSG_MIN_SIZE, messageLen - sizeof(int));
                _receiveStream.Position = 0;

                // Moves past the length field plus the id and body it counts.
                parsedPosition += (messageLen + sizeof(int));

                lock(_receiveDataQueue)
                {
                    // ToArray gives each message its own byte array, so the reused _receiveStream
                    // can be emptied for the next frame.
                    _receiveDataQueue.Enqueue(new MessageData
                        {
                            MsgId = messageType,
                            MsgData = _receiveStream.ToArray(),
                        });
                }
            }

            if (parsedPosition > 0)
            {
                // Example: with 30 bytes buffered and one 18-byte frame parsed, 12 bytes remain.
                // They are copied to the start, so the next frame always begins at offset 0.
                _recvPos -= parsedPosition;

                if (_recvPos < 0)
                {
                    MMLogger.LogError("recvpos invalid : < 0");
                }

                if (_recvPos > 0)
                {
                    Buffer.BlockCopy(_recvBuffer, parsedPosition, _recvBuffer, 0, _recvPos);
                }
            }
        }

        private void DealWithMsg()
        {
            // The lock is held while OnMessage handlers run, so the reader thread waits to enqueue
            // until they return.
            lock (_receiveDataQueue)
            {
                while (_receiveDataQueue.Count > 0)
                {
                    var msgData = _receiveDataQueue.Dequeue();

                    if (OnMessage != null)
                    {
                        OnMessage(msgData.MsgId, msgData.MsgData);
                    }
                }
            }
        }

        private byte[] GetSendMessage(int msgId, IMessage protoData, MemoryStream ms)
        {
            // The bytes from ByteBuffer hold the id and the serialized message. BinaryWriter then
            // puts their byte count in front as a 4-byte int.
            var protoBytes = protoData.ToByteArray();
            var byteBuffer = new ByteBuffer();
            byteBuffer.WriteInt(msgId);
            byteBuffer.WriteBytes(protoBytes);
            var msgBytes = byteBuffer.ToBytes();

            // Disposing this writer would also close _sendStream, which SendMsg reuses.
            BinaryWriter writer = new BinaryWriter(ms);
            int msgLen = msgBytes.Length;
            writer.Write(msgLen);
            writer.Write(msgBytes);
            writer.Flush();
            // Returns a copy of the whole stream, which SendMsg emptied first, so it holds only
            // this frame.
            return ms.ToArray();
        }
        #endregion

        #region members
        /// <summary>
        /// The length field plus the id field; fewer bytes than this cannot hold a frame header.
        /// </summary>
        private const int MSG_MIN_SIZE = 8;
        private bool _isInit = false;
        private float _connectionTimeOut = 5.0f;
        private TcpClient _tcpClient;
        private TcpClient _tcpConnectingClient;
        private IAsyncResult _connectResult;

        private string _ipAddress;
        private int _port;

        private MemoryStream _sendStream = new MemoryStream();
        private float _connectionOverTime;
        private int _sendTimeOut = 2000;//ms
        /// <summary>
        /// 2 MiB. OnDataReceived rejects any length field above this size minus 4 bytes.
        /// </summary>
        private const int _recvBufferLen = 1024 * 1024 * 2;
        private byte[] _recvBuffer = new byte[_recvBufferLen];
        private int _recvPos = 0;
        private int _receiveTimeOut = 2000;//ms
        private MemoryStream _receiveStream = new MemoryStream();
        private Queue<MessageData> _receiveDataQueue = new Queue<MessageData>();

        private Thread _receiveThread;
        /// <summary>
        /// Marked volatile so the reader thread sees a stop request made from another thread.
        /// </summary>
        private volatile bool _receiving;

        #endregion
    }
}
