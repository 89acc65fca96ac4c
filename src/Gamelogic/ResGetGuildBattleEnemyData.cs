/*
 * Holds a ReqStatus plus two lists of GuildBattleFighterData, MyUserList and EnemyUserList, and
 * maps them to the Protocol Buffers wire format. The status is an optional nested message: it is
 * written only when set and, on read, created on first need and then merged into. Each list has
 * its own static codec, and the codec's tag tells the two lists apart on the wire. Both lists
 * decode their elements through GuildBattleFighterData.Parser.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;

namespace Gamelogic
{
    public sealed class ResGetGuildBattleEnemyData : pb::IMessage
    {
        private static readonly pb::MessageParser<ResGetGuildBattleEnemyData> _parser = new pb::MessageParser<ResGetGuildBattleEnemyData>(() => new ResGetGuildBattleEnemyData());
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public static pb::MessageParser<ResGetGuildBattleEnemyData> Parser { get { return _parser; } }

        /// <summary>Field number for the "ReqStatus" field.</summary>
        public const int ReqStatusFieldNumber = 1;
        /// <summary>
        /// Null until assigned or read; a null status is left off the wire, and the setter accepts
        /// null.
        /// </summary>
        private ReqStatus reqStatus_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public ReqStatus ReqStatus {
          get { return reqStatus_; }
          set {
            reqStatus_ = value;
          }
        }

        /// <summary>Field number for the "MyUserList" field.</summary>
        public const int MyUserListFieldNumber = 2;
        /// <summary>
        /// Tag 18 (field 2) and tag 26 (field 3) are both length-delimited; each fighter is written
        /// as its own tagged, length-prefixed sub-message.
        /// </summary>
        private static readonly pb::FieldCodec<global::Gamelogic.GuildBattleFighterData> _repeated_myUserList_codec
            = pb::FieldCodec.ForMessage(18, global::Gamelogic.GuildBattleFighterData.Parser);
        private readonly pbc::RepeatedField<global::Gamelogic.GuildBattleFighterData> myUserList_ = new pbc::RepeatedField<global::Gamelogic.GuildBattleFighterData>();
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public pbc::RepeatedField<global::Gamelogic.GuildBattleFighterData> MyUserList {
          get { return myUserList_; }
        }

        /// <summary>Field number for the "EnemyUserList" field.</summary>
        public const int EnemyUserListFieldNumber = 3;
        private static readonly pb::FieldCodec<global::Gamelogic.GuildBattleFighterData> _repeated_enemyUserList_codec
            = pb::FieldCodec.ForMessage(26, global::Gamelogic.GuildBattleFighterData.Parser);
        private readonly pbc::RepeatedField<global::Gamelogic.GuildBattleFighterData> enemyUserList_ = new pbc::RepeatedField<global::Gamelogic.GuildBattleFighterData>();
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public pbc::RepeatedField<global::Gamelogic.GuildBattleFighterData> EnemyUserList {
          get { return enemyUserList_; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void WriteTo(pb::CodedOutputStream output) {
          // Checked against null rather than a default value, because a nested message has no zero
          // form to skip.
          if (reqStatus_ != null) {
            output.WriteRawTag(10);
            output.WriteMessage(ReqStatus);
          }
          // All MyUserList entries are written before any EnemyUserList entry, matching
          // field-number order.
          myUserList_.WriteTo(output, _repeated_myUserList_codec);
          enemyUserList_.WriteTo(output, _repeated_enemyUserList_codec);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public int CalculateSize() {
          int size = 0;
          if (reqStatus_ != null) {
            // ComputeMessageSize includes the nested message's length prefix; the 1 is the tag
            // byte.
            size += 1 + pb::CodedOutputStream.ComputeMessageSize(ReqStatus);
          }
          size += myUserList_.CalculateSize(_repeated_myUserList_codec);
          size += enemyUserList_.CalculateSize(_repeated_enemyUserList_codec);
          return size;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void MergeFrom(pb::CodedInputStream input) {
          uint tag;
          while ((tag = input.ReadTag()) != 0) {
            switch(tag) {
              default:
                input.SkipLastField();
                break;
              // An existing status is reused and merged into, so a second tag-10 block updates its
              // fields instead of replacing the object; a new status is created only when none is
              // held.
              case 10: {
                if (reqStatus_ == null) {
                  reqStatus_ = new ReqStatus();
                }
                input.ReadMessage(reqStatus_);
                break;
              }
              case 18: {
                // Appends one parsed fighter for each occurrence of tag 18.
                myUserList_.AddEntriesFrom(input, _repeated_myUserList_codec);
                break;
              }
              case 26: {
                enemyUserList_.AddEntriesFrom(input, _repeated_enemyUserList_codec);
                break;
              }
            }
          }
        }
    }
}
