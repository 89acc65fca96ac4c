/*
 * Carries two string identifiers, UserId and EnemyUserId, in the Protocol Buffers wire format.
 * Both are length-delimited strings, unlike the int64 user ids in GuildBattleFighterData and
 * GuildBattleMemberInfo, so a numeric id has to be turned into text before it is set here. WriteTo
 * and CalculateSize skip empty strings, and MergeFrom overwrites each field it meets.
 */
using pb = global::Google.Protobuf;

namespace Gamelogic
{
    public sealed class ReqGuildBattlePreViewOne : pb::IMessage
    {
        private static readonly pb::MessageParser<ReqGuildBattlePreViewOne> _parser = new pb::MessageParser<ReqGuildBattlePreViewOne>(() => new ReqGuildBattlePreViewOne());
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public static pb::MessageParser<ReqGuildBattlePreViewOne> Parser { get { return _parser; } }

        /// <summary>Field number for the "UserId" field.</summary>
        public const int UserIdFieldNumber = 1;
        /// <summary>
        /// Starts empty and the setter rejects null, so the Length checks below never see null.
        /// </summary>
        private string userId_ = "";
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public string UserId {
          get { return userId_; }
          set {
            userId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
          }
        }

        /// <summary>Field number for the "EnemyUserId" field.</summary>
        public const int EnemyUserIdFieldNumber = 2;
        private string enemyUserId_ = "";
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public string EnemyUserId {
          get { return enemyUserId_; }
          set {
            enemyUserId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
          }
        }

        /// <summary>
        /// Tag 10 is field 1 and tag 18 is field 2, both length-delimited. An empty id writes
        /// nothing, so an unset id and an empty one look the same to the reader.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void WriteTo(pb::CodedOutputStream output) {
          if (UserId.Length != 0) {
            output.WriteRawTag(10);
            output.WriteString(UserId);
          }
          if (EnemyUserId.Length != 0) {
            output.WriteRawTag(18);
            output.WriteString(EnemyUserId);
          }
        }

        /// <summary>
        /// Example: UserId "42" and an empty EnemyUserId give 1 + (1 + 2) = 4 bytes; the enemy id
        /// adds nothing.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public int CalculateSize() {
          int size = 0;
          if (UserId.Length != 0) {
            size += 1 + pb::CodedOutputStream.ComputeStringSize(UserId);
          }
          if (EnemyUserId.Length != 0) {
            size += 1 + pb::CodedOutputStream.ComputeStringSize(EnemyUserId);
          }
          return size;
        }

        /// <summary>
        /// Stops when ReadTag returns 0; unmatched tags are skipped, and a repeated tag replaces
        /// the earlier string.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void MergeFrom(pb::CodedInputStream input) {
          uint tag;
          while ((tag = input.ReadTag()) != 0) {
            switch(tag) {
              default:
                input.SkipLastField();
                break;
              case 10: {
                UserId = input.ReadString();
                break;
              }
              case 18: {
                EnemyUserId = input.ReadString();
                break;
              }
            }
          }
        }
    }
}
