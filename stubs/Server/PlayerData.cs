// Stand-in servers' data file: the player's state the user edits (JSON), read again whenever the file changes.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;

namespace Server
{
    public sealed class PushEntry
    {
        public int Id;
        public string ClassName;
        public JsonElement? Fields;
    }

    public sealed class PlayerData
    {
        private static readonly JsonDocumentOptions Options = new JsonDocumentOptions
        {
            CommentHandling = JsonCommentHandling.Skip,
            AllowTrailingCommas = true
        };

        private readonly string _path;
        private DateTime _loadedStamp;
        private readonly object _lock = new object();

        public int GameServerPort = 3565;
        public string GameServerHost = "127.0.0.1";
        public Dictionary<string, JsonElement> Login = new Dictionary<string, JsonElement>(StringComparer.Ordinal);
        public Dictionary<string, JsonElement> Responses = new Dictionary<string, JsonElement>(StringComparer.Ordinal);
        public Dictionary<int, string> ResponseClasses = new Dictionary<int, string>();
        public Dictionary<int, string> RequestClasses = new Dictionary<int, string>();
        public List<PushEntry> PushesAfterLogin = new List<PushEntry>();

        public PlayerData(string path)
        {
            _path = path;
            Load();
        }

        public string Path { get { return _path; } }

        /// <summary>Reads the file again if it changed since the last read; a broken file keeps the last good state.</summary>
        public void Refresh()
        {
            lock (_lock)
            {
                if (File.GetLastWriteTimeUtc(_path) != _loadedStamp)
                {
                    try
                    {
                        Load();
                        Console.WriteLine("data: reloaded " + _path);
                    }
                    catch (Exception e) when (e is JsonException || e is IOException || e is FormatException || e is InvalidOperationException || e is KeyNotFoundException)
                    {
                        _loadedStamp = File.GetLastWriteTimeUtc(_path);
                        Console.WriteLine("data: " + _path + " not read (" + e.Message + "); keeping the previous state");
                    }
                }
            }
        }

        private void Load()
        {
            DateTime stamp = File.GetLastWriteTimeUtc(_path);
            JsonElement root;
            using (JsonDocument doc = JsonDocument.Parse(File.ReadAllText(_path), Options))
            {
                root = doc.RootElement.Clone();
            }
            var login = new Dictionary<string, JsonElement>(StringComparer.Ordinal);
            var responses = new Dictionary<string, JsonElement>(StringComparer.Ordinal);
            var responseClasses = new Dictionary<int, string>();
            var requestClasses = new Dictionary<int, string>();
            var pushes = new List<PushEntry>();
            int port = 3565;
            string host = "127.0.0.1";
            if (root.TryGetProperty("gameServerPort", out JsonElement portElement))
            {
                port = portElement.GetInt32();
            }
            if (root.TryGetProperty("gameServerHost", out JsonElement hostElement))
            {
                host = hostElement.GetString();
            }
            ReadObjects(root, "login", login);
            ReadObjects(root, "responses", responses);
            ReadIds(root, "responseClasses", responseClasses);
            ReadIds(root, "requestClasses", requestClasses);
            if (root.TryGetProperty("pushesAfterLogin", out JsonElement list))
            {
                foreach (JsonElement item in list.EnumerateArray())
                {
                    var push = new PushEntry();
                    push.Id = item.GetProperty("id").GetInt32();
                    if (item.TryGetProperty("class", out JsonElement cls))
                    {
                        push.ClassName = cls.GetString();
                    }
                    if (item.TryGetProperty("fields", out JsonElement fields))
                    {
                        push.Fields = fields;
                    }
                    pushes.Add(push);
                }
            }
            GameServerPort = port;
            GameServerHost = host;
            Login = login;
            Responses = responses;
            ResponseClasses = responseClasses;
            RequestClasses = requestClasses;
            PushesAfterLogin = pushes;
            _loadedStamp = stamp;
        }

        private static void ReadObjects(JsonElement root, string name, Dictionary<string, JsonElement> into)
        {
            if (root.TryGetProperty(name, out JsonElement section))
            {
                foreach (JsonProperty p in section.EnumerateObject())
                {
                    if (!p.Name.StartsWith("//", StringComparison.Ordinal))
                    {
                        into[p.Name] = p.Value;
                    }
                }
            }
        }

        private static void ReadIds(JsonElement root, string name, Dictionary<int, string> into)
        {
            if (root.TryGetProperty(name, out JsonElement section))
            {
                foreach (JsonProperty p in section.EnumerateObject())
                {
                    if (int.TryParse(p.Name, out int id))
                    {
                        into[id] = p.Value.GetString();
                    }
                }
            }
        }
    }
}
