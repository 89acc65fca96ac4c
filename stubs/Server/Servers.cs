// Stand-in login server and game server: request N is answered with N + 100000, filled from the data file and the request. No game rules.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text.Json;
using Google.Protobuf;

namespace Server
{
    public sealed class Servers
    {
        public const int ResponseOffset = 100000;
        public const int HeartBeat = (int)Gamelogic.MsgId.EMsgToGsfromCsHeartBeat;
        public const int ReqLogin = (int)Gamelogic.MsgId.EMsgToGsfromCsLogin;
        public const int SyncJoin = (int)Gamelogic.MsgId.EMsgToGsfromCsApplyJoinSyncBattle;
        public const int SyncCast = (int)Gamelogic.MsgId.EMsgToGsfromCsPlayerCastSkill;
        public const int SyncEnd = (int)Gamelogic.MsgId.EMsgToGsfromCsSyncBattleEnd;
        public const int SendChat = (int)Gamelogic.MsgId.EMsgToGsfromCsSendChatMsg;
        // A synced battle's broadcast frame covers two 50 ms logic ticks.
        public static int SyncFramePeriodMs = 100;

        private readonly object _sync = new object();
        private readonly PlayerData _data;
        private readonly PlayerData _table;
        private readonly MessageCatalog _gs = new MessageCatalog("Gamelogic", typeof(Gamelogic.MsgId));
        private readonly MessageCatalog _ls = new MessageCatalog("Login", typeof(Login.MsgId));
        // The synced battle under way (one at a time) and the casts for its next frame.
        private object _syncBattle;
        private readonly List<Gamelogic.playerCastSkillData> _syncCasts = new List<Gamelogic.playerCastSkillData>();
        // The last requests that had set fields, newest last: a request without any (as the hero-exchange keep) is read
        // as the newest of them that a "CLASS?FIELD=VALUE" entry of its answer names.
        private readonly List<IMessage> _asked = new List<IMessage>();

        // The client's login-server requests (Login.MsgId) and the classes CS2LSHandler sends / LS2CSHandler parses.
        private static readonly Dictionary<int, (Type request, Type response)> LoginTable = new Dictionary<int, (Type, Type)>
        {
            { (int)Login.MsgId.EMsgToLsfromCsAndloginDistrict, (typeof(Login.ReqLoginDistrict), typeof(Login.ResLoginDistrict)) },
            { (int)Login.MsgId.EMsgToLsfromCsAnddistrictList, (typeof(Login.ReqDistrictList), typeof(Login.ResDistrictList)) },
            { (int)Login.MsgId.EMsgToLsfromCsAndswitchDistrict, (typeof(Login.ReqSwitchDistrict), typeof(Login.ResLoginDistrict)) },
            { (int)Login.MsgId.EMsgToLsfromCsIosdistrictList, (typeof(Login.ReqDistrictList), typeof(Login.ResDistrictList)) },
            { (int)Login.MsgId.EMsgToLsfromCsTest1DistrictList, (typeof(Login.ReqDistrictList), typeof(Login.ResDistrictList)) },
            { (int)Login.MsgId.EMsgToLsfromCsTest20DistrictList, (typeof(Login.ReqDistrictList), typeof(Login.ResDistrictList)) },
        };

        /// <summary>data: the player's data file; table: data/messages.json (its id -> class tables only), or null.</summary>
        public Servers(PlayerData data, PlayerData table)
        {
            _data = data;
            _table = table;
        }

        /// <summary>host:port of the running game server, the district answer's MyCurUrl unless the data file sets one.</summary>
        public string GameAddress;

        public void HandleLogin(Link link, Frame frame)
        {
            lock (_sync)
            {
                _data.Refresh();
                int responseId = frame.MsgId + ResponseOffset;
                IMessage request = null;
                Type responseType = null;
                if (LoginTable.TryGetValue(frame.MsgId, out var pair))
                {
                    request = Parse(pair.request, frame.Payload);
                    responseType = pair.response;
                }
                Console.WriteLine("[" + link.Name + "] <- " + _ls.Describe(frame.MsgId) + " " + Show(request, frame.Payload));
                if (responseType == null)
                {
                    link.SendRaw(responseId, StatusOnly, "(unknown request: status only)");
                    return;
                }
                IMessage response = Build(responseType, request, Entry(_data.Login, responseId, responseType.Name), "login." + responseType.Name);
                if (response is Login.ResLoginDistrict district && string.IsNullOrEmpty(district.MyCurUrl))
                {
                    district.MyCurUrl = GameAddress;
                }
                link.Send(responseId, response, responseType.Name + " " + MessageJson.ToJson(response));
            }
        }

