/*
 * Carries the server-to-client data for the grand month card as a proto3 message: a status
 * sub-message, a remaining time, two diamond counts, a type flag, a list of icon ids and an
 * equipment value. WriteTo emits the fields in ascending field-number order and skips every scalar
 * equal to zero and the status when it is null. CalculateSize has to predict exactly the bytes
 * WriteTo produces, so the two methods must test the same conditions. MergeFrom reads tags until
 * the input ends: it overwrites scalars, merges into the existing status and appends to the icon
 * list.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;

namespace Gamelogic {

  // 豪华月卡
  /// <summary>
  /// S2C 豪华月卡
  /// </summary>
  public sealed class ResActivityGrandMonthCard : pb::IMessage {
    /// <summary>
    /// Each tag written below is (field number &lt;&lt; 3) | wire type, so field 1 as a
    /// length-delimited message gives (1&lt;&lt;3)|2 = 10.
    /// </summary>
    public const int ReqStatusFieldNumber = 1;
    private ReqStatus reqStatus_;

    public const int LeftTimeFieldNumber = 2;
    private long leftTime_;

    public const int RewardDiamondFieldNumber = 3;
    private int rewardDiamond_;

    public const int CurDiamondFieldNumber = 4;
    private int curDiamond_;

    public const int TypeFieldNumber = 5;
    private int type_;

    public const int IconListFieldNumber = 7;
    /// <summary>
    /// Tag 58 is (7&lt;&lt;3)|2, so the icon list is written packed as one tag, one length, then
    /// the varints. For [1, 300] that is 1 tag byte + 1 length byte + 3 data bytes = 5 bytes, and
    /// an empty list writes nothing.
    /// </summary>
    private static readonly pb::FieldCodec<int> _repeated_iconList_codec
        = pb::FieldCodec.ForInt32(58);
    /// <summary>
    /// Readonly and exposed only through a getter, so it is never null and callers change its
    /// contents in place.
    /// </summary>
    private readonly pbc::RepeatedField<int> iconList_ = new pbc::RepeatedField<int>();

    public const int EquipCapFieldNumber = 8;
    private int equipCap_;

    public ResActivityGrandMonthCard() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ResActivityGrandMonthCard> Parser { get { return _parser; } }

    private static readonly pb::MessageParser<ResActivityGrandMonthCard> _parser = new pb::MessageParser<ResActivityGrandMonthCard>(() => new ResActivityGrandMonthCard());

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ReqStatus ReqStatus {
      get { return reqStatus_; }
      set {
        reqStatus_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long LeftTime {
      get { return leftTime_; }
      set {
        leftTime_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int RewardDiamond {
      get { return rewardDiamond_; }
      set {
        rewardDiamond_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CurDiamond {
      get { return curDiamond_; }
      set {
        curDiamond_ = value;
      }
    }

    /// <summary>
    ///0 未关注 1已经关注
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Type {
      get { return type_; }
      set {
        type_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<int> IconList {
      get { return iconList_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int EquipCap {
      get { return equipCap_; }
      set {
        equipCap_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // A null status is left out entirely, and a message parsed from that output keeps ReqStatus
      // null.
      if (reqStatus_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(ReqStatus);
      }
      // Zero scalars are not written, so after parsing an explicit zero cannot be told apart from
      // an absent field.
      if (LeftTime != 0L) {
        output.WriteRawTag(16);
        output.WriteInt64(LeftTime);
      }
      if (RewardDiamond != 0) {
        output.WriteRawTag(24);
        output.WriteInt32(RewardDiamond);
      }
      if (CurDiamond != 0) {
        output.WriteRawTag(32);
        output.WriteInt32(CurDiamond);
      }
      if (Type != 0) {
        output.WriteRawTag(40);
        output.WriteInt32(Type);
      }
      iconList_.WriteTo(output, _repeated_iconList_codec);
      if (EquipCap != 0) {
        output.WriteRawTag(64);
        output.WriteInt32(EquipCap);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (reqStatus_ != null) {
        // Every field number here is at most 15, so every tag fits in one byte, which is the 1
        // added each time. LeftTime = 300 adds 1 + 2 = 3 bytes, and a negative int32 costs 10
        // bytes because it is sign-extended to 64 bits.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ReqStatus);
      }
      if (LeftTime != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(LeftTime);
      }
      if (RewardDiamond != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(RewardDiamond);
      }
      if (CurDiamond != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(CurDiamond);
      }
      if (Type != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Type);
      }
      size += iconList_.CalculateSize(_repeated_iconList_codec);
      if (EquipCap != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(EquipCap);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of input, which ends the loop. Tags not listed below fall to
      // default and are skipped instead of failing the parse.
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 10: {
            // A second occurrence of field 1 merges into the same status object instead of
            // replacing it.
            if (reqStatus_ == null) {
              reqStatus_ = new ReqStatus();
            }
            input.ReadMessage(reqStatus_);
            break;
          }
          case 16: {
            LeftTime = input.ReadInt64();
            break;
          }
          case 24: {
            RewardDiamond = input.ReadInt32();
            break;
          }
          case 32: {
            CurDiamond = input.ReadInt32();
            break;
          }
          case 40: {
            Type = input.ReadInt32();
            break;
          }
          // Both encodings are accepted: 58 for a packed run and 56, (7<<3)|0, for a single
          // unpacked varint. AddEntriesFrom appends in either case and never clears the list
          // first.
          case 58:
          case 56: {
            iconList_.AddEntriesFrom(input, _repeated_iconList_codec);
            break;
          }
          case 64: {
            EquipCap = input.ReadInt32();
            break;
          }
        }
      }
    }
  }
}
