/*
 * Defines a request and reply pair for buying a time-limited gift as protobuf messages. The
 * request carries a user id string and two int ids. The reply carries a status, the same two ids,
 * a TimeGift commodity message, a GetRewards list message, VIP values and two charge status ints.
 * In both classes WriteTo writes only non-default fields in field-number order, CalculateSize
 * repeats those checks to give the exact byte count, and MergeFrom reads tags until the input ends
 * and skips any it does not match.
 */
#pragma warning disable 1591, 0612, 3021

#region Designer generated code

using pb = global::Google.Protobuf;

namespace Gamelogic {

  #region Messages

  /// <summary>
  /// 领取任务时间礼包请求
  /// </summary>
  public sealed partial class ReqBuyTimeLimitGift : pb::IMessage {
    /// <summary>
    /// The shared parser's factory starts each parse from a new instance with an empty UserId and
    /// zero ids.
    /// </summary>
    private static readonly pb::MessageParser<ReqBuyTimeLimitGift> _parser = new pb::MessageParser<ReqBuyTimeLimitGift>(() => new ReqBuyTimeLimitGift());

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ReqBuyTimeLimitGift> Parser { get { return _parser; } }

    public const int UserIdFieldNumber = 1;
    /// <summary>
    /// Starts as an empty string, and the setter refuses null, so the Length checks in WriteTo and
    /// CalculateSize always have a string to test.
    /// </summary>
    private string userId_ = "";

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string UserId {
      get { return userId_; }
      set {
        // Assigning null throws here; to clear the id, assign an empty string, which is then left
        // out of the output.
        userId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    public const int ActivityIDFieldNumber = 2;
    private int activityID_;

    /// <summary>
    ///   //活动ID
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int ActivityID {
      get { return activityID_; }
      set {
        activityID_ = value;
      }
    }

    public const int TimeGiftIdFieldNumber = 3;
    private int timeGiftId_;

    /// <summary>
    /// //指定购买时间礼包ID 购买
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int TimeGiftId {
      get { return timeGiftId_; }
      set {
        timeGiftId_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // An empty UserId is omitted; a non-empty one goes out as tag 10 (field 1,
      // length-delimited), then its UTF-8 byte count, then the bytes.
      if (UserId.Length != 0) {
        output.WriteRawTag(10);
        output.WriteString(UserId);
      }
      if (ActivityID != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(ActivityID);
      }
      if (TimeGiftId != 0) {
        output.WriteRawTag(24);
        output.WriteInt32(TimeGiftId);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (UserId.Length != 0) {
        // Tag byte plus length prefix plus UTF-8 bytes: a three-letter ASCII id gives 1 + 1 + 3 =
        // 5 bytes, and non-ASCII characters take more than one byte each.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(UserId);
      }
      if (ActivityID != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(ActivityID);
      }
      if (TimeGiftId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(TimeGiftId);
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
            // Goes through the setter, so a repeated field 1 overwrites UserId and the last copy
            // in the stream wins.
            UserId = input.ReadString();
            break;
          }
          case 16: {
            ActivityID = input.ReadInt32();
            break;
          }
          case 24: {
            TimeGiftId = input.ReadInt32();
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// 领取任务时间限时礼包响应
  /// </summary>
  public sealed partial class ResBuyTimeLimitGift : pb::IMessage {
    private static readonly pb::MessageParser<ResBuyTimeLimitGift> _parser = new pb::MessageParser<ResBuyTimeLimitGift>(() => new ResBuyTimeLimitGift());

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ResBuyTimeLimitGift> Parser { get { return _parser; } }

    /// <summary>
    /// The reply's status is a sub-message field; null means it is not present and nothing is
    /// written for it.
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

    public const int ActivityIDFieldNumber = 2;
    private int activityID_;

    /// <summary>
    /// 活动ID
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int ActivityID {
      get { return activityID_; }
      set {
        activityID_ = value;
      }
    }

    public const int TimeGiftIdFieldNumber = 3;
    private int timeGiftId_;

    /// <summary>
    /// 指定购买时间礼包ID 购买
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int TimeGiftId {
      get { return timeGiftId_; }
      set {
        timeGiftId_ = value;
      }
    }

    public const int TimeGiftFieldNumber = 4;
    /// <summary>
    /// Field 4 holds a CashCommoditys message, length-delimited with tag 34, and MergeFrom creates
    /// it the first time it appears.
    /// </summary>
    private global::Gamelogic.CashCommoditys timeGift_;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Gamelogic.CashCommoditys TimeGift {
      get { return timeGift_; }
      set {
        timeGift_ = value;
      }
    }

    public const int GetRewardsFieldNumber = 5;
    /// <summary>
    /// Field 5 with tag 42 (5 &lt;&lt; 3 | 2); like the other message fields, null means absent and
    /// is skipped on write.
    /// </summary>
    private global::Gamelogic.GetRewardList getRewards_;

    /// <summary>
    /// 获得的物品
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Gamelogic.GetRewardList GetRewards {
      get { return getRewards_; }
      set {
        getRewards_ = value;
      }
    }

    public const int VipExpFieldNumber = 6;
    private int vipExp_;

    /// <summary>
    /// 增加EXP
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int VipExp {
      get { return vipExp_; }
      set {
        vipExp_ = value;
      }
    }

    public const int VipLevelFieldNumber = 7;
    private int vipLevel_;

    /// <summary>
    /// 增加后的EXP
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int VipLevel {
      get { return vipLevel_; }
      set {
        vipLevel_ = value;
      }
    }

    /// <summary>
    /// This field is number 9, so its tag is 9 &lt;&lt; 3 = 72; a field 8 arriving on the wire
    /// matches no case and MergeFrom skips it.
    /// </summary>
    public const int FirstChargeStatusFieldNumber = 9;
    private int firstChargeStatus_;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int FirstChargeStatus {
      get { return firstChargeStatus_; }
      set {
        firstChargeStatus_ = value;
      }
    }

    public const int TotalChargeStatusFieldNumber = 10;
    private int totalChargeStatus_;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int TotalChargeStatus {
      get { return totalChargeStatus_; }
      set {
        totalChargeStatus_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Fields go out in ascending number order: sub-messages only when non-null, and ints only
      // when non-zero.
      if (reqStatus_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(ReqStatus);
      }
      if (ActivityID != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(ActivityID);
      }
      if (TimeGiftId != 0) {
        output.WriteRawTag(24);
        output.WriteInt32(TimeGiftId);
      }
      if (timeGift_ != null) {
        output.WriteRawTag(34);
        output.WriteMessage(TimeGift);
      }
      if (getRewards_ != null) {
        output.WriteRawTag(42);
        output.WriteMessage(GetRewards);
      }
      if (VipExp != 0) {
        output.WriteRawTag(48);
        output.WriteInt32(VipExp);
      }
      if (VipLevel != 0) {
        output.WriteRawTag(56);
        output.WriteInt32(VipLevel);
      }
      if (FirstChargeStatus != 0) {
        output.WriteRawTag(72);
        output.WriteInt32(FirstChargeStatus);
      }
      if (TotalChargeStatus != 0) {
        output.WriteRawTag(80);
        output.WriteInt32(TotalChargeStatus);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      // Must mirror WriteTo check for check, because a nested copy of this message is
      // length-prefixed with this value.
      int size = 0;
      if (reqStatus_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ReqStatus);
      }
      if (ActivityID != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(ActivityID);
      }
      if (TimeGiftId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(TimeGiftId);
      }
      if (timeGift_ != null) {
        // A nested message costs the tag byte, plus the varint of its length, plus its own
        // CalculateSize.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(TimeGift);
      }
      if (getRewards_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(GetRewards);
      }
      if (VipExp != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(VipExp);
      }
      if (VipLevel != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(VipLevel);
      }
      if (FirstChargeStatus != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(FirstChargeStatus);
      }
      if (TotalChargeStatus != 0) {
        // Example: VipExp 50 and TotalChargeStatus 1 with all else unset give (1 + 1) + (1 + 1) =
        // 4 bytes.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(TotalChargeStatus);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // The loop ends when ReadTag returns 0 at the end of the input.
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
          case 16: {
            ActivityID = input.ReadInt32();
            break;
          }
          case 24: {
            TimeGiftId = input.ReadInt32();
            break;
          }
          case 34: {
            // TimeGift and GetRewards are created only when first seen and are then merged into,
            // so a second copy in the stream adds to the first instead of replacing it.
            if (timeGift_ == null) {
              timeGift_ = new global::Gamelogic.CashCommoditys();
            }
            input.ReadMessage(timeGift_);
            break;
          }
          case 42: {
            if (getRewards_ == null) {
              getRewards_ = new global::Gamelogic.GetRewardList();
            }
            input.ReadMessage(getRewards_);
            break;
          }
          case 48: {
            VipExp = input.ReadInt32();
            break;
          }
          case 56: {
            VipLevel = input.ReadInt32();
            break;
          }
          case 72: {
            FirstChargeStatus = input.ReadInt32();
            break;
          }
          // For a scalar tag that appears more than once, the last value read wins.
          case 80: {
            TotalChargeStatus = input.ReadInt32();
            break;
          }
        }
      }
    }

  }

  #endregion

}

#pragma warning restore 1591, 0612, 3021
#endregion
