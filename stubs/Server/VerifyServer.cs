// Stand-in verify server: sends each client that connects one battle (26002 ReqSendBattleData, from its data file) and logs the result the client answers (126002 ResSendBattleData).
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;
using Gamelogic;

namespace Server
{
    public sealed class VerifyServer
    {
        public const int SendBattle = (int)MsgIdBattle.EMsgToBsfromGsSendBattleData;
        public const int BattleResult = (int)MsgIdBattle.EMsgToGsfromBsSendBattleData;

        private readonly ReqSendBattleData _battle;

        public VerifyServer(ReqSendBattleData battle)
        {
            _battle = battle;
        }

        /// <summary>The last result a client answered, or null.</summary>
        public ResSendBattleData LastResult { get; private set; }

        /// <summary>The battle in a data file (a ReqSendBattleData as JSON, by property name).</summary>
        public static ReqSendBattleData ReadBattle(string path)
        {
            var battle = new ReqSendBattleData();
            var warnings = new List<string>();
            using (JsonDocument doc = JsonDocument.Parse(File.ReadAllText(path), new JsonDocumentOptions { CommentHandling = JsonCommentHandling.Skip, AllowTrailingCommas = true }))
            {
                MessageJson.Fill(battle, doc.RootElement, "battle", warnings);
            }
            foreach (string warning in warnings)
            {
                Console.WriteLine("data: " + warning);
            }
            return battle;
        }

        public void HandleConnected(Link link)
        {
            link.Send(SendBattle, _battle, "ReqSendBattleData " + MessageJson.ToJson(_battle));
        }

        public void HandleFrame(Link link, Frame frame)
        {
            if (frame.MsgId != BattleResult)
            {
                Console.WriteLine("[" + link.Name + "] <- " + frame.MsgId + " (not a battle result: ignored)");
                return;
            }
            ResSendBattleData result = ResSendBattleData.Parser.ParseFrom(frame.Payload);
            LastResult = result;
            Console.WriteLine("[" + link.Name + "] <- " + frame.MsgId + " ResSendBattleData " + MessageJson.ToJson(result) + ": battle " + result.UserId + " won by team " + (result.AIsWin ? "A" : "B"));
        }
    }
}
