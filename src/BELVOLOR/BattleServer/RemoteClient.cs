/*
 * Serves one TCP connection to the battle server. Init binds a socket and starts an asynchronous
 * receive loop, with each callback appending bytes to a fixed 512 KiB buffer. OnDataReceived cuts
 * complete frames out of the buffer, queues them through MessageHandler, and shifts any partial
 * frame to the buffer start before the next read. Send writes replies synchronously through a
 * reusable stream. Close releases the socket once, guarded by the initialized flag, and informs
 * the owning TcpServer.
 */
using BELVOLOR;
using Gamelogic;
using MMLib;
using MMLib.Network;
using System;
using System.IO;
using System.Net.Sockets;
namespace BELVOLOR.BattleServer
{
    internal class RemoteClient
    {
        private Socket _clientSocket;

        private TcpServer _server;

        /// <summary>
        /// Blocks a second Init and lets Close run only once until Init is called again.
        /// </summary>
        private bool _isInitialized;

        private const int BUFFER_SIZE = 524288;

        private const int SEND_TIMEOUT = 2000;

        private byte[] _dataBuffer;

        private int _dataPos;

        private string _clientName;

        private MemoryStream _receiveStream;

        private MemoryStream _sendStream;

        public RemoteClient()
        {
            this._dataBuffer = new byte[524288];
        }

        ~RemoteClient()
        {
            this.Close();
        }

        public void Init(Socket socket, TcpServer belongedServer)
        {
            if (this._isInitialized)
            {
                MMLogger.LogServer("[初始化客户端失败]该客户端实例尚未被正确释放");
            }
            else
            {
                this._clientSocket = socket;
                this._server = belongedServer;
                this._dataPos = 0;
                // The name is the remote endpoint text followed by the current millisecond value;
                // it later serves as ClientUId for battle requests.
                this._clientName = this._clientSocket.RemoteEndPoint.ToString() + DateTime.Now.Millisecond.ToString();
                this._receiveStream = new MemoryStream();
                this._sendStream = new MemoryStream();
                this._clientSocket.NoDelay = true;
                this._clientSocket.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.SendTimeout, 2000);
                this._clientSocket.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.KeepAlive, true);
                this._isInitialized = true;
                // The first receive is posted only after the flag is set, so a callback that
                // closes the client finds it initialized and cleans up.
                this.ReceiveNext();
                MMLogger.LogServer("[初始化客户端]" + this._clientName);
            }
        }

        public void ReceiveNext()
        {
            if (this._clientSocket != null && this._clientSocket.Connected)
            {
                // Reads only into the free tail of the buffer, after the bytes still waiting to be
                // parsed.
                this._clientSocket.BeginReceive(this._dataBuffer, this._dataPos, this._dataBuffer.Length - this._dataPos, SocketFlags.None, new AsyncCallback(this.ReceiveCallback), this._clientSocket);
            }
        }

        private void ReceiveCallback(IAsyncResult ar)
        {
            try
            {
                if (this._clientSocket != null && this._clientSocket.Connected)
                {
                    int num = this._clientSocket.EndReceive(ar);
                    if (num <= 0)
                    {
                        MMLogger.LogServer("[客户端]" + this._clientName + " 没有更多的数据了");
                        this.Close();
                    }
                    else
                    {
                        // Bytes are parsed before the next receive is posted, so only one callback
                        // touches the buffer at a time.
                        this._dataPos += num;
                        this.OnDataReceived();
                        this.ReceiveNext();
                    }
                }
            }
            catch (Exception ex)
            {
                MMLogger.LogServer("客户端 [" + this._clientName + "] 断开链接 " + ex.ToString());
                this.Close();
            }
        }

        public string GetClientName()
        {
            string result;
            if (!this._isInitialized)
            {
                result = "该远程客户端尚未初始化";
            }
            else
            {
                result = this._clientName;
            }
            return result;
        }

        public void Send(int msgId, Google.Protobuf.IMessage protoData)
        {
            try
            {
                this._sendStream.SetLength(0L);
                this._sendStream.Position = 0L;
                byte[] packedData = MessageHelper.GetPackedData(msgId, protoData, this._sendStream);
                // A blocking send, bounded by the 2000 ms send timeout set in Init; failures are
                // only logged.
                this._clientSocket.Send(packedData);
            }
            catch (Exception ex)
            {
                MMLogger.LogServer("[无法发送消息]:" + ex);
            }
        }

        public void Close()
        {
            // A second Close, including the one from the finalizer, does nothing while the flag is
            // false.
            if (this._isInitialized)
            {
                MMLogger.LogServer(string.Format("[客户端断开链接]{0}，当前数据位{1}", this._clientName, this._dataPos.ToString()));
                // Shutdown can throw if the socket is already disconnected. That exception is
                // ignored so the rest of the cleanup still runs.
                try
                {
                    this._clientSocket.Shutdown(SocketShutdown.Both);
                }
                catch (SocketException)
                {
                }
                this._clientSocket.Close();
                if (this._receiveStream != null)
                {
                    this._receiveStream.Close();
                }
                if (this._sendStream != null)
                {
                    this._sendStream.Close();
                }
                this._isInitialized = false;
                this._server.HandleOnClientClose(this);
            }
        }

        private void OnDataReceived()
        {
            MMLogger.Log(string.Format("[客户端]{0}开始处理数据，当前数据位{1}", this._clientName, this._dataPos.ToString()));
            int num = 0;
            // Each frame is a 4-byte size, a 4-byte message id, then size minus 4 payload bytes,
            // so 8 bytes are needed to read a header. Example: a 10-byte payload has size 14 and
            // takes 18 bytes. With 25 bytes buffered, one frame is consumed, 7 bytes remain, and
            // the loop stops.
            while (this._dataPos - num >= 8)
            {
                int packageSize = BitConverter.ToInt32(this._dataBuffer, num);
                int msgId = BitConverter.ToInt32(this._dataBuffer, num + 4);
                // Sizes below 4, or too large for the buffer, cannot be a valid frame, so parsing
                // stops for this pass.
                if (packageSize < 4 || packageSize > this._dataBuffer.Length - 4)
                {
                    MMLogger.LogServer(string.Format("[解析数据流失败],MsgId = {0}, Length = {1}", msgId.ToString(), packageSize.ToString()));
                    break;
                }
                if (packageSize > this._dataPos - num - 4)
                {
                    break;
                }
                this._receiveStream.SetLength(0L);
                this._receiveStream.Position = 0L;
                this._receiveStream.Write(this._dataBuffer, num + 8, packageSize - 4);
                this._receiveStream.Position = 0L;
                num += packageSize + 4;
                // ToArray copies the payload, so the queued message keeps its bytes after the
                // stream is reused for the next frame.
                MessageHandler.HandleMsg(msgId, this._receiveStream.ToArray(), this);
            }
            if (num > 0)
            {
                this._dataPos -= num;
                if (this._dataPos < 0)
                {
                    MMLogger.LogServer("[数据解析位错误]recvpos invalid : < 0");
                }
                // Moves the unparsed tail to offset 0 so the next receive appends after it.
                if (this._dataPos > 0)
                {
                    Buffer.BlockCopy(this._dataBuffer, num, this._dataBuffer, 0, this._dataPos);
                }
            }
        }
    }
}
