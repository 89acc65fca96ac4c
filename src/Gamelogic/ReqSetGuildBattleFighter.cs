/*
 * Pairs a user id string with a list of fighter id strings and serialises both in the Protocol
 * Buffers wire format. The list is a RepeatedField driven by one static codec for tag 18. WriteTo,
 * CalculateSize and MergeFrom all share that codec, so writing, sizing and reading agree on the
 * encoding. UserId is skipped when empty, as in the other messages.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;

namespace Gamelogic
{
    public sealed class ReqSetGuildBattleFighter : pb::IMessage
    {
        private static readonly pb::MessageParser<ReqSetGuildBattleFighter> _parser = new pb::MessageParser<ReqSetGuildBattleFighter>(() => new ReqSetGuildBattleFighter());
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public static pb::MessageParser<ReqSetGuildBattleFighter> Parser { get { return _parser; } }

        /// <summary>Field number for the "UserId" field.</summary>
        public const int UserIdFieldNumber = 1;
        private string userId_ = "";
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public string UserId {
          get { return userId_; }
          set {
            userId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
          }
        }

        /// <summary>Field number for the "FighterIdList" field.</summary>
        public const int FighterIdListFieldNumber = 2;
        /// <summary>
        /// Tag 18 is field 2 as length-delimited; each string is written with its own tag, so the
        /// list is not packed.
        /// </summary>
        private static readonly pb::FieldCodec<string> _repeated_fighterIdList_codec
            = pb::FieldCodec.ForString(18);
        /// <summary>
        /// A read-only reference with no setter, so callers fill or clear the existing list rather
        /// than replacing it; MergeFrom appends to whatever it already holds.
        /// </summary>
        private readonly pbc::RepeatedField<string> fighterIdList_ = new pbc::RepeatedField<string>();
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public pbc::RepeatedField<string> FighterIdList {
          get { return fighterIdList_; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void WriteTo(pb::CodedOutputStream output) {
          if (UserId.Length != 0) {
            output.WriteRawTag(10);
            output.WriteString(UserId);
          }
          // An empty list writes nothing, and entries go out in stored order.
          fighterIdList_.WriteTo(output, _repeated_fighterIdList_codec);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public int CalculateSize() {
          int size = 0;
          if (UserId.Length != 0) {
            size += 1 + pb::CodedOutputStream.ComputeStringSize(UserId);
          }
          // Example: ids "a" and "bc" cost (1 + 1 + 1) + (1 + 1 + 2) = 7 bytes: one tag byte and
          // one length byte per entry, plus the characters.
          size += fighterIdList_.CalculateSize(_repeated_fighterIdList_codec);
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
              case 10: {
                UserId = input.ReadString();
                break;
              }
              case 18: {
                // Each tag-18 occurrence adds one more string, so reading into a used instance
                // keeps the old entries.
                fighterIdList_.AddEntriesFrom(input, _repeated_fighterIdList_codec);
                break;
              }
            }
          }
        }
    }
}
