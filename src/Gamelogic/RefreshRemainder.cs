/*
 * Serializes and parses a protobuf message holding two integers, CommodityId in field 1 and
 * RemainderTimes in field 2. WriteTo and CalculateSize both skip any field equal to zero, so they
 * must change together to keep the computed size equal to the bytes written. MergeFrom reads tags
 * until the stream ends, sets the matching field and skips any tag it does not recognise. Parser
 * builds a fresh instance for each parse.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
namespace Gamelogic {
#region Messages
public sealed class RefreshRemainder : pb::IMessage
{
  private static readonly pb::MessageParser<RefreshRemainder> _parser = new pb::MessageParser<RefreshRemainder>(() => new RefreshRemainder());
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static pb::MessageParser<RefreshRemainder> Parser { get { return _parser; } }

  public const int CommodityIdFieldNumber = 1;
  private int commodityId_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public int CommodityId {
    get { return commodityId_; }
    set {
      commodityId_ = value;
    }
  }

  public const int RemainderTimesFieldNumber = 2;
  private int remainderTimes_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public int RemainderTimes {
    get { return remainderTimes_; }
    set {
      remainderTimes_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void WriteTo(pb::CodedOutputStream output) {
    if (CommodityId != 0) {
      // Tag 8 is field 1 with wire type 0 (varint), computed as (1 << 3) | 0.
      output.WriteRawTag(8);
      output.WriteInt32(CommodityId);
    }
    if (RemainderTimes != 0) {
      output.WriteRawTag(16);
      output.WriteInt32(RemainderTimes);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public int CalculateSize() {
    int size = 0;
    if (CommodityId != 0) {
      // One tag byte plus the varint length: CommodityId 300 needs 2 varint bytes, so it adds 3,
      // while any negative value takes 10 varint bytes, adding 11.
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(CommodityId);
    }
    if (RemainderTimes != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(RemainderTimes);
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          // Unrecognised tags are skipped, so input carrying extra fields still parses.
          input.SkipLastField();
          break;
        case 8: {
          CommodityId = input.ReadInt32();
          break;
        }
        case 16: {
          RemainderTimes = input.ReadInt32();
          break;
        }
      }
    }
  }

}

#endregion
}

#endregion Designer generated code
