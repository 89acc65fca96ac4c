/*
 * Encodes and decodes a protocol buffer message holding one 64-bit integer at field 1.
 * CalculateSize matches WriteTo, and MergeFrom reads tag 8 back through the setter.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
namespace Gamelogic {
#region Messages
public sealed class ResServerTime : pb::IMessage {

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pb::MessageParser<ResServerTime> Parser { get { return _parser; } }

  public const int ServerTimeFieldNumber = 1;
  private long serverTime_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public long ServerTime {
    get { return serverTime_; }
    set {
      serverTime_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void WriteTo(pb::CodedOutputStream output) {
    // Zero is the default and is not written, so a value of 0 and an absent field decode the same.
    // Tag 8 is field 1 as a varint.
    if (ServerTime != 0L) {
      output.WriteRawTag(8);
      output.WriteInt64(ServerTime);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int CalculateSize() {
    int size = 0;
    if (ServerTime != 0L) {
      // A value of 1 costs 1 + 1 = 2 bytes. A negative value takes the full 10 varint bytes,
      // giving 11.
      size += 1 + pb::CodedOutputStream.ComputeInt64Size(ServerTime);
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    // Reads until ReadTag returns 0. Other tags are skipped and dropped.
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          input.SkipLastField();
          break;
        case 8: {
          ServerTime = input.ReadInt64();
          break;
        }
      }
    }
  }
  private static readonly pb::MessageParser<ResServerTime> _parser = new pb::MessageParser<ResServerTime>(() => new ResServerTime());
}
#endregion
}
#endregion Designer generated code