        public void HandleGame(Link link, Frame frame)
        {
            lock (_sync)
            {
                _data.Refresh();
                int responseId = frame.MsgId + ResponseOffset;
                Type requestType = RequestClass(frame.MsgId);
                IMessage request = requestType == null ? null : Parse(requestType, frame.Payload);
                Console.WriteLine("[" + link.Name + "] <- " + _gs.Describe(frame.MsgId) + " " + (requestType == null ? "" : requestType.Name + " ") + Show(request, frame.Payload));
                if (frame.MsgId == HeartBeat)
                {
                    link.Send(responseId, new Gamelogic.ReqNull(), "heartbeat");
                    return;
                }
                // a cast is not answered: it goes out to the players in the next broadcast frame
                if (frame.MsgId == SyncCast)
                {
                    if (request is Gamelogic.reqPlayerCastSkill cast && cast.CastSkillData != null)
                    {
                        _syncCasts.Add(cast.CastSkillData);
                    }
                    return;
                }
                if (frame.MsgId == SyncEnd)
                {
                    _syncBattle = null;
                }
                bool hasFields = request != null && request.CalculateSize() > 0;
                Type responseType = ResponseClass(frame.MsgId);
                if (responseType == null)
                {
                    link.SendRaw(responseId, StatusOnly, "(no response class known: status only)");
                }
                else
                {
                    IMessage asked = hasFields ? request
                        : _asked.FindLast(r => Keyed(_data.Responses, responseType.Name, r).HasValue) ?? request;
                    IMessage response = Build(responseType, request, Entry(_data.Responses, responseId, responseType.Name, asked), "responses." + responseType.Name, asked);
                    link.Send(responseId, response, responseType.Name + " " + Short(MessageJson.ToJson(response)));
                }
                if (hasFields)
                {
                    _asked.Add(request);
                    _asked.RemoveRange(0, Math.Max(0, _asked.Count - 8));
                }
                if (frame.MsgId == ReqLogin)
                {
                    SendPushes(link, _data.PushesAfterLogin);
                }
                if (frame.MsgId == SyncJoin)
                {
                    StartSyncBattle(link);
                }
                // like a chat server, the sent line comes back as a broadcast (its entry takes the request's fields)
                if (frame.MsgId == SendChat)
                {
                    SendPushes(link, new List<PushEntry> { new PushEntry { Id = (int)Gamelogic.MsgId.EMsgToCsfromGsBroadcastChatMsg } }, request);
                }
            }
        }

        // After a join: the battle start (112801, from the data file), then a broadcast frame (112802) each period
        // until the client ends the battle or leaves.
        private void StartSyncBattle(Link link)
        {
            const int start = (int)Gamelogic.MsgId.EMsgToCsfromGsSyncBattleStart;
            SendPushes(link, new List<PushEntry> { new PushEntry { Id = start } });
            object battle = new object();
            _syncBattle = battle;
            _syncCasts.Clear();
            new System.Threading.Thread(() =>
            {
                for (int frameId = 1; ; frameId++)
                {
                    System.Threading.Thread.Sleep(SyncFramePeriodMs);
                    lock (_sync)
                    {
                        if (_syncBattle != battle)
                        {
                            return;
                        }
                        var actions = new Gamelogic.resBoradcastPlayerActions { FrameId = frameId };
                        actions.CastSkillDataList.AddRange(_syncCasts);
                        _syncCasts.Clear();
                        try
                        {
                            link.SendRaw((int)Gamelogic.MsgId.EMsgToCsfromGsBroadcastPlayerActions, actions.ToByteArray(),
                                actions.CastSkillDataList.Count == 0 ? "frame " + frameId : "frame " + frameId + " " + MessageJson.ToJson(actions));
                        }
                        catch (Exception e) when (e is System.IO.IOException || e is ObjectDisposedException || e is InvalidOperationException)
                        {
                            _syncBattle = null;
                            return;
                        }
                    }
                }
            }) { IsBackground = true }.Start();
        }

        private void SendPushes(Link link, List<PushEntry> pushes, IMessage request = null)
        {
            foreach (PushEntry push in pushes)
            {
                Type type = push.ClassName != null ? _gs.Find(push.ClassName) : ServerMessageClass(push.Id);
                if (type == null)
                {
                    Console.WriteLine("data: push " + push.Id + ": no message class " + (push.ClassName ?? "by the id's name"));
                    continue;
                }
                JsonElement? fields = push.Fields ?? Entry(_data.Responses, push.Id, type.Name);
                IMessage message = Build(type, request, fields, "push " + push.Id);
                link.Send(push.Id, message, "push " + type.Name + " " + Short(MessageJson.ToJson(message)));
            }
        }

