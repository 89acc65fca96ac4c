// Stand-in login and game server (plays the game's servers on 127.0.0.1).
using System;
using System.IO;
using System.Text.Json;
using System.Threading;

namespace Server
{
    public static class Program
    {
        private const string SettingsPath = "Assets/Contents/Settings/GameSettings.txt";
        private const string DataPath = "stubs/Server/data/player.json";

        /// <summary>
        /// dotnet run --project stubs/Server [DATA_FILE]
        /// dotnet run --project stubs/Server -- --describe CLASS   (prints a data-file skeleton of a message class)
        /// dotnet run --project stubs/Server -- --verify [DATA_FILE]   (the verify server: sends each client the battle in data/verify.json)
        /// </summary>
        public static int Main(string[] args)
        {
            string root = FindRoot();
            if (args.Length == 2 && args[0] == "--describe")
            {
                Type type = new MessageCatalog("Gamelogic", typeof(Gamelogic.MsgId)).Find(args[1]) ?? new MessageCatalog("Login", typeof(Login.MsgId)).Find(args[1]);
                if (type == null)
                {
                    Console.Error.WriteLine("no message class " + args[1]);
                    return 1;
                }
                Console.WriteLine(MessageJson.Skeleton(type));
                return 0;
            }
            if (args.Length > 0 && args[0] == "--verify")
            {
                return RunVerify(root, args.Length > 1 ? Path.GetFullPath(args[1]) : Path.Combine(root ?? ".", VerifyDataPath));
            }
            string dataPath = args.Length > 0 ? Path.GetFullPath(args[0]) : Path.Combine(root ?? ".", DataPath);
            if (!File.Exists(dataPath))
            {
                Console.Error.WriteLine("data file not found: " + dataPath);
                return 1;
            }
            var data = new PlayerData(dataPath);

            string loginHost = "127.0.0.1";
            int loginPort = 3564;
            string settings = root == null ? null : Path.Combine(root, SettingsPath);
            if (settings != null && File.Exists(settings))
            {
                using (JsonDocument doc = JsonDocument.Parse(File.ReadAllText(settings), new JsonDocumentOptions { CommentHandling = JsonCommentHandling.Skip, AllowTrailingCommas = true }))
                {
                    if (doc.RootElement.TryGetProperty("URL_LoginServer", out JsonElement host))
                    {
                        loginHost = host.GetString();
                    }
                    if (doc.RootElement.TryGetProperty("URL_LoginServer_Port", out JsonElement port))
                    {
                        loginPort = port.GetInt32();
                    }
                }
                Console.WriteLine("settings: " + settings);
            }
            else
            {
                Console.WriteLine("settings: " + SettingsPath + " not found; login server on the default port");
            }

            string tablePath = Path.Combine(Path.GetDirectoryName(Path.Combine(root ?? ".", DataPath)), "messages.json");
            PlayerData table = File.Exists(tablePath) ? new PlayerData(tablePath) : null;
            Console.WriteLine("message table: " + (table == null ? tablePath + " not found; classes by naming only" : tablePath));
            var servers = new Servers(data, table);
            servers.GameAddress = data.GameServerHost + ":" + data.GameServerPort;
            try
            {
                Link.Listen("LS", loginHost, loginPort, servers.HandleLogin);
                Link.Listen("GS", data.GameServerHost, data.GameServerPort, servers.HandleGame);
            }
            catch (System.Net.Sockets.SocketException e)
            {
                Console.Error.WriteLine("cannot listen on " + loginHost + ":" + loginPort + " / " + data.GameServerHost + ":" + data.GameServerPort + ": " + e.Message + " (is another server running?)");
                return 1;
            }
            Console.WriteLine("data: " + dataPath);
            Console.WriteLine("login server on " + loginHost + ":" + loginPort + ", game server on " + data.GameServerHost + ":" + data.GameServerPort + " (Ctrl+C ends)");
            Thread.Sleep(Timeout.Infinite);
            return 0;
        }

        private const string VerifyDataPath = "stubs/Server/data/verify.json";

        /// <summary>The verify server on the settings' URL_VerifyServer / URL_VerifyServer_Port.</summary>
        private static int RunVerify(string root, string dataPath)
        {
            if (!File.Exists(dataPath))
            {
                Console.Error.WriteLine("data file not found: " + dataPath);
                return 1;
            }
            string host = "127.0.0.1";
            int port = 3566;
            string settings = root == null ? null : Path.Combine(root, SettingsPath);
            if (settings != null && File.Exists(settings))
            {
                using (JsonDocument doc = JsonDocument.Parse(File.ReadAllText(settings), new JsonDocumentOptions { CommentHandling = JsonCommentHandling.Skip, AllowTrailingCommas = true }))
                {
                    if (doc.RootElement.TryGetProperty("URL_VerifyServer", out JsonElement h))
                    {
                        host = h.GetString();
                    }
                    if (doc.RootElement.TryGetProperty("URL_VerifyServer_Port", out JsonElement p))
                    {
                        port = p.GetInt32();
                    }
                }
            }
            var verify = new VerifyServer(VerifyServer.ReadBattle(dataPath));
            try
            {
                Link.Listen("VS", host, port, verify.HandleFrame, verify.HandleConnected);
            }
            catch (System.Net.Sockets.SocketException e)
            {
                Console.Error.WriteLine("cannot listen on " + host + ":" + port + ": " + e.Message + " (is another server running?)");
                return 1;
            }
            Console.WriteLine("data: " + dataPath);
            Console.WriteLine("verify server on " + host + ":" + port + " (Ctrl+C ends)");
            Thread.Sleep(Timeout.Infinite);
            return 0;
        }

        /// <summary>The repository root: the first folder upward (from the working folder, then the program's) holding Assets/ or stubs/Server.</summary>
        private static string FindRoot()
        {
            foreach (string start in new[] { Directory.GetCurrentDirectory(), AppContext.BaseDirectory })
            {
                for (var dir = new DirectoryInfo(start); dir != null; dir = dir.Parent)
                {
                    if (File.Exists(Path.Combine(dir.FullName, DataPath)) || File.Exists(Path.Combine(dir.FullName, SettingsPath)))
                    {
                        return dir.FullName;
                    }
                }
            }
            return null;
        }
    }
}
