/*
 * Carries a single 64-bit guild id in the protobuf wire format: WriteTo emits it, CalculateSize
 * predicts the byte count WriteTo will produce, and MergeFrom reads it back, so all three must
 * agree on tag 8.
 */
using pb = global::Google.Protobuf;

namespace Gamelogic {
  public sealed class ReqGetGuildBSimpleData : pb::IMessage {
    public const int GuildIdFieldNumber = 1;
    private long guildId_;
    /// <summary>
    ///公会id
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long GuildId {
      get { return guildId_; }
      set {
        guildId_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ReqGetGuildBSimpleData> Parser { get { return _parser; } }
    private static readonly pb::MessageParser<ReqGetGuildBSimpleData> _parser = new pb::MessageParser<ReqGetGuildBSimpleData>(() => new ReqGetGuildBSimpleData());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // A zero id is the proto3 default and is left out entirely, so a message with GuildId 0
      // serializes to zero bytes.
      if (GuildId != 0L) {
        output.WriteRawTag(8);
        output.WriteInt64(GuildId);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (GuildId != 0L) {
        // One byte for tag 8 plus the varint length of the id; for example, id 300 needs two
        // varint bytes, giving 3.
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(GuildId);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 8: {
            GuildId = input.ReadInt64();
            break;
          }
        }
      }
    }
  }
}