        /// <summary>Request class: requestClasses (data file, then data/messages.json), else by naming (EMsgToGsfromCsX = N gives ReqX).</summary>
        public Type RequestClass(int id)
        {
            string name = Listed(id, false);
            if (name != null)
            {
                return _gs.Find(name);
            }
            return _gs.ByIdName(id, "EMsgToGsfromCs", "Req");
        }

        /// <summary>
        /// Response class for request N: responseClasses (data file, then data/messages.json) by N + 100000, else by
        /// naming (EMsgToCsfromGsX = N + 100000 gives ResX, then EMsgToGsfromCsX = N gives ResX).
        /// </summary>
        public Type ResponseClass(int id)
        {
            int responseId = id + ResponseOffset;
            return ServerMessageClass(responseId) ?? _gs.ByIdName(id, "EMsgToGsfromCs", "Res");
        }

        /// <summary>Class of a GS -> client id (reply or push): the tables, else EMsgToCsfromGsX gives ResX.</summary>
        public Type ServerMessageClass(int serverId)
        {
            string name = Listed(serverId, true);
            if (name != null)
            {
                return _gs.Find(name);
            }
            return _gs.ByIdName(serverId, "EMsgToCsfromGs", "Res");
        }

        private string Listed(int id, bool response)
        {
            foreach (PlayerData source in new[] { _data, _table })
            {
                if (source != null && (response ? source.ResponseClasses : source.RequestClasses).TryGetValue(id, out string name))
                {
                    return name;
                }
            }
            return null;
        }

        // A field 1 holding an empty message: the ReqStatus (RcCode 0) most responses carry first.
        private static readonly byte[] StatusOnly = { 0x0A, 0x00 };

        private static JsonElement? Entry(Dictionary<string, JsonElement> section, int id, string className, IMessage request = null)
        {
            JsonElement? keyed = Keyed(section, className, request);
            if (keyed.HasValue)
            {
                return keyed;
            }
            if (section.TryGetValue(id.ToString(), out JsonElement byId))
            {
                return byId;
            }
            if (section.TryGetValue(className, out JsonElement byName))
            {
                return byName;
            }
            return null;
        }

        // "CLASS?FIELD=VALUE": the answer to a request whose field holds that value; before those,
        // "CLASS?FIELD=VALUE&FIELD2=VALUE2" (fields in the message's order) answers one holding both
        private static JsonElement? Keyed(Dictionary<string, JsonElement> section, string className, IMessage request)
        {
            if (request != null)
            {
                var held = new List<string>();
                foreach (PropertyInfo p in MessageJson.Fields(request.GetType()))
                {
                    object value = p.GetValue(request);
                    string text = value is bool b ? (b ? "true" : "false") : Convert.ToString(value, CultureInfo.InvariantCulture);
                    held.Add(p.Name + "=" + text);
                }
                foreach (string key in held.SelectMany((a, i) => held.Skip(i + 1).Select(b => a + "&" + b)).Concat(held))
                {
                    if (section.TryGetValue(className + "?" + key, out JsonElement byValue))
                    {
                        return byValue;
                    }
                }
            }
            return null;
        }

        // asked: the request the answer follows ("$request.NAME"); the request's own set fields are copied.
        private static IMessage Build(Type type, IMessage request, JsonElement? data, string path, IMessage asked = null)
        {
            IMessage response = (IMessage)Activator.CreateInstance(type);
            if (data.HasValue)
            {
                var warnings = new List<string>();
                MessageJson.Fill(response, data.Value, path, warnings, asked ?? request);
                foreach (string w in warnings)
                {
                    Console.WriteLine("data: " + w);
                }
            }
            // the request says which hero, district, ... the answer is about, so its set fields win
            if (request != null)
            {
                MessageJson.CopySameNamed(request, response);
            }
            MessageJson.EnsureStatus(response);
            return response;
        }

        private static IMessage Parse(Type type, byte[] payload)
        {
            IMessage message = (IMessage)Activator.CreateInstance(type);
            try
            {
                message.MergeFrom(new CodedInputStream(payload));
            }
            catch (Exception e) when (e is InvalidProtocolBufferException || e is ArgumentException || e is InvalidOperationException)
            {
                Console.WriteLine("  (request not read as " + type.Name + ": " + e.Message + ")");
                return null;
            }
            return message;
        }

        private static string Show(IMessage request, byte[] payload)
        {
            return request == null ? "(" + payload.Length + " bytes)" : Short(MessageJson.ToJson(request));
        }

        private static string Short(string s)
        {
            return s.Length <= 300 ? s : s.Substring(0, 300) + "...";
        }
    }
}
