/*
 * Carries one int32 floor id as protobuf field 1, written by WriteTo, sized by CalculateSize and
 * read back by MergeFrom, all keyed on tag 8.
 */
using pb = global::Google.Protobuf;

namespace Gamelogic {
  public sealed class ReqGuildBossOldRankData : pb::IMessage {
    public const int FloorIdFieldNumber = 1;
    private int floorId_;
    /// <summary>
    ///层级id
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int FloorId {
      get { return floorId_; }
      set {
        floorId_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ReqGuildBossOldRankData> Parser { get { return _parser; } }
    private static readonly pb::MessageParser<ReqGuildBossOldRankData> _parser = new pb::MessageParser<ReqGuildBossOldRankData>(() => new ReqGuildBossOldRankData());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Zero is omitted, so a message whose FloorId is 0 parses back identically from an empty
      // buffer.
      if (FloorId != 0) {
        output.WriteRawTag(8);
        output.WriteInt32(FloorId);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (FloorId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(FloorId);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // Reading merges into this instance: each tag 8 overwrites FloorId, with the last occurrence
      // winning, and other tags are skipped until ReadTag returns 0 at the end of input.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 8: {
            FloorId = input.ReadInt32();
            break;
          }
        }
      }
    }
  }
}
