/*
 * Defines the protobuf wire messages for game activity calls. Request classes carry a user id
 * string, an activity id and sometimes a task or commodity id. Response classes carry a ReqStatus
 * submessage plus reward, commodity, cost or timing data. In each class, CalculateSize and WriteTo
 * skip the same default-valued fields, so the computed length matches the bytes written. MergeFrom
 * reads tag by tag until the input ends, and the static Parser builds a fresh instance for each
 * parse and fills it through MergeFrom. Instances share no state apart from that static parser.
 */
using pb = global::Google.Protobuf;

#region Designer generated code
namespace Gamelogic {
  /// <summary>
  /// RS2ROOT_消息内容
  /// </summary>
  public sealed class ResGetActivityDropData : pb::IMessage {
    /// <summary>
    /// The factory lambda hands the parser a new empty message for every parse, so parsed results
    /// never share field values with each other.
    /// </summary>
    private static readonly pb::MessageParser<ResGetActivityDropData> _parser = new pb::MessageParser<ResGetActivityDropData>(() => new ResGetActivityDropData());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ResGetActivityDropData> Parser { get { return _parser; } }

    /// <summary>Field number for the "ReqStatus" field.</summary>
    public const int ReqStatusFieldNumber = 1;
    /// <summary>
    /// A null reference here means the status field is absent. The setter accepts null, and WriteTo
    /// and CalculateSize both test this field directly, so a null status is silently left out of
    /// the output.
    /// </summary>
    private global::Gamelogic.ReqStatus reqStatus_;
    /// <summary>
    /// 客户端不需要处理
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Gamelogic.ReqStatus ReqStatus {
      get { return reqStatus_; }
      set {
        reqStatus_ = value;
      }
    }

    /// <summary>Field number for the "Reward" field.</summary>
    public const int RewardFieldNumber = 2;
    private global::Gamelogic.CommonRewardData reward_;
    /// <summary>
    /// 主消息体
    /// 当前奖励
    /// 演示活动奖励状态点
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Gamelogic.CommonRewardData Reward {
      get { return reward_; }
      set {
        reward_ = value;
      }
    }

    /// <summary>Field number for the "IconId" field.</summary>
    public const int IconIdFieldNumber = 3;
    private int iconId_;
    /// <summary>
    /// 演示图
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int IconId {
      get { return iconId_; }
      set {
        iconId_ = value;
      }
    }

    /// <summary>Field number for the "LeftTime" field.</summary>
    public const int LeftTimeFieldNumber = 4;
    private long leftTime_;
    /// <summary>
    /// 活动离结束时间剩余
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long LeftTime {
      get { return leftTime_; }
      set {
        leftTime_ = value;
      }
    }

