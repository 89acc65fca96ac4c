/*
 * Defines four response messages that turn into and out of the protobuf binary wire format through
 * Google.Protobuf's CodedOutputStream and CodedInputStream. Each type keeps one field-number
 * constant and one backing field per value. WriteTo, CalculateSize and MergeFrom must agree on the
 * same tags: WriteTo emits a one-byte tag and then the value, CalculateSize predicts that byte
 * count, and MergeFrom switches on the same tags when reading. Zero numbers, empty strings, empty
 * lists and null sub-messages are left off the wire, so a reader sees them as defaults. Each
 * static Parser makes a fresh instance and fills it through MergeFrom.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
namespace Gamelogic {
  #region Messages

  /// <summary>
  /// Holds a status sub-message, a nested reward block, an experience sub-message and three int
  /// counters at field numbers 1 and 3 through 7. Each tag below is the field number shifted left
  /// three bits plus a wire type. For example, CurCost is field 5 with varint type 0, giving (5
  /// &lt;&lt; 3) | 0 = 40.
  /// </summary>
  public sealed class ResCallFastBattle : pb::IMessage {
    /// <summary>
    /// Shared by all callers; its factory lambda makes a new empty message for each parse, so
    /// parsed results never share state.
    /// </summary>
    private static readonly pb::MessageParser<ResCallFastBattle> _parser = new pb::MessageParser<ResCallFastBattle>(() => new ResCallFastBattle());

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ResCallFastBattle> Parser { get { return _parser; } }

    /// <summary>
    /// Field 1 is a length-delimited sub-message, so its tag is (1 &lt;&lt; 3) | 2 = 10; a null
    /// value means absent, and nothing is written for it.
    /// </summary>
    public const int ReqStatusFieldNumber = 1;
    private ReqStatus reqStatus_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ReqStatus ReqStatus {
      get { return reqStatus_; }
      set {
        reqStatus_ = value;
      }
    }

    public const int RewardsFieldNumber = 3;
    /// <summary>
    /// Stays null until it is assigned or until MergeFrom meets tag 26, so readers must check for
    /// null before reading Exp or GetRewards.
    /// </summary>
    private global::Gamelogic.ResCallFastBattle.Types.HangUpRewards rewards_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Gamelogic.ResCallFastBattle.Types.HangUpRewards Rewards {
      get { return rewards_; }
      set {
        rewards_ = value;
      }
    }

    public const int ExpDataFieldNumber = 4;
    private global::Gamelogic.UserExpData expData_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Gamelogic.UserExpData ExpData {
      get { return expData_; }
      set {
        expData_ = value;
      }
    }

    public const int CurCostFieldNumber = 5;
    /// <summary>
    /// A plain int32 varint; a negative value is still written, but it takes ten bytes because
    /// int32 is sign-extended to 64 bits on the wire.
    /// </summary>
    private int curCost_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CurCost {
      get { return curCost_; }
      set {
        curCost_ = value;
      }
    }

    public const int PurchaseRemainderFieldNumber = 6;
    private int purchaseRemainder_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int PurchaseRemainder {
      get { return purchaseRemainder_; }
      set {
        purchaseRemainder_ = value;
      }
    }

    public const int CurDiamondFieldNumber = 7;
    private int curDiamond_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CurDiamond {
      get { return curDiamond_; }
      set {
        curDiamond_ = value;
      }
    }



    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Fields are written in ascending field-number order. An unset sub-message costs no bytes,
      // but an empty non-null one still writes its tag and a zero length byte.
      if (reqStatus_ != null) {
        output.WriteRawTag(10);
        // WriteMessage writes the sub-message's CalculateSize result as a length prefix and then
        // calls its WriteTo, so those two methods of the sub-message must agree.
        output.WriteMessage(ReqStatus);
      }
      if (rewards_ != null) {
        output.WriteRawTag(26);
        output.WriteMessage(Rewards);
      }
      if (expData_ != null) {
        output.WriteRawTag(34);
        output.WriteMessage(ExpData);
      }
      // The zero test keeps proto3 default values off the wire, so a reader cannot tell an
      // explicit zero from a value that was never set.
      if (CurCost != 0) {
        output.WriteRawTag(40);
        output.WriteInt32(CurCost);
      }
      if (PurchaseRemainder != 0) {
        output.WriteRawTag(48);
        output.WriteInt32(PurchaseRemainder);
      }
      if (CurDiamond != 0) {
        output.WriteRawTag(56);
        output.WriteInt32(CurDiamond);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      // Must mirror WriteTo exactly, because the serialized length is taken from it. Each added 1
      // is the single tag byte, which holds because every field number here is below 16. For
      // example, CurCost = 300 needs a two-byte varint, so that field adds 1 + 2 = 3.
      int size = 0;
      if (reqStatus_ != null) {
        // ComputeMessageSize counts the nested message's length prefix as well as its body, which
        // it gets by calling the sub-message's own CalculateSize.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ReqStatus);
      }
      if (rewards_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Rewards);
      }
      if (expData_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ExpData);
      }
      if (CurCost != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(CurCost);
      }
      if (PurchaseRemainder != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(PurchaseRemainder);
      }
      if (CurDiamond != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(CurDiamond);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      // Reads tags until ReadTag returns 0 at the end of the input. Because this is a merge,
      // fields absent from the input keep their current values, and a scalar seen twice ends with
      // the last value read.
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            // Any tag not listed below is consumed and discarded so parsing can continue past it.
            // This includes a known field number with an unexpected wire type, because the wire
            // type is part of the tag.
            input.SkipLastField();
            break;
          case 10: {
            // An existing sub-message is reused, so repeated occurrences of tag 10 merge into one
            // object instead of replacing it.
            if (reqStatus_ == null) {
              reqStatus_ = new ReqStatus();
            }
            input.ReadMessage(reqStatus_);
            break;
          }
          case 26: {
            if (rewards_ == null) {
              rewards_ = new global::Gamelogic.ResCallFastBattle.Types.HangUpRewards();
            }
            input.ReadMessage(rewards_);
            break;
          }
          case 34: {
            if (expData_ == null) {
              expData_ = new global::Gamelogic.UserExpData();
            }
            input.ReadMessage(expData_);
            break;
          }
          case 40: {
            CurCost = input.ReadInt32();
            break;
          }
          case 48: {
            PurchaseRemainder = input.ReadInt32();
            break;
          }
          case 56: {
            CurDiamond = input.ReadInt32();
            break;
          }
        }
      }
    }

    #region Nested types
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static class Types {
      /// <summary>
      /// A nested message with a double at field 1 and a reward-list sub-message at field 2; the
      /// parent carries it at field 3 as a length-delimited block.
      /// </summary>
      public sealed class HangUpRewards : pb::IMessage {
        private static readonly pb::MessageParser<global::Gamelogic.ResCallFastBattle.Types.HangUpRewards> _parser = new pb::MessageParser<global::Gamelogic.ResCallFastBattle.Types.HangUpRewards>(() => new global::Gamelogic.ResCallFastBattle.Types.HangUpRewards());

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public static pb::MessageParser<global::Gamelogic.ResCallFastBattle.Types.HangUpRewards> Parser { get { return _parser; } }

        public const int ExpFieldNumber = 1;
        /// <summary>
        /// A 64-bit IEEE double uses wire type 1 (fixed 64-bit), so its tag is (1 &lt;&lt; 3) | 1 =
        /// 9.
        /// </summary>
        private double exp_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public double Exp {
          get { return exp_; }
          set {
            exp_ = value;
          }
        }

        public const int GetRewardsFieldNumber = 2;
        private global::Gamelogic.GetRewardList getRewards_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public global::Gamelogic.GetRewardList GetRewards {
          get { return getRewards_; }
          set {
            getRewards_ = value;
          }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void WriteTo(pb::CodedOutputStream output) {
          // Negative zero compares equal to 0D and is therefore dropped like 0.0. NaN compares
          // unequal to 0D and is written.
          if (Exp != 0D) {
            output.WriteRawTag(9);
            output.WriteDouble(Exp);
          }
          if (getRewards_ != null) {
            output.WriteRawTag(18);
            output.WriteMessage(GetRewards);
          }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int CalculateSize() {
          int size = 0;
          if (Exp != 0D) {
            // A double always takes eight bytes whatever its value, so no size helper is needed: 1
            // tag byte + 8 = 9.
            size += 1 + 8;
          }
          if (getRewards_ != null) {
            size += 1 + pb::CodedOutputStream.ComputeMessageSize(GetRewards);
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
              case 9: {
                Exp = input.ReadDouble();
                break;
              }
              case 18: {
                // Reuses an existing list message, so a repeated tag 18 merges into it rather than
                // replacing it.
                if (getRewards_ == null) {
                  getRewards_ = new global::Gamelogic.GetRewardList();
                }
                input.ReadMessage(getRewards_);
                break;
              }
            }
          }
        }

      }

    }
    #endregion
  }

  /// <summary>
  /// Holds a status sub-message, a packed list of int32 values, two int32 counters, a string and an
  /// int64. Its layout for fields 1 to 6 matches ResGetOneDiamondWheelPage.
  /// </summary>
  public sealed class ResGetDailyFirstDiamondWheelPage : pb::IMessage {
    private static readonly pb::MessageParser<ResGetDailyFirstDiamondWheelPage> _parser = new pb::MessageParser<ResGetDailyFirstDiamondWheelPage>(() => new ResGetDailyFirstDiamondWheelPage());

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ResGetDailyFirstDiamondWheelPage> Parser { get { return _parser; } }

    public const int ReqStatusFieldNumber = 1;
    private ReqStatus reqStatus_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ReqStatus ReqStatus {
      get { return reqStatus_; }
      set {
        reqStatus_ = value;
      }
    }

    public const int RewardPerFieldNumber = 2;
    /// <summary>
    /// The codec is built with tag 18 (field 2, length-delimited wire type), which makes
    /// RepeatedField write the packed form: one tag, one byte-length prefix, then the varints back
    /// to back.
    /// </summary>
    private static readonly pb::FieldCodec<int> _repeated_rewardPer_codec
        = pb::FieldCodec.ForInt32(18);
    /// <summary>
    /// Readonly and exposed only through a getter, so callers fill or clear this list in place. It
    /// is never null, which lets WriteTo and CalculateSize use it without a check.
    /// </summary>
    private readonly pbc::RepeatedField<int> rewardPer_ = new pbc::RepeatedField<int>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<int> RewardPer {
      get { return rewardPer_; }
    }

    public const int BaseAmountFieldNumber = 3;
    private int baseAmount_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int BaseAmount {
      get { return baseAmount_; }
      set {
        baseAmount_ = value;
      }
    }

    public const int StatusFieldNumber = 4;
    private int status_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Status {
      get { return status_; }
      set {
        status_ = value;
      }
    }

    public const int DateTimeFieldNumber = 5;
    /// <summary>
    /// Starts as an empty string, and the setter rejects null, so WriteTo and CalculateSize can
    /// read DateTime.Length without a null check.
    /// </summary>
    private string dateTime_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string DateTime {
      get { return dateTime_; }
      set {
        // CheckNotNull throws ArgumentNullException for null and otherwise returns the value
        // unchanged.
        dateTime_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    public const int LeftSecFieldNumber = 6;
    /// <summary>
    /// Encoded as an int64 varint under tag (6 &lt;&lt; 3) | 0 = 48.
    /// </summary>
    private long leftSec_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long LeftSec {
      get { return leftSec_; }
      set {
        leftSec_ = value;
      }
    }



    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (reqStatus_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(ReqStatus);
      }
      // Writes nothing when the list is empty; otherwise it writes tag 18, the total byte length,
      // and then each element. For example, entries 1, 2 and 300 take 1 + 1 + 2 = 4 bytes, so the
      // output is the tag, the length 4, and those varints.
      rewardPer_.WriteTo(output, _repeated_rewardPer_codec);
      if (BaseAmount != 0) {
        output.WriteRawTag(24);
        output.WriteInt32(BaseAmount);
      }
      if (Status != 0) {
        output.WriteRawTag(32);
        output.WriteInt32(Status);
      }
      if (DateTime.Length != 0) {
        output.WriteRawTag(42);
        output.WriteString(DateTime);
      }
      if (LeftSec != 0L) {
        output.WriteRawTag(48);
        output.WriteInt64(LeftSec);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (reqStatus_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ReqStatus);
      }
      // Counts the tag and length prefix of the packed block and adds zero for an empty list,
      // matching WriteTo. For the 1, 2, 300 example it adds 1 + 1 + 4 = 6.
      size += rewardPer_.CalculateSize(_repeated_rewardPer_codec);
      if (BaseAmount != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(BaseAmount);
      }
      if (Status != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Status);
      }
      if (DateTime.Length != 0) {
        // ComputeStringSize counts UTF-8 bytes plus the length prefix, not characters, so a
        // non-ASCII string is larger than its Length suggests.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(DateTime);
      }
      if (LeftSec != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(LeftSec);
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
            if (reqStatus_ == null) {
              reqStatus_ = new ReqStatus();
            }
            input.ReadMessage(reqStatus_);
            break;
          }
          // Accepts both encodings of field 2: tag 18 for a packed block and tag 16 for a single
          // unpacked varint. AddEntriesFrom appends in either case, so entries pile up across
          // occurrences and MergeFrom never clears the list.
          case 18:
          case 16: {
            rewardPer_.AddEntriesFrom(input, _repeated_rewardPer_codec);
            break;
          }
          case 24: {
            BaseAmount = input.ReadInt32();
            break;
          }
          case 32: {
            Status = input.ReadInt32();
            break;
          }
          case 42: {
            // ReadString decodes UTF-8 and gives an empty string for zero length, so the setter's
            // null check passes.
            DateTime = input.ReadString();
            break;
          }
          case 48: {
            LeftSec = input.ReadInt64();
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// Holds a status sub-message and four int32 values at fields 2 to 5. All four are varints, so
  /// their tags are the field number times 8: 16, 24, 32 and 40.
  /// </summary>
  public sealed class ResCallDailyFirstDiamondWheel : pb::IMessage {
    private static readonly pb::MessageParser<ResCallDailyFirstDiamondWheel> _parser = new pb::MessageParser<ResCallDailyFirstDiamondWheel>(() => new ResCallDailyFirstDiamondWheel());

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ResCallDailyFirstDiamondWheel> Parser { get { return _parser; } }

    public const int ReqStatusFieldNumber = 1;
    private ReqStatus reqStatus_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ReqStatus ReqStatus {
      get { return reqStatus_; }
      set {
        reqStatus_ = value;
      }
    }

    public const int RewardAmountFieldNumber = 2;
    private int rewardAmount_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int RewardAmount {
      get { return rewardAmount_; }
      set {
        rewardAmount_ = value;
      }
    }

    public const int CurDiamondFieldNumber = 3;
    private int curDiamond_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CurDiamond {
      get { return curDiamond_; }
      set {
        curDiamond_ = value;
      }
    }

    public const int LastRewardPosFieldNumber = 4;
    private int lastRewardPos_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int LastRewardPos {
      get { return lastRewardPos_; }
      set {
        lastRewardPos_ = value;
      }
    }

    public const int StatusFieldNumber = 5;
    private int status_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Status {
      get { return status_; }
      set {
        status_ = value;
      }
    }



    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (reqStatus_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(ReqStatus);
      }
      // Each zero value is dropped, so a reader sees an unset RewardAmount, CurDiamond,
      // LastRewardPos or Status as 0.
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
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      // Mirrors WriteTo field by field; each 1 is the tag byte, and a negative int32 counts as ten
      // bytes through ComputeInt32Size.
      if (reqStatus_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ReqStatus);
      }
      if (RewardAmount != 0) {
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
      return size;
    }

    /// <summary>
    /// Tags outside 10, 16, 24, 32 and 40 go to the default branch and are skipped, including a
    /// known field sent with a different wire type.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 10: {
            // Reuses an existing status message, so repeated tag-10 blocks are merged into the
            // same object.
            if (reqStatus_ == null) {
              reqStatus_ = new ReqStatus();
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
        }
      }
    }

  }

  /// <summary>
  /// Same layout as ResGetDailyFirstDiamondWheelPage for fields 1 to 6, plus two int32 varints at
  /// fields 7 and 8 with tags 56 and 64.
  /// </summary>
  public sealed class ResGetOneDiamondWheelPage : pb::IMessage {
    private static readonly pb::MessageParser<ResGetOneDiamondWheelPage> _parser = new pb::MessageParser<ResGetOneDiamondWheelPage>(() => new ResGetOneDiamondWheelPage());

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ResGetOneDiamondWheelPage> Parser { get { return _parser; } }

    public const int ReqStatusFieldNumber = 1;
    private ReqStatus reqStatus_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ReqStatus ReqStatus {
      get { return reqStatus_; }
      set {
        reqStatus_ = value;
      }
    }

    public const int RewardPerFieldNumber = 2;
    private static readonly pb::FieldCodec<int> _repeated_rewardPer_codec
        = pb::FieldCodec.ForInt32(18);
    /// <summary>
    /// Never null and not replaceable; fill or clear it in place, and note that MergeFrom appends
    /// to it.
    /// </summary>
    private readonly pbc::RepeatedField<int> rewardPer_ = new pbc::RepeatedField<int>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<int> RewardPer {
      get { return rewardPer_; }
    }

    public const int BaseAmountFieldNumber = 3;
    private int baseAmount_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int BaseAmount {
      get { return baseAmount_; }
      set {
        baseAmount_ = value;
      }
    }

    public const int StatusFieldNumber = 4;
    private int status_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Status {
      get { return status_; }
      set {
        status_ = value;
      }
    }

    public const int DateTimeFieldNumber = 5;
    /// <summary>
    /// Non-null from construction, since the setter below rejects null.
    /// </summary>
    private string dateTime_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string DateTime {
      get { return dateTime_; }
      set {
        dateTime_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    public const int LeftSecFieldNumber = 6;
    private long leftSec_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long LeftSec {
      get { return leftSec_; }
      set {
        leftSec_ = value;
      }
    }

    public const int LeftGotTimesFieldNumber = 7;
    private int leftGotTimes_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int LeftGotTimes {
      get { return leftGotTimes_; }
      set {
        leftGotTimes_ = value;
      }
    }

    public const int NextLimitAmountFieldNumber = 8;
    private int nextLimitAmount_;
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
      // Packed write as in the other page message; an empty list adds no bytes.
      rewardPer_.WriteTo(output, _repeated_rewardPer_codec);
      if (BaseAmount != 0) {
        output.WriteRawTag(24);
        output.WriteInt32(BaseAmount);
      }
      if (Status != 0) {
        output.WriteRawTag(32);
        output.WriteInt32(Status);
      }
      if (DateTime.Length != 0) {
        output.WriteRawTag(42);
        output.WriteString(DateTime);
      }
      if (LeftSec != 0L) {
        output.WriteRawTag(48);
        output.WriteInt64(LeftSec);
      }
      if (LeftGotTimes != 0) {
        output.WriteRawTag(56);
        output.WriteInt32(LeftGotTimes);
      }
      // Field 8 still fits in a one-byte tag, because (8 << 3) | 0 = 64 is below 128, so the 1
      // added in CalculateSize stays correct.
      if (NextLimitAmount != 0) {
        output.WriteRawTag(64);
        output.WriteInt32(NextLimitAmount);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (reqStatus_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ReqStatus);
      }
      // Adds the packed block's tag, length prefix and element bytes, or zero for an empty list.
      size += rewardPer_.CalculateSize(_repeated_rewardPer_codec);
      if (BaseAmount != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(BaseAmount);
      }
      if (Status != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Status);
      }
      if (DateTime.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(DateTime);
      }
      if (LeftSec != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(LeftSec);
      }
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
            if (reqStatus_ == null) {
              reqStatus_ = new ReqStatus();
            }
            input.ReadMessage(reqStatus_);
            break;
          }
          // Tag 16 is one unpacked varint and tag 18 is a packed block; both append to RewardPer.
          case 18:
          case 16: {
            rewardPer_.AddEntriesFrom(input, _repeated_rewardPer_codec);
            break;
          }
          case 24: {
            BaseAmount = input.ReadInt32();
            break;
          }
          case 32: {
            Status = input.ReadInt32();
            break;
          }
          case 42: {
            DateTime = input.ReadString();
            break;
          }
          case 48: {
            LeftSec = input.ReadInt64();
            break;
          }
          case 56: {
            LeftGotTimes = input.ReadInt32();
            break;
          }
          // A later tag 64 overwrites any earlier NextLimitAmount, so the last occurrence in the
          // input wins.
          case 64: {
            NextLimitAmount = input.ReadInt32();
            break;
          }
        }
      }
    }

  }

  #endregion
}

#endregion Designer generated code
