/*
 * Holds a list of CommonRewardData messages plus four int32 values and converts them to and from
 * the protobuf wire format. The list is encoded as one length-delimited record per element under
 * field 1. WriteTo, CalculateSize and MergeFrom all use one shared codec for it, which keeps the
 * three consistent. The integers are written only when nonzero, overwritten on read, and the last
 * occurrence wins.
 */
#pragma warning disable 1591, 0612
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
namespace Gamelogic {

  /// <summary>限制性商品数据</summary>
  public sealed class LimitCommoditys : pb::IMessage {
    private static readonly pb::MessageParser<LimitCommoditys> _parser = new pb::MessageParser<LimitCommoditys>(() => new LimitCommoditys());

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<LimitCommoditys> Parser { get { return _parser; } }

    public const int CommodityListFieldNumber = 1;
    /// <summary>
    /// Tag 10 is field 1 with wire type 2; the codec writes each element under this tag and parses
    /// each one with CommonRewardData.Parser.
    /// </summary>
    private static readonly pb::FieldCodec<CommonRewardData> _repeated_commodityList_codec
        = pb::FieldCodec.ForMessage(10, CommonRewardData.Parser);
    /// <summary>
    /// Readonly and exposed without a setter, so the list is never null and never swapped; callers
    /// change its contents instead.
    /// </summary>
    private readonly pbc::RepeatedField<CommonRewardData> commodityList_ = new pbc::RepeatedField<CommonRewardData>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<CommonRewardData> CommodityList {
      get { return commodityList_; }
    }

    /// <summary>
    /// Field 2 uses tag (2 &lt;&lt; 3) | 0 = 16 in both WriteTo and MergeFrom.
    /// </summary>
    public const int ConsumeTypeFieldNumber = 2;
    private int consumeType_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int ConsumeType {
      get { return consumeType_; }
      set {
        consumeType_ = value;
      }
    }

    public const int ConsumeTypeDetailIdFieldNumber = 3;
    private int consumeTypeDetailId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int ConsumeTypeDetailId {
      get { return consumeTypeDetailId_; }
      set {
        consumeTypeDetailId_ = value;
      }
    }

    public const int ConsumeAmountFieldNumber = 4;
    private int consumeAmount_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int ConsumeAmount {
      get { return consumeAmount_; }
      set {
        consumeAmount_ = value;
      }
    }

    public const int LimitValueFieldNumber = 5;
    private int limitValue_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int LimitValue {
      get { return limitValue_; }
      set {
        limitValue_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // An empty list writes nothing; a list of three entries writes three separate
      // tag-length-body records, in list order.
      commodityList_.WriteTo(output, _repeated_commodityList_codec);
      if (ConsumeType != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(ConsumeType);
      }
      if (ConsumeTypeDetailId != 0) {
        output.WriteRawTag(24);
        output.WriteInt32(ConsumeTypeDetailId);
      }
      if (ConsumeAmount != 0) {
        output.WriteRawTag(32);
        output.WriteInt32(ConsumeAmount);
      }
      if (LimitValue != 0) {
        output.WriteRawTag(40);
        output.WriteInt32(LimitValue);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      var size = 0;
      // Per element this adds the tag byte, the length prefix and the element's own CalculateSize
      // result.
      size += commodityList_.CalculateSize(_repeated_commodityList_codec);
      if (ConsumeType != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(ConsumeType);
      }
      if (ConsumeTypeDetailId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(ConsumeTypeDetailId);
      }
      if (ConsumeAmount != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(ConsumeAmount);
      }
      if (LimitValue != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(LimitValue);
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
          case 10: {
            // Each occurrence of tag 10 appends one new element, so merging the same input twice
            // into one object duplicates the entries rather than replacing them.
            commodityList_.AddEntriesFrom(input, _repeated_commodityList_codec);
            break;
          }
          case 16: {
            ConsumeType = input.ReadInt32();
            break;
          }
          case 24: {
            ConsumeTypeDetailId = input.ReadInt32();
            break;
          }
          case 32: {
            ConsumeAmount = input.ReadInt32();
            break;
          }
          case 40: {
            LimitValue = input.ReadInt32();
            break;
          }
        }
      }
    }

  }

}

#endregion Designer generated code
