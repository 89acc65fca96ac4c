// Stand-in servers' connections: a TCP listener on 127.0.0.1 and one reading thread per client.
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Google.Protobuf;

namespace Server
{
    public sealed class Link
    {
        private static int _nextId;

        private readonly TcpClient _client;
        private readonly NetworkStream _stream;
        private readonly object _sendLock = new object();

        public readonly string Name;

        public Link(string server, TcpClient client)
        {
            _client = client;
            _client.NoDelay = true;
            _stream = client.GetStream();
            Name = server + "#" + Interlocked.Increment(ref _nextId);
        }

        public void Send(int msgId, IMessage message, string what)
        {
            byte[] payload = message == null ? new byte[0] : message.ToByteArray();
            SendRaw(msgId, payload, what);
        }

        public void SendRaw(int msgId, byte[] payload, string what)
        {
            byte[] frame = FrameReader.Build(msgId, payload);
            lock (_sendLock)
            {
                _stream.Write(frame, 0, frame.Length);
            }
            Console.WriteLine("[" + Name + "] -> " + msgId + " " + what + " (" + payload.Length + " bytes)");
        }

        /// <summary>Reads frames until the client closes; each frame goes to the handler.</summary>
        public void Run(Action<Link, Frame> handler)
        {
            var reader = new FrameReader();
            var buffer = new byte[64 * 1024];
            try
            {
                while (true)
                {
                    int n = _stream.Read(buffer, 0, buffer.Length);
                    if (n <= 0)
                    {
                        break;
                    }
                    reader.Append(buffer, n);
                    foreach (Frame frame in reader.TakeFrames())
                    {
                        try
                        {
                            handler(this, frame);
                        }
                        catch (Exception e) when (!(e is IOException || e is SocketException || e is ObjectDisposedException))
                        {
                            Console.WriteLine("[" + Name + "] request " + frame.MsgId + " not answered: " + e);
                        }
                    }
                }
            }
            catch (Exception e) when (e is IOException || e is SocketException || e is ObjectDisposedException || e is InvalidDataException)
            {
                Console.WriteLine("[" + Name + "] " + e.Message);
            }
            _client.Close();
            Console.WriteLine("[" + Name + "] closed");
        }

        /// <summary>Listens on host:port and serves each client on its own thread; connected (if given) runs first for each client.</summary>
        public static TcpListener Listen(string server, string host, int port, Action<Link, Frame> handler, Action<Link> connected = null)
        {
            var listener = new TcpListener(IPAddress.Parse(host), port);
            listener.Start();
            var thread = new Thread(() =>
            {
                while (true)
                {
                    TcpClient client;
                    try
                    {
                        client = listener.AcceptTcpClient();
                    }
                    catch (Exception ex) when (ex is SocketException || ex is InvalidOperationException)
                    {
                        return;
                    }
                    var link = new Link(server, client);
                    Console.WriteLine("[" + link.Name + "] connected from " + client.Client.RemoteEndPoint);
                    connected?.Invoke(link);
                    var reading = new Thread(() => link.Run(handler));
                    reading.IsBackground = true;
                    reading.Start();
                }
            });
            thread.IsBackground = true;
            thread.Start();
            return listener;
        }
    }
}
