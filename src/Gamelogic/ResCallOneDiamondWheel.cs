/*
 * Response describing a diamond wheel: a ReqStatus sub-message, seven int32 values and a repeated
 * int list, in protobuf wire format. WriteTo emits fields in field-number order and omits any at
 * its default (null, 0 or an empty list). CalculateSize walks the same conditions, so its total
 * equals the written length. MergeFrom reads tags until the input ends: scalars are assigned (the
 * last occurrence wins), the status sub-message is merged, and RewardPer is appended to. Because
 * zero is never sent, a receiver cannot tell an explicit 0 from an absent field.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
namespace Gamelogic {

  #region Messages
  /// <summary>
  ///通知金砖退款
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
  public sealed class ResCallOneDiamondWheel : pb::IMessage {
    /// <summary>
    /// Created once and exposed only through a getter, so callers fill or clear it in place. The
    /// reference itself never changes.
    /// </summary>
    private readonly pbc::RepeatedField<int> rewardPer_ = new pbc::RepeatedField<int>();

    private static readonly pb::MessageParser<ResCallOneDiamondWheel> _parser = new pb::MessageParser<ResCallOneDiamondWheel>(() => new ResCallOneDiamondWheel());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ResCallOneDiamondWheel> Parser { get { return _parser; } }
    /// <summary>
    ///通知
    /// </summary>
    public const int ReqStatusFieldNumber = 1;
    /// <summary>
    /// Null means no status. The field is then left out of both WriteTo and CalculateSize.
    /// </summary>
    private global::Gamelogic.ReqStatus reqStatus_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Gamelogic.ReqStatus ReqStatus {
      get { return reqStatus_; }
      set {
        reqStatus_ = value;
      }
    }

    /// <summary>Field number for the "reward_amount" field.</summary>
    public const int RewardAmountFieldNumber = 2;
    private int rewardAmount_;
    /// <summary>
    ///退回金砖数
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int RewardAmount {
      get { return rewardAmount_; }
      set {
        rewardAmount_ = value;
      }
    }

    /// <summary>Field number for the "cur_diamond" field.</summary>
    public const int CurDiamondFieldNumber = 3;
    private int curDiamond_;
    /// <summary>
    ///当前总金砖数
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CurDiamond {
      get { return curDiamond_; }
      set {
        curDiamond_ = value;
      }
    }

    /// <summary>Field number for the "last_reward_pos" field.</summary>
    public const int LastRewardPosFieldNumber = 4;
    private int lastRewardPos_;
    /// <summary>
    ///最后一次的奖励
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int LastRewardPos {
      get { return lastRewardPos_; }
      set {
        lastRewardPos_ = value;
      }
    }

    /// <summary>Field number for the "status" field.</summary>
    public const int StatusFieldNumber = 5;
    private int status_;
    /// <summary>
    ///轮盘状态
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Status {
      get { return status_; }
      set {
        status_ = value;
      }
    }

    /// <summary>Field number for the "base_amount" field.</summary>
    public const int BaseAmountFieldNumber = 6;
    private int baseAmount_;
    /// <summary>
    ///转盘的基数
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int BaseAmount {
      get { return baseAmount_; }
      set {
        baseAmount_ = value;
      }
    }

    /// <summary>Field number for the "reward_per" field.</summary>
    public const int RewardPerFieldNumber = 7;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<int> RewardPer {
      get { return rewardPer_; }
    }

    /// <summary>Field number for the "left_got_times" field.</summary>
    public const int LeftGotTimesFieldNumber = 8;
    private int leftGotTimes_;
    /// <summary>
    ///今日剩余次数
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int LeftGotTimes {
      get { return leftGotTimes_; }
      set {
        leftGotTimes_ = value;
      }
    }

    /// <summary>Field number for the "next_limit_amount" field.</summary>
    public const int NextLimitAmountFieldNumber = 9;
    private int nextLimitAmount_;
    /// <summary>
    ///转动消耗
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int NextLimitAmount {
      get { return nextLimitAmount_; }
      set {
        nextLimitAmount_ = value;
      }
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (reqStatus_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(ReqStatus);
      }
      // Zero is the default and is skipped. A negative value would still be written, as a 10-byte
      // varint.
      if (RewardAmount != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(RewardAmount);
      }
      if (CurDiamond != 0) {
        output.WriteRawTag(24);
        output.WriteInt32(CurDiamond);
      }
      if (LastRewardPos != 0) {
        output.WriteRawTag(32);
        output.WriteInt32(LastRewardPos);
      }
      if (Status != 0) {
        output.WriteRawTag(40);
        output.WriteInt32(Status);
      }
      if (BaseAmount != 0) {
        output.WriteRawTag(48);
        output.WriteInt32(BaseAmount);
      }
      // An empty list writes nothing. Otherwise, because the codec tag 58 is length-delimited, it
      // emits one packed record: the tag, the byte length, then each value as a varint. It sits
      // between fields 6 and 8 to keep field-number order.
      rewardPer_.WriteTo(output, _repeated_rewardPer_codec);
      if (LeftGotTimes != 0) {
        output.WriteRawTag(64);
        output.WriteInt32(LeftGotTimes);
      }
      if (NextLimitAmount != 0) {
        output.WriteRawTag(72);
        output.WriteInt32(NextLimitAmount);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (reqStatus_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ReqStatus);
      }
      if (RewardAmount != 0) {
        // Example: RewardAmount 300 is the varint AC 02, two bytes, plus the one-byte tag gives 3.
        // A value of -1 gives 1 + 10 = 11.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(RewardAmount);
      }
      if (CurDiamond != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(CurDiamond);
      }
      if (LastRewardPos != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(LastRewardPos);
      }
      if (Status != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Status);
      }
      if (BaseAmount != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(BaseAmount);
      }
      // Example: RewardPer [5, 300] has 1 + 2 = 3 value bytes, plus one length byte and one tag
      // byte, so it adds 5.
      size += rewardPer_.CalculateSize(_repeated_rewardPer_codec);
      if (LeftGotTimes != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(LeftGotTimes);
      }
      if (NextLimitAmount != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(NextLimitAmount);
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
            // A repeated field-1 record merges into the same ReqStatus instead of replacing it.
            if (reqStatus_ == null) {
              reqStatus_ = new global::Gamelogic.ReqStatus();
            }
            input.ReadMessage(reqStatus_);
            break;
          }
          case 16: {
            RewardAmount = input.ReadInt32();
            break;
          }
          case 24: {
            CurDiamond = input.ReadInt32();
            break;
          }
          case 32: {
            LastRewardPos = input.ReadInt32();
            break;
          }
          case 40: {
            Status = input.ReadInt32();
            break;
          }
          case 48: {
            BaseAmount = input.ReadInt32();
            break;
          }
          // 58 is the packed form and 56 a single unpacked element (field 7, wire type 0).
          // AddEntriesFrom handles both and appends, so entries from several records accumulate.
          case 58:
          case 56: {
            rewardPer_.AddEntriesFrom(input, _repeated_rewardPer_codec);
            break;
          }
          case 64: {
            LeftGotTimes = input.ReadInt32();
            break;
          }
          case 72: {
            NextLimitAmount = input.ReadInt32();
            break;
          }
        }
      }
    }
    /// <summary>
    /// The tag given here decides how RewardPer is written. With 56 instead, each element would go
    /// out as its own tagged varint rather than one packed block.
    /// </summary>
    private static readonly pb::FieldCodec<int> _repeated_rewardPer_codec
        = pb::FieldCodec.ForInt32(58);
  }
}
#endregion
