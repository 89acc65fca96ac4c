/*
 * Encodes and decodes a protocol buffer message of eight fields: ReqStatus and GetRewardList
 * sub-messages, four integers, a string and a list of integers. WriteTo writes fields 1 through 8
 * in number order and skips default values: null, 0, an empty string or an empty list.
 * CalculateSize adds up the same parts in the same order so the two stay in step. MergeFrom maps
 * each tag back to its field; later scalars overwrite earlier ones, sub-messages are merged into,
 * and list entries are appended.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
namespace Gamelogic {
#region Messages
public sealed class ResOtherGiftRedeem : pb::IMessage {

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pb::MessageParser<ResOtherGiftRedeem> Parser { get { return _parser; } }

  public const int ReqStatusFieldNumber = 1;
  private ReqStatus reqStatus_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public ReqStatus ReqStatus {
    get { return reqStatus_; }
    set {
      // Null is accepted and drops field 1 from the output.
      reqStatus_ = value;
    }
  }

  public const int GiftTypeFieldNumber = 2;
  private int giftType_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int GiftType {
    get { return giftType_; }
    set {
      giftType_ = value;
    }
  }

  public const int ReqTypeFieldNumber = 3;
  private int reqType_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int ReqType {
    get { return reqType_; }
    set {
      reqType_ = value;
    }
  }

  public const int GetRewardsFieldNumber = 4;
  private GetRewardList getRewards_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public GetRewardList GetRewards {
    get { return getRewards_; }
    set {
      getRewards_ = value;
    }
  }

  public const int OtherParamFieldNumber = 5;
  private string otherParam_ = "";
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public string OtherParam {
    get { return otherParam_; }
    set {
      otherParam_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  public const int CurIconListFieldNumber = 6;
  /// <summary>
  /// The codec is built for tag 50, which is field 6 with length-delimited wire type, so the list
  /// is written packed: one tag, one byte-length prefix, then the varints.
  /// </summary>
  private static readonly pb::FieldCodec<int> _repeated_curIconList_codec
      = pb::FieldCodec.ForInt32(50);
  /// <summary>
  /// The field is readonly and exposed without a setter, so callers change the list's contents but
  /// never replace the list. It starts empty rather than null.
  /// </summary>
  private readonly pbc::RepeatedField<int> curIconList_ = new pbc::RepeatedField<int>();
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public pbc::RepeatedField<int> CurIconList {
    get { return curIconList_; }
  }

  public const int DiamondVipExpFieldNumber = 7;
  private int diamondVipExp_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int DiamondVipExp {
    get { return diamondVipExp_; }
    set {
      diamondVipExp_ = value;
    }
  }

  public const int DiamondVipLevelFieldNumber = 8;
  private int diamondVipLevel_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int DiamondVipLevel {
    get { return diamondVipLevel_; }
    set {
      diamondVipLevel_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void WriteTo(pb::CodedOutputStream output) {
    if (reqStatus_ != null) {
      output.WriteRawTag(10);
      output.WriteMessage(ReqStatus);
    }
    // Tags 16 and 24 are fields 2 and 3 as varints. A zero value is not written and reads back as
    // 0.
    if (GiftType != 0) {
      output.WriteRawTag(16);
      output.WriteInt32(GiftType);
    }
    if (ReqType != 0) {
      output.WriteRawTag(24);
      output.WriteInt32(ReqType);
    }
    if (getRewards_ != null) {
      // Tag 34 is (4 << 3) | 2, field 4 length-delimited.
      output.WriteRawTag(34);
      output.WriteMessage(GetRewards);
    }
    if (OtherParam.Length != 0) {
      output.WriteRawTag(42);
      output.WriteString(OtherParam);
    }
    // Writes nothing for an empty list. For [1, 2] it writes tag 50, length 2, then the bytes 1
    // and 2, four bytes in all.
    curIconList_.WriteTo(output, _repeated_curIconList_codec);
    // Field 7 follows the list so the output stays in field-number order. Tag 56 is (7 << 3) | 0.
    if (DiamondVipExp != 0) {
      output.WriteRawTag(56);
      output.WriteInt32(DiamondVipExp);
    }
    if (DiamondVipLevel != 0) {
      output.WriteRawTag(64);
      output.WriteInt32(DiamondVipLevel);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int CalculateSize() {
    int size = 0;
    if (reqStatus_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(ReqStatus);
    }
    if (GiftType != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(GiftType);
    }
    if (ReqType != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(ReqType);
    }
    if (getRewards_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(GetRewards);
    }
    if (OtherParam.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(OtherParam);
    }
    // Counts the packed form written by WriteTo, including the tag and length prefix: 4 for the
    // [1, 2] example and 0 when the list is empty.
    size += curIconList_.CalculateSize(_repeated_curIconList_codec);
    if (DiamondVipExp != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(DiamondVipExp);
    }
    if (DiamondVipLevel != 0) {
      // Tag 64 for field 8 still fits in one byte, hence the 1 + term.
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(DiamondVipLevel);
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          // Unknown tags are skipped and discarded, so they do not survive a later WriteTo.
          input.SkipLastField();
          break;
        case 10: {
          if (reqStatus_ == null) {
            reqStatus_ = new ReqStatus();
          }
          input.ReadMessage(reqStatus_);
          break;
        }
        case 16: {
          GiftType = input.ReadInt32();
          break;
        }
        case 24: {
          ReqType = input.ReadInt32();
          break;
        }
        case 34: {
          // The sub-message is created on first sight and merged afterwards, so two tag 34 records
          // combine into one GetRewardList.
          if (getRewards_ == null) {
            getRewards_ = new GetRewardList();
          }
          input.ReadMessage(getRewards_);
          break;
        }
        case 42: {
          OtherParam = input.ReadString();
          break;
        }
        // Both encodings of field 6 are accepted: 50 is the packed form and 48 a single unpacked
        // varint. AddEntriesFrom reads either form and appends to the existing entries without
        // clearing them.
        case 50:
        case 48: {
          curIconList_.AddEntriesFrom(input, _repeated_curIconList_codec);
          break;
        }
        case 56: {
          DiamondVipExp = input.ReadInt32();
          break;
        }
        case 64: {
          DiamondVipLevel = input.ReadInt32();
          break;
        }
      }
    }
  }
  private static readonly pb::MessageParser<ResOtherGiftRedeem> _parser = new pb::MessageParser<ResOtherGiftRedeem>(() => new ResOtherGiftRedeem());
}
#endregion
}
#endregion Designer generated code