    /// <summary>Field number for the "Descirbe" field.</summary>
    public const int DescirbeFieldNumber = 5;
    /// <summary>
    /// Starts as an empty string rather than null, so the Length checks in WriteTo and
    /// CalculateSize can never dereference null. The setter keeps that rule by rejecting null with
    /// an ArgumentNullException from CheckNotNull.
    /// </summary>
    private string descirbe_ = "";
    /// <summary>
    /// 演示文字
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string Descirbe {
      get { return descirbe_; }
      set {
        descirbe_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Tag 10 is field 1 shifted left three bits and combined with wire type 2
      // (length-delimited): (1 << 3) | 2 = 10. The nested message is written as a length prefix
      // followed by its bytes.
      if (reqStatus_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(ReqStatus);
      }
      if (reward_ != null) {
        output.WriteRawTag(18);
        output.WriteMessage(Reward);
      }
      // Zero is the proto3 default, so it is not sent. A reader then sees 0 either way, which
      // means a zero IconId and a missing IconId cannot be told apart on the receiving side.
      if (IconId != 0) {
        output.WriteRawTag(24);
        output.WriteInt32(IconId);
      }
      // Tag 32 is (4 << 3) | 0, a varint. The long is written as an int64 varint, so small
      // positive values take few bytes, while any negative value takes the full ten bytes.
      if (LeftTime != 0L) {
        output.WriteRawTag(32);
        output.WriteInt64(LeftTime);
      }
      // Tag 42 is (5 << 3) | 2. The string goes out as a UTF-8 length prefix plus bytes, and an
      // empty string is skipped like any other default value.
      if (Descirbe.Length != 0) {
        output.WriteRawTag(42);
        output.WriteString(Descirbe);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      // Must add exactly what WriteTo would emit, field by field and under the same conditions. If
      // a condition here and in WriteTo ever diverge, the length prefix an enclosing message
      // writes will not match the bytes that follow.
      int size = 0;
      if (reqStatus_ != null) {
        // The 1 counts the single tag byte, which is enough for every field here because each
        // field number is at most 15. ComputeMessageSize already includes the nested message's own
        // length prefix.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ReqStatus);
      }
      if (reward_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Reward);
      }
      if (IconId != 0) {
        // Worked example: IconId 300 encodes as the two varint bytes 0xAC 0x02, so this adds 1 + 2
        // = 3. A negative IconId is sign-extended and adds 1 + 10 = 11.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(IconId);
      }
      if (LeftTime != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(LeftTime);
      }
      if (Descirbe.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Descirbe);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of the input or at the current length limit when this message
      // is nested, which ends the loop. Fields may arrive in any order, and each one is handled as
      // it comes.
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            // Any tag not listed here, including a known field number sent with an unexpected wire
            // type, is skipped and discarded. A message read and then written again therefore
            // loses those unrecognised fields.
            input.SkipLastField();
            break;
          case 10: {
            // The nested message is created only on first sight. If the same field appears again
            // in the input, its contents are merged into the existing instance rather than
            // replacing it.
            if (reqStatus_ == null) {
              reqStatus_ = new global::Gamelogic.ReqStatus();
            }
            input.ReadMessage(reqStatus_);
            break;
          }
          case 18: {
            if (reward_ == null) {
              reward_ = new global::Gamelogic.CommonRewardData();
            }
            input.ReadMessage(reward_);
            break;
          }
          case 24: {
            // Scalar fields are simply overwritten, so when a field number repeats in the input,
            // the last value read wins.
            IconId = input.ReadInt32();
            break;
          }
          case 32: {
            LeftTime = input.ReadInt64();
            break;
          }
          case 42: {
            // Assignment goes through the property setter. ReadString returns a non-null string,
            // so the CheckNotNull in the setter passes.
            Descirbe = input.ReadString();
            break;
          }
        }
      }
    }
  }

  /// <summary>
  /// RS3ROOT_消息内容
  /// </summary>
  public sealed class ResGetActivityHeroLimitData : pb::IMessage {
    /// <summary>
    /// Same layout as the drop-data response, but ActivityID takes field 2 and Descirbe moves to
    /// field 6, so their tag bytes differ from the earlier class.
    /// </summary>
    private static readonly pb::MessageParser<ResGetActivityHeroLimitData> _parser = new pb::MessageParser<ResGetActivityHeroLimitData>(() => new ResGetActivityHeroLimitData());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ResGetActivityHeroLimitData> Parser { get { return _parser; } }

    /// <summary>Field number for the "ReqStatus" field.</summary>
    public const int ReqStatusFieldNumber = 1;
    private global::Gamelogic.ReqStatus reqStatus_;
    /// <summary>
    /// 客户端不需要处理
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Gamelogic.ReqStatus ReqStatus {
      get { return reqStatus_; }
      set {
        reqStatus_ = value;
      }
    }

    /// <summary>Field number for the "ActivityID" field.</summary>
    public const int ActivityIDFieldNumber = 2;
    /// <summary>
    /// Field numbers are set per message, not shared. ActivityID is field 2 here, giving tag 16 ((2
    /// &lt;&lt; 3) | 0), while the task-reward request uses field 4 and tag 32 for the same name.
    /// </summary>
    private int activityID_;
    /// <summary>
    /// 主消息体
    /// 运营活动ID
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int ActivityID {
      get { return activityID_; }
      set {
        activityID_ = value;
      }
    }

    /// <summary>Field number for the "IconId" field.</summary>
    public const int IconIdFieldNumber = 3;
    private int iconId_;
    /// <summary>
    /// 演示图
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int IconId {
      get { return iconId_; }
      set {
        iconId_ = value;
      }
    }

    /// <summary>Field number for the "LeftTime" field.</summary>
    public const int LeftTimeFieldNumber = 4;
    private long leftTime_;
    /// <summary>
    /// 活动离结束时间剩余
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long LeftTime {
      get { return leftTime_; }
      set {
        leftTime_ = value;
      }
    }

    /// <summary>Field number for the "TurnLeftTime" field.</summary>
    public const int TurnLeftTimeFieldNumber = 5;
    /// <summary>
    /// A second countdown value, sent as an int64 varint under field 5. Zero is not written, so a
    /// reader cannot tell zero from absent.
    /// </summary>
    private long turnLeftTime_;
    /// <summary>
    /// 轮回剩余时间
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long TurnLeftTime {
      get { return turnLeftTime_; }
      set {
        turnLeftTime_ = value;
      }
    }

    /// <summary>Field number for the "Descirbe" field.</summary>
    public const int DescirbeFieldNumber = 6;
    private string descirbe_ = "";
    /// <summary>
    /// 演示文字
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string Descirbe {
      get { return descirbe_; }
      set {
        descirbe_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // WriteTo emits fields in ascending field-number order. Readers do not depend on that order,
      // because MergeFrom dispatches on each tag independently.
      if (reqStatus_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(ReqStatus);
      }
      if (ActivityID != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(ActivityID);
      }
      if (IconId != 0) {
        output.WriteRawTag(24);
        output.WriteInt32(IconId);
      }
      if (LeftTime != 0L) {
        output.WriteRawTag(32);
        output.WriteInt64(LeftTime);
      }
      // Tag 40 is (5 << 3) | 0. TurnLeftTime is encoded exactly like LeftTime, only under a
      // different field number.
      if (TurnLeftTime != 0L) {
        output.WriteRawTag(40);
        output.WriteInt64(TurnLeftTime);
      }
      // Tag 50 is (6 << 3) | 2. Field 6 still fits a one-byte tag, which keeps the 1 + term in
      // CalculateSize correct.
      if (Descirbe.Length != 0) {
        output.WriteRawTag(50);
        output.WriteString(Descirbe);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (reqStatus_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ReqStatus);
      }
      // Example: an ActivityID of 1000 encodes as the varint bytes 0xE8 0x07, so this line adds 1
      // + 2 = 3 bytes.
      if (ActivityID != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(ActivityID);
      }
      if (IconId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(IconId);
      }
      if (LeftTime != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(LeftTime);
      }
      if (TurnLeftTime != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(TurnLeftTime);
      }
      if (Descirbe.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Descirbe);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // Each case below must use the same tag value that WriteTo writes for its field. Otherwise a
      // field this class sends would be skipped as unknown when read back.
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 10: {
            if (reqStatus_ == null) {
              reqStatus_ = new global::Gamelogic.ReqStatus();
            }
            input.ReadMessage(reqStatus_);
            break;
          }
          case 16: {
            ActivityID = input.ReadInt32();
            break;
          }
          case 24: {
            IconId = input.ReadInt32();
            break;
          }
          case 32: {
            LeftTime = input.ReadInt64();
            break;
          }
          case 40: {
            TurnLeftTime = input.ReadInt64();
            break;
          }
          case 50: {
            Descirbe = input.ReadString();
            break;
          }
        }
      }
    }
  }

  /// <summary>
  /// RS3ROOT_消息内容
  /// </summary>
  public sealed class ReqGetActivityTaskReward : pb::IMessage {
    /// <summary>
    /// This is a request class, so it has no ReqStatus field. Its field 1 is the user id string.
    /// </summary>
    private static readonly pb::MessageParser<ReqGetActivityTaskReward> _parser = new pb::MessageParser<ReqGetActivityTaskReward>(() => new ReqGetActivityTaskReward());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ReqGetActivityTaskReward> Parser { get { return _parser; } }

    /// <summary>Field number for the "UserId" field.</summary>
    public const int UserIdFieldNumber = 1;
    /// <summary>
    /// Defaults to an empty string. An empty UserId is omitted on the wire, and a reader then gets
    /// the same empty default back.
    /// </summary>
    private string userId_ = "";
    /// <summary>
    /// 主消息体
    /// 用户玩家的ID
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string UserId {
      get { return userId_; }
      set {
        userId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "TaskId" field.</summary>
    public const int TaskIdFieldNumber = 2;
    private int taskId_;
    /// <summary>
    /// 任务组ID
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int TaskId {
      get { return taskId_; }
      set {
        taskId_ = value;
      }
    }

    /// <summary>Field number for the "TaskDetailId" field.</summary>
    public const int TaskDetailIdFieldNumber = 3;
    private int taskDetailId_;
    /// <summary>
    /// 任务ID
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int TaskDetailId {
      get { return taskDetailId_; }
      set {
        taskDetailId_ = value;
      }
    }

    /// <summary>Field number for the "ActivityID" field.</summary>
    public const int ActivityIDFieldNumber = 4;
    private int activityID_;
    /// <summary>
    /// 运营活动ID
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int ActivityID {
      get { return activityID_; }
      set {
        activityID_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // The tag byte 10 is the same as the ReqStatus tag in the response classes, because both are
      // field 1 with wire type 2. Only the reading code decides whether the bytes are treated as a
      // string or as a nested message.
      if (UserId.Length != 0) {
        output.WriteRawTag(10);
        output.WriteString(UserId);
      }
      if (TaskId != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(TaskId);
      }
      if (TaskDetailId != 0) {
        output.WriteRawTag(24);
        output.WriteInt32(TaskDetailId);
      }
      if (ActivityID != 0) {
        output.WriteRawTag(32);
        output.WriteInt32(ActivityID);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      // A string's size is one tag byte plus a length-prefixed UTF-8 body. For example, a
      // 5-character ASCII id adds 1 + 1 + 5 = 7 bytes.
      if (UserId.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(UserId);
      }
      if (TaskId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(TaskId);
      }
      if (TaskDetailId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(TaskDetailId);
      }
      if (ActivityID != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(ActivityID);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // Reading the same field twice leaves the later UserId or id value in place, because these
      // fields are all scalars or strings and are simply reassigned.
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 10: {
            UserId = input.ReadString();
            break;
          }
          case 16: {
            TaskId = input.ReadInt32();
            break;
          }
          case 24: {
            TaskDetailId = input.ReadInt32();
            break;
          }
          case 32: {
            ActivityID = input.ReadInt32();
            break;
          }
        }
      }
    }
  }

  /// <summary>
  /// RS3ROOT_消息内容
  /// </summary>
  public sealed class ResGetActivityTaskReward : pb::IMessage {
    private static readonly pb::MessageParser<ResGetActivityTaskReward> _parser = new pb::MessageParser<ResGetActivityTaskReward>(() => new ResGetActivityTaskReward());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ResGetActivityTaskReward> Parser { get { return _parser; } }

    /// <summary>Field number for the "ReqStatus" field.</summary>
    public const int ReqStatusFieldNumber = 1;
    private global::Gamelogic.ReqStatus reqStatus_;
    /// <summary>
    /// 客户端不需要处理
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Gamelogic.ReqStatus ReqStatus {
      get { return reqStatus_; }
      set {
        reqStatus_ = value;
      }
    }

    /// <summary>Field number for the "TaskId" field.</summary>
    public const int TaskIdFieldNumber = 2;
    private int taskId_;
    /// <summary>
    /// 主消息体
    /// 任务组ID
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int TaskId {
      get { return taskId_; }
      set {
        taskId_ = value;
      }
    }

    /// <summary>Field number for the "TaskDetailId" field.</summary>
    public const int TaskDetailIdFieldNumber = 3;
    private int taskDetailId_;
    /// <summary>
    /// 任务ID
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int TaskDetailId {
      get { return taskDetailId_; }
      set {
        taskDetailId_ = value;
      }
    }

    /// <summary>Field number for the "GetRewards" field.</summary>
    public const int GetRewardsFieldNumber = 4;
    /// <summary>
    /// A reward payload that may be null. Null omits field 4 entirely, and MergeFrom creates an
    /// instance only when tag 34 actually appears in the input.
    /// </summary>
    private global::Gamelogic.GetRewardList getRewards_;
    /// <summary>
    /// 获得奖励包协议
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Gamelogic.GetRewardList GetRewards {
      get { return getRewards_; }
      set {
        getRewards_ = value;
      }
    }

    /// <summary>Field number for the "ActivityID" field.</summary>
    public const int ActivityIDFieldNumber = 5;
    private int activityID_;
    /// <summary>
    /// 运营活动ID
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int ActivityID {
      get { return activityID_; }
      set {
        activityID_ = value;
      }
    }

    /// <summary>Field number for the "CompleteRate" field.</summary>
    public const int CompleteRateFieldNumber = 6;
    /// <summary>
    /// Carried on the wire as a free-form string rather than a number. An empty value is not
    /// transmitted.
    /// </summary>
    private string completeRate_ = "";
    /// <summary>
    /// 
    /// 进度				当前任务组的进度
    /// 状态				当前任务组/任务的状态
    ///						0：已领取
    ///						1：可领取
    ///						2：进行中
    ///						3：异常（出现这个服务器没有弄好或者策划配错了）
    /// 运营活动任务状态
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string CompleteRate {
      get { return completeRate_; }
      set {
        completeRate_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "Status" field.</summary>
    public const int StatusFieldNumber = 7;
    /// <summary>
    /// A plain int32 with no range check in this class. Any value, including negatives, is stored
    /// and written, and zero is omitted like every other default.
    /// </summary>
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
      if (TaskId != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(TaskId);
      }
      if (TaskDetailId != 0) {
        output.WriteRawTag(24);
        output.WriteInt32(TaskDetailId);
      }
      // Tag 34 is (4 << 3) | 2. The reward list is written as a length-delimited nested message.
      if (getRewards_ != null) {
        output.WriteRawTag(34);
        output.WriteMessage(GetRewards);
      }
      if (ActivityID != 0) {
        output.WriteRawTag(40);
        output.WriteInt32(ActivityID);
      }
      if (CompleteRate.Length != 0) {
        output.WriteRawTag(50);
        output.WriteString(CompleteRate);
      }
      // Tag 56 is (7 << 3) | 0. As the highest field number in this class, it is the last one
      // WriteTo emits.
      if (Status != 0) {
        output.WriteRawTag(56);
        output.WriteInt32(Status);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (reqStatus_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ReqStatus);
      }
      if (TaskId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(TaskId);
      }
      if (TaskDetailId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(TaskDetailId);
      }
      if (getRewards_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(GetRewards);
      }
      if (ActivityID != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(ActivityID);
      }
      if (CompleteRate.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(CompleteRate);
      }
      // Because zero is skipped here and in WriteTo, a Status of 0 costs no bytes, and the
      // receiver reads the default 0.
      if (Status != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Status);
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
              reqStatus_ = new global::Gamelogic.ReqStatus();
            }
            input.ReadMessage(reqStatus_);
            break;
          }
          case 16: {
            TaskId = input.ReadInt32();
            break;
          }
          case 24: {
            TaskDetailId = input.ReadInt32();
            break;
          }
          // Repeated occurrences of field 4 merge into the same GetRewardList instance, following
          // that type's own merge rules.
          case 34: {
            if (getRewards_ == null) {
              getRewards_ = new global::Gamelogic.GetRewardList();
            }
            input.ReadMessage(getRewards_);
            break;
          }
          case 40: {
            ActivityID = input.ReadInt32();
            break;
          }
          case 50: {
            CompleteRate = input.ReadString();
            break;
          }
          // Reads the int32 varint for field 7. A negative value sent as ten bytes is read back
          // correctly as a 32-bit negative.
          case 56: {
            Status = input.ReadInt32();
            break;
          }
        }
      }
    }
  }

  /// <summary>
  /// RS3ROOT_消息内容
  /// </summary>
  public sealed class ReqPurchaseActivityStore : pb::IMessage {
    /// <summary>
    /// Parser for the store purchase request, which identifies the user, the activity and the
    /// commodity to buy.
    /// </summary>
    private static readonly pb::MessageParser<ReqPurchaseActivityStore> _parser = new pb::MessageParser<ReqPurchaseActivityStore>(() => new ReqPurchaseActivityStore());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ReqPurchaseActivityStore> Parser { get { return _parser; } }

    /// <summary>Field number for the "UserId" field.</summary>
    public const int UserIdFieldNumber = 1;
    private string userId_ = "";
    /// <summary>
    /// 主消息体
    /// 用户玩家的ID
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string UserId {
      get { return userId_; }
      set {
        userId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "ActivityID" field.</summary>
    public const int ActivityIDFieldNumber = 2;
    private int activityID_;
    /// <summary>
    /// 运营活动ID
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int ActivityID {
      get { return activityID_; }
      set {
        activityID_ = value;
      }
    }

    /// <summary>Field number for the "Commodityid" field.</summary>
    public const int CommodityidFieldNumber = 3;
    /// <summary>
    /// The id of the commodity to buy. It goes out as field 3 with tag 24 ((3 &lt;&lt; 3) | 0) and
    /// is skipped when zero.
    /// </summary>
    private int commodityid_;
    /// <summary>
    /// 商品ID
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Commodityid {
      get { return commodityid_; }
      set {
        commodityid_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (UserId.Length != 0) {
        output.WriteRawTag(10);
        output.WriteString(UserId);
      }
      if (ActivityID != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(ActivityID);
      }
      // When all three fields are at their defaults, WriteTo writes nothing, and CalculateSize
      // returns 0 to match.
      if (Commodityid != 0) {
        output.WriteRawTag(24);
        output.WriteInt32(Commodityid);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (UserId.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(UserId);
      }
      if (ActivityID != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(ActivityID);
      }
      if (Commodityid != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Commodityid);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // Tags 10, 16 and 24 cover the three fields of this request, and anything else is skipped.
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 10: {
            UserId = input.ReadString();
            break;
          }
          case 16: {
            ActivityID = input.ReadInt32();
            break;
          }
          case 24: {
            Commodityid = input.ReadInt32();
            break;
          }
        }
      }
    }
  }

  /// <summary>
  /// RS3ROOT_消息内容
  /// </summary>
  public sealed class ResPurchaseActivityStore : pb::IMessage {
    private static readonly pb::MessageParser<ResPurchaseActivityStore> _parser = new pb::MessageParser<ResPurchaseActivityStore>(() => new ResPurchaseActivityStore());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ResPurchaseActivityStore> Parser { get { return _parser; } }

    /// <summary>Field number for the "ReqStatus" field.</summary>
    public const int ReqStatusFieldNumber = 1;
    private global::Gamelogic.ReqStatus reqStatus_;
    /// <summary>
    /// 客户端不需要处理
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Gamelogic.ReqStatus ReqStatus {
      get { return reqStatus_; }
      set {
        reqStatus_ = value;
      }
    }

    /// <summary>Field number for the "ActivityID" field.</summary>
    public const int ActivityIDFieldNumber = 2;
    private int activityID_;
    /// <summary>
    /// 主消息体
    /// 运营活动ID
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int ActivityID {
      get { return activityID_; }
      set {
        activityID_ = value;
      }
    }

    /// <summary>Field number for the "Commodity" field.</summary>
    public const int CommodityFieldNumber = 3;
    /// <summary>
    /// A nested commodity record. It is null until it is set or read, and a null value is not
    /// written.
    /// </summary>
    private global::Gamelogic.ActivityCommodity commodity_;
    /// <summary>
    /// 商品数据
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Gamelogic.ActivityCommodity Commodity {
      get { return commodity_; }
      set {
        commodity_ = value;
      }
    }

    /// <summary>Field number for the "GetRewards" field.</summary>
    public const int GetRewardsFieldNumber = 4;
    private global::Gamelogic.GetRewardList getRewards_;
    /// <summary>
    /// 获得奖励包协议
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Gamelogic.GetRewardList GetRewards {
      get { return getRewards_; }
      set {
        getRewards_ = value;
      }
    }

    /// <summary>Field number for the "CostGood" field.</summary>
    public const int CostGoodFieldNumber = 5;
    /// <summary>
    /// A nested record of the currency cost. The same tag byte 42 is used here as for the Descirbe
    /// string in the drop-data response, since both are wire type 2 under field 5.
    /// </summary>
    private global::Gamelogic.GoodData costGood_;
    /// <summary>
    /// 消耗的货币
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Gamelogic.GoodData CostGood {
      get { return costGood_; }
      set {
        costGood_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (reqStatus_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(ReqStatus);
      }
      if (ActivityID != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(ActivityID);
      }
      // Tag 26 is (3 << 3) | 2. Commodity is the only field in this class that uses field 3.
      if (commodity_ != null) {
        output.WriteRawTag(26);
        output.WriteMessage(Commodity);
      }
      if (getRewards_ != null) {
        output.WriteRawTag(34);
        output.WriteMessage(GetRewards);
      }
      if (costGood_ != null) {
        output.WriteRawTag(42);
        output.WriteMessage(CostGood);
      }
    }

    /// <summary>
    /// Four of the five fields are nested messages, so most of the size comes from their
    /// ComputeMessageSize results, and each of those includes a length prefix.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (reqStatus_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ReqStatus);
      }
      if (ActivityID != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(ActivityID);
      }
      if (commodity_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Commodity);
      }
      if (getRewards_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(GetRewards);
      }
      if (costGood_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(CostGood);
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
              reqStatus_ = new global::Gamelogic.ReqStatus();
            }
            input.ReadMessage(reqStatus_);
            break;
          }
          case 16: {
            ActivityID = input.ReadInt32();
            break;
          }
          // Lazily allocates the commodity on first sight, so repeated field 3 entries are merged
          // into one object.
          case 26: {
            if (commodity_ == null) {
              commodity_ = new global::Gamelogic.ActivityCommodity();
            }
            input.ReadMessage(commodity_);
            break;
          }
          case 34: {
            if (getRewards_ == null) {
              getRewards_ = new global::Gamelogic.GetRewardList();
            }
            input.ReadMessage(getRewards_);
            break;
          }
          // The cost record is allocated the same way, and a response without tag 42 leaves
          // CostGood null.
          case 42: {
            if (costGood_ == null) {
              costGood_ = new global::Gamelogic.GoodData();
            }
            input.ReadMessage(costGood_);
            break;
          }
        }
      }
    }
  }

  /// <summary>
  /// RS3ROOT_消息内容
  /// </summary>
  public sealed class ReqGetActivityRankPage : pb::IMessage {
    /// <summary>
    /// Parser for the rank page request, which carries only a user id and an activity id.
    /// </summary>
    private static readonly pb::MessageParser<ReqGetActivityRankPage> _parser = new pb::MessageParser<ReqGetActivityRankPage>(() => new ReqGetActivityRankPage());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ReqGetActivityRankPage> Parser { get { return _parser; } }

    /// <summary>Field number for the "UserId" field.</summary>
    public const int UserIdFieldNumber = 1;
    private string userId_ = "";
    /// <summary>
    /// 主消息体
    /// 用户玩家的ID
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string UserId {
      get { return userId_; }
      set {
        userId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "ActivityID" field.</summary>
    public const int ActivityIDFieldNumber = 2;
    private int activityID_;
    /// <summary>
    /// 运营活动ID
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int ActivityID {
      get { return activityID_; }
      set {
        activityID_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Tag 10 marks the user id string, and it is omitted when UserId is empty.
      if (UserId.Length != 0) {
        output.WriteRawTag(10);
        output.WriteString(UserId);
      }
      if (ActivityID != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(ActivityID);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (UserId.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(UserId);
      }
      if (ActivityID != 0) {
        // Example: ActivityID 5 is a one-byte varint, so this adds 1 + 1 = 2 bytes, and the whole
        // message with an empty UserId totals 2 bytes.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(ActivityID);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // The loop ends when ReadTag returns 0. Unrecognised tags are skipped by the default case
      // rather than stopping the read.
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 10: {
            UserId = input.ReadString();
            break;
          }
          case 16: {
            ActivityID = input.ReadInt32();
            break;
          }
        }
      }
    }
  }

}

#endregion Designer generated code
