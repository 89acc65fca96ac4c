/*
 * Integration tests that start the battle server, and for one test also its test client, as
 * components on a reset engine loop, with the server's port swapped for a free one. Each test then
 * talks to the server over loopback TCP using a length-prefixed frame: a 4-byte length that counts
 * the message id plus the payload, a 4-byte message id, then the protobuf payload. While waiting
 * for replies the helpers pump engine frames, so the server's Update can run the queued battles.
 * Replies carry the request id plus 100000, as the asserts show for 26002 → 126002.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using BELVOLOR;
using Gamelogic;
using Google.Protobuf;
using MMLib;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    // J-START-BATTLESERVER / J-B-BATTLESERVER / J-START-BATTLESERVER-TEST: the battle server's start listens at
    // the settings' address and answers each battle with its winner; its test client gets the answer.
    public class BattleServerTests
    {
        [Fact]
        public void BattleServerAnswersABattleWithItsWinnerAndClosesOn26003()
        {
            RunWithStarts(() =>
            {
                using (var client = new TcpClient("127.0.0.1", GameSettings.GetInstance().URL_BattleServer_Port))
                {
                    NetworkStream stream = client.GetStream();
                    // TableBattle.Request(42, 7) builds the battle request whose user id 42 must
                    // come back in the reply.
                    Send(stream, 26002, TableBattle.Request(42, 7));
                    byte[] payload = Receive(stream, out int msgId);
                    ResSendBattleData result = ResSendBattleData.Parser.ParseFrom(payload);
                    Assert.Equal(126002, msgId);
                    Assert.Equal(42, result.UserId);
                    Assert.True(result.AIsWin);
                    Assert.Equal(2, result.RoomID);

                    // Sending 26003 with an empty message must draw a 126003 reply, after which
                    // the server closes the link.
                    Send(stream, 26003, new ReqNull());
                    Receive(stream, out msgId);
                    Assert.Equal(126003, msgId);
                    // A zero-byte Read means the server has closed its side of the connection.
                    Assert.Equal(0, stream.Read(new byte[1], 0, 1));
                }
            }, typeof(BattleServerMain));
        }

        // A client that resets its link is let go, and the next client gets its answer.
        [Fact]
        public void BattleServerLetsAResetClientGoAndAnswersTheNext()
        {
            RunWithStarts(() =>
            {
                var reset = new TcpClient("127.0.0.1", GameSettings.GetInstance().URL_BattleServer_Port);
                // Linger enabled with a zero timeout makes Close reset the connection instead of
                // closing it normally.
                reset.LingerState = new LingerOption(true, 0);
                reset.Close();
                // The pause gives the server time to see the reset before the next client
                // connects.
                Thread.Sleep(200);
                using (var client = new TcpClient("127.0.0.1", GameSettings.GetInstance().URL_BattleServer_Port))
                {
                    Send(client.GetStream(), 26002, TableBattle.Request(42, 7));
                    Receive(client.GetStream(), out int msgId);
                    Assert.Equal(126002, msgId);
                }
            }, typeof(BattleServerMain));
        }

        [Fact]
        public void TestClientLogsTheBattleServersAnswer()
        {
            TextWriter console = Console.Out;
            var log = new StringWriter();
            // The synchronized wrapper lets writes from other threads and the log.ToString polling
            // share one writer.
            Console.SetOut(TextWriter.Synchronized(log));
            try
            {
                // Frames pumps the engine until the result line appears in the captured console
                // output, failing after 10 s.
                RunWithStarts(() => Frames(() => log.ToString().Contains("[收到返回的战斗结果]BattleId = 10000")), typeof(BattleServerMain), typeof(TestClientMain));
            }
            finally
            {
                // The real console is restored even when the run throws.
                Console.SetOut(console);
            }
            // TestClient's request carries no heroes: the battle runs out its clock and team A does not win.
            Assert.Contains("[收到返回的战斗结果]BattleId = 10000, IsAWin = False, RoomId = 2", log.ToString());
        }

        // The starts on one engine loop, the battle server on a free port written into the settings.
        private static void RunWithStarts(Action body, params Type[] starts)
        {
            GameSettings settings = GameSettings.GetInstance();
            // The original port is kept so the finally block can put it back.
            int settingsPort = settings.URL_BattleServer_Port;
            // Binding to port 0 lets the OS pick a free port. The probe is stopped at once so the
            // server can bind that port.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            settings.URL_BattleServer_Port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            EngineLoop.Reset();
            try
            {
                foreach (Type start in starts)
                {
                    // Each start component gets its own GameObject, and one frame runs before the
                    // next is added, so starts come up in the order given.
                    new GameObject(start.Name).AddComponent(start);
                    EngineLoop.Frame(1f / 30f);
                }
                body();
            }
            finally
            {
                // After Quit and Reset, every log channel is switched back on so later tests start
                // with all logging enabled.
                EngineLoop.Quit();
                EngineLoop.Reset();
                settings.URL_BattleServer_Port = settingsPort;
                foreach (MMLogger.LOGCHANNEL channel in Enum.GetValues(typeof(MMLogger.LOGCHANNEL)))
                {
                    MMSingleton<MMLogger>.Instance.EnableChannel(channel, true);
                }
            }
        }

        // Runs frames (the battle server's Update runs the queued battles) until done, at most 10 s.
        private static void Frames(Func<bool> done)
        {
            var clock = Stopwatch.StartNew();
            while (!done())
            {
                // This fails the test once 10 s of pumping have passed without done() returning
                // true.
                Assert.True(clock.Elapsed.TotalSeconds < 10, "no answer within 10 s");
                EngineLoop.Frame(1f / 30f);
                Thread.Sleep(5);
            }
        }

        private static void Send(NetworkStream stream, int msgId, IMessage message)
        {
            byte[] payload = message.ToByteArray();
            var frame = new MemoryStream();
            var writer = new BinaryWriter(frame);
            // The length counts the msgId too: a 10-byte payload is written as 14, then the id,
            // then the bytes. BinaryWriter writes both ints little-endian.
            writer.Write(payload.Length + 4);
            writer.Write(msgId);
            writer.Write(payload);
            writer.Flush();
            stream.Write(frame.ToArray(), 0, (int)frame.Length);
        }

        private static byte[] Receive(NetworkStream stream, out int msgId)
        {
            var client = new byte[8];
            // Waiting for the first bytes pumps frames so the server's Update can produce the
            // reply.
            Frames(() => stream.DataAvailable);
            ReadExactly(stream, client);
            int length = BitConverter.ToInt32(client, 0);
            msgId = BitConverter.ToInt32(client, 4);
            // The header's length includes the 4-byte id, so a 14 read back leaves a 10-byte
            // payload.
            var payload = new byte[length - 4];
            ReadExactly(stream, payload);
            return payload;
        }

        private static void ReadExactly(NetworkStream stream, byte[] buffer)
        {
            // Read may return fewer bytes than asked, so this loops until the buffer is full. A
            // return of 0 fails the test as a closed connection.
            for (int read = 0; read < buffer.Length;)
            {
                int n = stream.Read(buffer, read, buffer.Length - read);
                Assert.True(n > 0, "connection closed");
                read += n;
            }
        }
    }
}
