/*
 * Holds eight int32 values and converts them to and from the protobuf binary wire format. WriteTo
 * emits each nonzero field as a one-byte tag followed by a varint. CalculateSize predicts exactly
 * those bytes, and MergeFrom reads the same tags back into the same properties, so the three
 * methods must stay in step field by field. A zero value is never written, so zero and an absent
 * field read back the same. The static Parser creates a fresh instance for each parse and fills it
 * through MergeFrom.
 */
#pragma warning disable 1591, 0612
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
namespace Gamelogic {

  /// <summary>商品结构</summary>
  public sealed class Commodity : pb::IMessage {
    /// <summary>
    /// Shared by every parse; the factory gives each parse its own empty Commodity, so parsed
    /// messages never share state.
    /// </summary>
    private static readonly pb::MessageParser<Commodity> _parser = new pb::MessageParser<Commodity>(() => new Commodity());

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<Commodity> Parser { get { return _parser; } }

    /// <summary>
    /// The tags used below are the field number shifted left three bits (1 &lt;&lt; 3 = 8), so
    /// renumbering a field makes data already encoded unreadable as before.
    /// </summary>
    public const int CommodityIdFieldNumber = 1;

    private int commodityId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CommodityId {
      get { return commodityId_; }
      set {
        commodityId_ = value;
      }
    }

    public const int CommodityTypeFieldNumber = 2;

    private int commodityType_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CommodityType {
      get { return commodityType_; }
      set {
        commodityType_ = value;
      }
    }

    public const int CommodityTypeDetailIdFieldNumber = 3;

    private int commodityTypeDetailId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CommodityTypeDetailId {
      get { return commodityTypeDetailId_; }
      set {
        commodityTypeDetailId_ = value;
      }
    }

    public const int CommodityAmountFieldNumber = 4;

    private int commodityAmount_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CommodityAmount {
      get { return commodityAmount_; }
      set {
        commodityAmount_ = value;
      }
    }

    public const int ConsumeTypeFieldNumber = 5;

    private int consumeType_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int ConsumeType {
      get { return consumeType_; }
      set {
        consumeType_ = value;
      }
    }

    public const int ConsumeTypeDetailIdFieldNumber = 6;

    private int consumeTypeDetailId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int ConsumeTypeDetailId {
      get { return consumeTypeDetailId_; }
      set {
        consumeTypeDetailId_ = value;
      }
    }

    public const int ConsumeAmountFieldNumber = 7;

    private int consumeAmount_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int ConsumeAmount {
      get { return consumeAmount_; }
      set {
        consumeAmount_ = value;
      }
    }

    public const int TimeLimitFieldNumber = 8;

    private int timeLimit_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int TimeLimit {
      get { return timeLimit_; }
      set {
        timeLimit_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // A zero value is skipped entirely and costs no bytes; on reading, the property is simply
      // left at its default of zero.
      if (CommodityId != 0) {
        // Tag 8 is field 1 with wire type 0 (varint): (1 << 3) | 0; every tag in this message
        // stays below 128 and so fits in one byte.
        output.WriteRawTag(8);
        output.WriteInt32(CommodityId);
      }
      if (CommodityType != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(CommodityType);
      }
      if (CommodityTypeDetailId != 0) {
        output.WriteRawTag(24);
        output.WriteInt32(CommodityTypeDetailId);
      }
      if (CommodityAmount != 0) {
        output.WriteRawTag(32);
        output.WriteInt32(CommodityAmount);
      }
      if (ConsumeType != 0) {
        output.WriteRawTag(40);
        output.WriteInt32(ConsumeType);
      }
      if (ConsumeTypeDetailId != 0) {
        output.WriteRawTag(48);
        output.WriteInt32(ConsumeTypeDetailId);
      }
      if (ConsumeAmount != 0) {
        output.WriteRawTag(56);
        output.WriteInt32(ConsumeAmount);
      }
      if (TimeLimit != 0) {
        output.WriteRawTag(64);
        output.WriteInt32(TimeLimit);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      // The total must equal what WriteTo emits, because a caller that nests or length-prefixes
      // this message relies on it.
      var size = 0;
      if (CommodityId != 0) {
        // One tag byte plus the varint length of the value: 5 takes 1 byte (2 in all), 300 takes 2
        // bytes (3 in all), and any negative int32 takes 10 bytes (11 in all).
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(CommodityId);
      }
      if (CommodityType != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(CommodityType);
      }
      if (CommodityTypeDetailId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(CommodityTypeDetailId);
      }
      if (CommodityAmount != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(CommodityAmount);
      }
      if (ConsumeType != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(ConsumeType);
      }
      if (ConsumeTypeDetailId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(ConsumeTypeDetailId);
      }
      if (ConsumeAmount != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(ConsumeAmount);
      }
      if (TimeLimit != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(TimeLimit);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of input, which ends the loop; fields present in the input
      // overwrite current values while absent ones keep them, so merging into a used object blends
      // old and new data.
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            // Unknown tags, including a known field number sent with another wire type, are
            // consumed and dropped so reading can continue.
            input.SkipLastField();
            break;
          case 8: {
            // If the same field occurs twice in the input, the later value wins.
            CommodityId = input.ReadInt32();
            break;
          }
          case 16: {
            CommodityType = input.ReadInt32();
            break;
          }
          case 24: {
            CommodityTypeDetailId = input.ReadInt32();
            break;
          }
          case 32: {
            CommodityAmount = input.ReadInt32();
            break;
          }
          case 40: {
            ConsumeType = input.ReadInt32();
            break;
          }
          case 48: {
            ConsumeTypeDetailId = input.ReadInt32();
            break;
          }
          case 56: {
            ConsumeAmount = input.ReadInt32();
            break;
          }
          case 64: {
            TimeLimit = input.ReadInt32();
            break;
          }
        }
      }
    }

  }

}

#endregion Designer generated code
