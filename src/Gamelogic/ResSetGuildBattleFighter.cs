/*
 * Returns a ReqStatus and a list of fighter id strings in the Protocol Buffers wire format. The
 * status is an optional nested message, written only when non-null and merged into on read. The
 * list uses a shared static string codec on tag 18 for writing, sizing and reading alike. It has
 * the same field number and wire type as FighterIdList in ReqSetGuildBattleFighter.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;

namespace Gamelogic
{
    public sealed class ResSetGuildBattleFighter : pb::IMessage
    {
        private static readonly pb::MessageParser<ResSetGuildBattleFighter> _parser = new pb::MessageParser<ResSetGuildBattleFighter>(() => new ResSetGuildBattleFighter());
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public static pb::MessageParser<ResSetGuildBattleFighter> Parser { get { return _parser; } }

        /// <summary>Field number for the "ReqStatus" field.</summary>
        public const int ReqStatusFieldNumber = 1;
        private ReqStatus reqStatus_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public ReqStatus ReqStatus {
          get { return reqStatus_; }
          set {
            reqStatus_ = value;
          }
        }

        /// <summary>Field number for the "FighterList" field.</summary>
        public const int FighterListFieldNumber = 2;
        /// <summary>
        /// Each string carries its own tag 18 rather than being packed, and an empty string in the
        /// list is still written, as its tag plus a zero length.
        /// </summary>
        private static readonly pb::FieldCodec<string> _repeated_fighterList_codec
            = pb::FieldCodec.ForString(18);
        /// <summary>
        /// Read-only reference with no setter, so callers clear or add to this list instead of
        /// replacing it.
        /// </summary>
        private readonly pbc::RepeatedField<string> fighterList_ = new pbc::RepeatedField<string>();
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public pbc::RepeatedField<string> FighterList {
          get { return fighterList_; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void WriteTo(pb::CodedOutputStream output) {
          if (reqStatus_ != null) {
            output.WriteRawTag(10);
            output.WriteMessage(ReqStatus);
          }
          // Entries are written in stored order after the status.
          fighterList_.WriteTo(output, _repeated_fighterList_codec);
        }

        /// <summary>
        /// Example: a status whose own size is 2 and one id "7" give (1 + 1 + 2) + (1 + 1 + 1) = 7
        /// bytes.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public int CalculateSize() {
          int size = 0;
          if (reqStatus_ != null) {
            size += 1 + pb::CodedOutputStream.ComputeMessageSize(ReqStatus);
          }
          size += fighterList_.CalculateSize(_repeated_fighterList_codec);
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
              // Reuses an existing status and merges into it; a new one is created only when none
              // is held.
              case 10: {
                if (reqStatus_ == null) {
                  reqStatus_ = new ReqStatus();
                }
                input.ReadMessage(reqStatus_);
                break;
              }
              case 18: {
                // Appends, so reading into a used instance keeps the earlier ids.
                fighterList_.AddEntriesFrom(input, _repeated_fighterList_codec);
                break;
              }
            }
          }
        }
    }
}
