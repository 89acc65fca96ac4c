#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
namespace Gamelogic {

  #region Messages
  /// <summary>
  /// 新手活动公共服务
  /// </summary>
  public sealed class ActivityRecord : pb::IMessage {
    /// <summary>
    /// One shared parser per type; its factory lambda gives every parse a fresh, empty
    /// ActivityRecord, so no state from an earlier parse carries over.
    /// </summary>
    private static readonly pb::MessageParser<ActivityRecord> _parser = new pb::MessageParser<ActivityRecord>(() => new ActivityRecord());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ActivityRecord> Parser { get { return _parser; } }

    /// <summary>总列表 ID</summary>
    public const int ActivityIDFieldNumber = 1;
    /// <summary>
    /// Zero is both the default and the value that is never written, so a record whose ID is 0
    /// looks the same on the wire as one with no ID at all.
    /// </summary>
    private int activityID_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int ActivityID {
      get { return activityID_; }
      set {
        activityID_ = value;
      }
    }

    /// <summary>活动模板 ID</summary>
    public const int ActivityModelIdFieldNumber = 2;
    private int activityModelId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int ActivityModelId {
      get { return activityModelId_; }
      set {
        activityModelId_ = value;
      }
    }

    /// <summary>活动名字</summary>
    public const int ActivityNameFieldNumber = 3;
    /// <summary>
    /// Starts as the empty string, and the setter's CheckNotNull throws ArgumentNullException on
    /// null. WriteTo and CalculateSize can therefore read Length without a null check.
    /// </summary>
    private string activityName_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string ActivityName {
      get { return activityName_; }
      set {
        activityName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>记录过了多少秒 </summary>
    public const int OverLeftSecFieldNumber = 4;
    /// <summary>
    /// Sent as an int64 varint, so a negative count costs 10 bytes on the wire, while small
    /// positive counts cost one or two.
    /// </summary>
    private long overLeftSec_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long OverLeftSec {
      get { return overLeftSec_; }
      set {
        overLeftSec_ = value;
      }
    }

    /// <summary>签到累计</summary>
    public const int SignCountFieldNumber = 5;
    private int signCount_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int SignCount {
      get { return signCount_; }
      set {
        signCount_ = value;
      }
    }

    /// <summary>首抽折扣 0 不显示 1 未购买 2 购买</summary>
    public const int DiscountShowFieldNumber = 6;
    /// <summary>
    /// No range check is made: any int is kept and sent. Because 0 is never written, a reader that
    /// gets no field 6 ends up with 0, the value the summary gives for not shown.
    /// </summary>
    private int discountShow_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int DiscountShow {
      get { return discountShow_; }
      set {
        discountShow_ = value;
      }
    }

    /// <summary>ui展示顺序</summary>
    public const int UiOrderFieldNumber = 7;
    private int uiOrder_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int UiOrder {
      get { return uiOrder_; }
      set {
        uiOrder_ = value;
      }
    }

    /// <summary>
    /// Field 8 still fits a one-byte tag (8 &lt;&lt; 3 = 64), as do all field numbers up to 15,
    /// which is why CalculateSize adds just 1 per field.
    /// </summary>
    public const int LevelFieldNumber = 8;
    private int level_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Level {
      get { return level_; }
      set {
        level_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Each tag byte is the field number shifted left three bits, ORed with the wire type. For
      // example, 8 = (1 << 3) | 0 gives field 1 as a varint.
      if (ActivityID != 0) {
        output.WriteRawTag(8);
        output.WriteInt32(ActivityID);
      }
      if (ActivityModelId != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(ActivityModelId);
      }
      // An empty string is skipped like a zero number. Tag 26 = (3 << 3) | 2 marks a
      // length-delimited field, so WriteString puts a length prefix before the UTF-8 bytes.
      if (ActivityName.Length != 0) {
        output.WriteRawTag(26);
        output.WriteString(ActivityName);
      }
      if (OverLeftSec != 0L) {
        output.WriteRawTag(32);
        output.WriteInt64(OverLeftSec);
      }
      if (SignCount != 0) {
        output.WriteRawTag(40);
        output.WriteInt32(SignCount);
      }
      if (DiscountShow != 0) {
        output.WriteRawTag(48);
        output.WriteInt32(DiscountShow);
      }
      if (UiOrder != 0) {
        output.WriteRawTag(56);
        output.WriteInt32(UiOrder);
      }
      if (Level != 0) {
        output.WriteRawTag(64);
        output.WriteInt32(Level);
      }
    }

    /// <summary>
    /// Must count exactly the fields WriteTo writes, under the same conditions, or a buffer sized
    /// from it will not match the output. Example: ActivityID = 300 gives 1 tag + 2 varint bytes =
    /// 3, and ActivityName = "ab" gives 1 + 1 length + 2 = 4, for 7 bytes if every other field is
    /// zero.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (ActivityID != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(ActivityID);
      }
      if (ActivityModelId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(ActivityModelId);
      }
      if (ActivityName.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(ActivityName);
      }
      if (OverLeftSec != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(OverLeftSec);
      }
      if (SignCount != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(SignCount);
      }
      if (DiscountShow != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(DiscountShow);
      }
      if (UiOrder != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(UiOrder);
      }
      if (Level != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Level);
      }
      return size;
    }

    /// <summary>
    /// ReadTag returns 0 at the end of the input, which ends the loop. A repeated scalar tag
    /// overwrites, so the last value wins. Nothing is reset first, so fields the input lacks keep
    /// their current values.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          // A known field sent with another wire type makes a different tag (field 1 as
          // length-delimited is 10, not 8), so it lands here and is skipped rather than misread.
          default:
            input.SkipLastField();
            break;
          case 8: {
            ActivityID = input.ReadInt32();
            break;
          }
          case 16: {
            ActivityModelId = input.ReadInt32();
            break;
          }
          case 26: {
            // Goes through the property setter, so the null check applies to parsed values too.
            ActivityName = input.ReadString();
            break;
          }
          case 32: {
            OverLeftSec = input.ReadInt64();
            break;
          }
          case 40: {
            SignCount = input.ReadInt32();
            break;
          }
          case 48: {
            DiscountShow = input.ReadInt32();
            break;
          }
          case 56: {
            UiOrder = input.ReadInt32();
            break;
          }
          case 64: {
            Level = input.ReadInt32();
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// Response holding a request status, the list of activity records, a remaining-time value and a
  /// nested task-data message. Only ReqStatus and NewcomerTaskData can be null; the list is always
  /// present.
  /// </summary>
  public sealed class ResGetNewcomerData : pb::IMessage {
    private static readonly pb::MessageParser<ResGetNewcomerData> _parser = new pb::MessageParser<ResGetNewcomerData>(() => new ResGetNewcomerData());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ResGetNewcomerData> Parser { get { return _parser; } }

    /// <summary>请求状态</summary>
    public const int ReqStatusFieldNumber = 1;
    /// <summary>
    /// Null means the field is absent. The setter has no null check, so assigning null drops field
    /// 1 from the output.
    /// </summary>
    private ReqStatus reqStatus_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ReqStatus ReqStatus {
      get { return reqStatus_; }
      set {
        reqStatus_ = value;
      }
    }

    /// <summary>活动记录</summary>
    public const int RecordListFieldNumber = 2;
    /// <summary>
    /// Tag 18 = (2 &lt;&lt; 3) | 2. Each record is written as its own length-prefixed entry under
    /// this tag and parsed back through ActivityRecord.Parser.
    /// </summary>
    private static readonly pb::FieldCodec<global::Gamelogic.ActivityRecord> _repeated_recordList_codec
        = pb::FieldCodec.ForMessage(18, global::Gamelogic.ActivityRecord.Parser);
    /// <summary>
    /// Readonly and exposed without a setter, so callers change its contents instead of replacing
    /// it. It is never null, so WriteTo and CalculateSize use it without checks.
    /// </summary>
    private readonly pbc::RepeatedField<global::Gamelogic.ActivityRecord> recordList_ = new pbc::RepeatedField<global::Gamelogic.ActivityRecord>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::Gamelogic.ActivityRecord> RecordList {
      get { return recordList_; }
    }

    /// <summary>新手活动剩余时间</summary>
    public const int NewcomerLeftTimeFieldNumber = 3;
    private long newcomerLeftTime_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long NewcomerLeftTime {
      get { return newcomerLeftTime_; }
      set {
        newcomerLeftTime_ = value;
      }
    }

    /// <summary>新手任务数据</summary>
    public const int NewcomerTaskDataFieldNumber = 4;
    private ResGetNewcomerTaskData newcomerTaskData_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ResGetNewcomerTaskData NewcomerTaskData {
      get { return newcomerTaskData_; }
      set {
        newcomerTaskData_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // The check is on the field, not on a default value, so an empty but non-null ReqStatus is
      // still written as tag 10 with a zero length.
      if (reqStatus_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(ReqStatus);
      }
      // An empty list writes nothing. Records are written in list order, each with its own tag.
      recordList_.WriteTo(output, _repeated_recordList_codec);
      if (NewcomerLeftTime != 0L) {
        output.WriteRawTag(24);
        output.WriteInt64(NewcomerLeftTime);
      }
      if (newcomerTaskData_ != null) {
        output.WriteRawTag(34);
        output.WriteMessage(NewcomerTaskData);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (reqStatus_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ReqStatus);
      }
      // The codec's size counts the tag, the length prefix and the body of every element, so no
      // extra 1 is added here.
      size += recordList_.CalculateSize(_repeated_recordList_codec);
      if (NewcomerLeftTime != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(NewcomerLeftTime);
      }
      if (newcomerTaskData_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(NewcomerTaskData);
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
          // Created only when first needed. When the field shows up a second time, ReadMessage
          // merges into the existing instance instead of replacing it.
          case 10: {
            if (reqStatus_ == null) {
              reqStatus_ = new global::Gamelogic.ReqStatus();
            }
            input.ReadMessage(reqStatus_);
            break;
          }
          case 18: {
            // Appends to the list, so merging the same bytes twice into one instance doubles the
            // records.
            recordList_.AddEntriesFrom(input, _repeated_recordList_codec);
            break;
          }
          case 24: {
            NewcomerLeftTime = input.ReadInt64();
            break;
          }
          // Same lazy creation and merge rule as field 1, for the nested task payload.
          case 34: {
            if (newcomerTaskData_ == null) {
              newcomerTaskData_ = new global::Gamelogic.ResGetNewcomerTaskData();
            }
            input.ReadMessage(newcomerTaskData_);
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// 新手任务
  /// </summary>
  public sealed class ResGetNewcomerTaskData : pb::IMessage {
    /// <summary>
    /// Shared parser; also used when ResGetNewcomerData reads its field 4.
    /// </summary>
    private static readonly pb::MessageParser<ResGetNewcomerTaskData> _parser = new pb::MessageParser<ResGetNewcomerTaskData>(() => new ResGetNewcomerTaskData());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ResGetNewcomerTaskData> Parser { get { return _parser; } }

    /// <summary>请求状态</summary>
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
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int ActivityID {
      get { return activityID_; }
      set {
        activityID_ = value;
      }
    }

    public const int IconIdFieldNumber = 3;
    private int iconId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int IconId {
      get { return iconId_; }
      set {
        iconId_ = value;
      }
    }

    /// <summary>
    /// Field 4 has no summary. Its codec tag 34 = (4 &lt;&lt; 3) | 2 marks each ActivityTaskData as
    /// its own length-delimited entry.
    /// </summary>
    public const int TaskDataListFieldNumber = 4;
    private static readonly pb::FieldCodec<global::Gamelogic.ActivityTaskData> _repeated_taskDataList_codec
        = pb::FieldCodec.ForMessage(34, global::Gamelogic.ActivityTaskData.Parser);
    private readonly pbc::RepeatedField<global::Gamelogic.ActivityTaskData> taskDataList_ = new pbc::RepeatedField<global::Gamelogic.ActivityTaskData>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::Gamelogic.ActivityTaskData> TaskDataList {
      get { return taskDataList_; }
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
      if (IconId != 0) {
        output.WriteRawTag(24);
        output.WriteInt32(IconId);
      }
      // The task list is written last, after the scalars, which follows field-number order.
      // MergeFrom accepts the fields in any order.
      taskDataList_.WriteTo(output, _repeated_taskDataList_codec);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (reqStatus_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ReqStatus);
      }
      if (ActivityID != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(ActivityID);
      }
      if (IconId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(IconId);
      }
      size += taskDataList_.CalculateSize(_repeated_taskDataList_codec);
      return size;
    }

    /// <summary>
    /// Reads status, ID, icon and task entries. Task entries append to whatever the list already
    /// holds.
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
          // One call reads one task entry per tag occurrence.
          case 34: {
            taskDataList_.AddEntriesFrom(input, _repeated_taskDataList_codec);
            break;
          }
        }
      }
    }

  }
  /// <summary>
  /// 领取任务奖励
  /// </summary>
  public sealed class ReqGetNewcomerTaskReward : pb::IMessage {
    /// <summary>
    /// Request to claim a task reward, naming the user, the parent task and the sub-task.
    /// </summary>
    private static readonly pb::MessageParser<ReqGetNewcomerTaskReward> _parser = new pb::MessageParser<ReqGetNewcomerTaskReward>(() => new ReqGetNewcomerTaskReward());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ReqGetNewcomerTaskReward> Parser { get { return _parser; } }

    /// <summary>用户ID</summary>
    public const int UserIdFieldNumber = 1;
    /// <summary>
    /// Never null, by the same CheckNotNull rule as the other string fields. An empty ID is not
    /// written at all.
    /// </summary>
    private string userId_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string UserId {
      get { return userId_; }
      set {
        userId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>父任务ID</summary>
    public const int ActivityTaskIdFieldNumber = 2;
    private int activityTaskId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int ActivityTaskId {
      get { return activityTaskId_; }
      set {
        activityTaskId_ = value;
      }
    }

    /// <summary>子任务ID</summary>
    public const int TaskDetailIdFieldNumber = 3;
    private int taskDetailId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int TaskDetailId {
      get { return taskDetailId_; }
      set {
        taskDetailId_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Field 1 is a string here, so its tag is 10 = (1 << 3) | 2, not the 8 used by int fields
      // numbered 1.
      if (UserId.Length != 0) {
        output.WriteRawTag(10);
        output.WriteString(UserId);
      }
      if (ActivityTaskId != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(ActivityTaskId);
      }
      if (TaskDetailId != 0) {
        output.WriteRawTag(24);
        output.WriteInt32(TaskDetailId);
      }
    }

    /// <summary>
    /// Example: UserId = "abc" gives 1 + 1 + 3 = 5, ActivityTaskId = 5 gives 1 + 1 = 2, and
    /// TaskDetailId = 0 gives nothing, for a total of 7.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (UserId.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(UserId);
      }
      if (ActivityTaskId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(ActivityTaskId);
      }
      if (TaskDetailId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(TaskDetailId);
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
          // A string under tag 10. An ID sent as a varint would carry tag 8 and be skipped by the
          // default branch.
          case 10: {
            UserId = input.ReadString();
            break;
          }
          case 16: {
            ActivityTaskId = input.ReadInt32();
            break;
          }
          case 24: {
            TaskDetailId = input.ReadInt32();
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// Reply to ReqGetNewcomerTaskReward. It repeats both task IDs beside a status and the rewards
  /// granted.
  /// </summary>
  public sealed class ResGetNewcomerTaskReward : pb::IMessage {
    private static readonly pb::MessageParser<ResGetNewcomerTaskReward> _parser = new pb::MessageParser<ResGetNewcomerTaskReward>(() => new ResGetNewcomerTaskReward());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ResGetNewcomerTaskReward> Parser { get { return _parser; } }

    /// <summary>请求状态</summary>
    public const int ReqStatusFieldNumber = 1;
    private ReqStatus reqStatus_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ReqStatus ReqStatus {
      get { return reqStatus_; }
      set {
        reqStatus_ = value;
      }
    }

    public const int ActivityTaskIdFieldNumber = 2;
    private int activityTaskId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int ActivityTaskId {
      get { return activityTaskId_; }
      set {
        activityTaskId_ = value;
      }
    }

    public const int TaskDetailIdFieldNumber = 3;
    private int taskDetailId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int TaskDetailId {
      get { return taskDetailId_; }
      set {
        taskDetailId_ = value;
      }
    }

    public const int GetRewardsFieldNumber = 4;
    /// <summary>
    /// Nested message. Null means absent, and MergeFrom creates it only when tag 34 arrives.
    /// </summary>
    private GetRewardList getRewards_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public GetRewardList GetRewards {
      get { return getRewards_; }
      set {
        getRewards_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (reqStatus_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(ReqStatus);
      }
      if (ActivityTaskId != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(ActivityTaskId);
      }
      if (TaskDetailId != 0) {
        output.WriteRawTag(24);
        output.WriteInt32(TaskDetailId);
      }
      // Written with a length prefix. A non-null reward list that is empty still produces tag 34
      // followed by length 0.
      if (getRewards_ != null) {
        output.WriteRawTag(34);
        output.WriteMessage(GetRewards);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (reqStatus_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ReqStatus);
      }
      if (ActivityTaskId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(ActivityTaskId);
      }
      if (TaskDetailId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(TaskDetailId);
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
          case 10: {
            if (reqStatus_ == null) {
              reqStatus_ = new global::Gamelogic.ReqStatus();
            }
            input.ReadMessage(reqStatus_);
            break;
          }
          case 16: {
            ActivityTaskId = input.ReadInt32();
            break;
          }
          case 24: {
            TaskDetailId = input.ReadInt32();
            break;
          }
          // Merges into any reward list already set rather than replacing it.
          case 34: {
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

  /// <summary>
  /// 新手商店
  /// </summary>
  public sealed class ResGetNewcomerStoreData : pb::IMessage {
    /// <summary>
    /// Store response holding a status, an icon, a list of limited commodities and a ContinuesDate
    /// count.
    /// </summary>
    private static readonly pb::MessageParser<ResGetNewcomerStoreData> _parser = new pb::MessageParser<ResGetNewcomerStoreData>(() => new ResGetNewcomerStoreData());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ResGetNewcomerStoreData> Parser { get { return _parser; } }

    /// <summary>请求状态</summary>
    public const int ReqStatusFieldNumber = 1;
    private ReqStatus reqStatus_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ReqStatus ReqStatus {
      get { return reqStatus_; }
      set {
        reqStatus_ = value;
      }
    }

    public const int IconIdFieldNumber = 2;
    private int iconId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int IconId {
      get { return iconId_; }
      set {
        iconId_ = value;
      }
    }

    /// <summary>
    /// Tag 26 = (3 &lt;&lt; 3) | 2. Each commodity is one length-delimited entry parsed by
    /// LimitCommoditys.Parser.
    /// </summary>
    public const int CommodityListFieldNumber = 3;
    private static readonly pb::FieldCodec<global::Gamelogic.LimitCommoditys> _repeated_commodityList_codec
        = pb::FieldCodec.ForMessage(26, global::Gamelogic.LimitCommoditys.Parser);
    private readonly pbc::RepeatedField<global::Gamelogic.LimitCommoditys> commodityList_ = new pbc::RepeatedField<global::Gamelogic.LimitCommoditys>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::Gamelogic.LimitCommoditys> CommodityList {
      get { return commodityList_; }
    }

    public const int ContinuesDateFieldNumber = 4;
    private int continuesDate_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int ContinuesDate {
      get { return continuesDate_; }
      set {
        continuesDate_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (reqStatus_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(ReqStatus);
      }
      if (IconId != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(IconId);
      }
      // Placed between IconId and ContinuesDate to follow field-number order. It writes nothing
      // when the list is empty.
      commodityList_.WriteTo(output, _repeated_commodityList_codec);
      if (ContinuesDate != 0) {
        output.WriteRawTag(32);
        output.WriteInt32(ContinuesDate);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (reqStatus_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ReqStatus);
      }
      if (IconId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(IconId);
      }
      size += commodityList_.CalculateSize(_repeated_commodityList_codec);
      if (ContinuesDate != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(ContinuesDate);
      }
      return size;
    }

    /// <summary>
    /// Commodity entries append across repeated tags and repeated merges. Scalars and status follow
    /// the same overwrite and merge rules as the other messages.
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
            if (reqStatus_ == null) {
              reqStatus_ = new global::Gamelogic.ReqStatus();
            }
            input.ReadMessage(reqStatus_);
            break;
          }
          case 16: {
            IconId = input.ReadInt32();
            break;
          }
          // Each tag-26 occurrence adds one commodity to the list.
          case 26: {
            commodityList_.AddEntriesFrom(input, _repeated_commodityList_codec);
            break;
          }
          case 32: {
            ContinuesDate = input.ReadInt32();
            break;
          }
        }
      }
    }

  }
  /// <summary>
  /// 购买商品 共用协议
  /// </summary>
  public sealed class ReqPurchaseNewcomerStore : pb::IMessage {
    /// <summary>
    /// Purchase request shared by the stores, according to its summary. It carries only the user
    /// and the commodity ID.
    /// </summary>
    private static readonly pb::MessageParser<ReqPurchaseNewcomerStore> _parser = new pb::MessageParser<ReqPurchaseNewcomerStore>(() => new ReqPurchaseNewcomerStore());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ReqPurchaseNewcomerStore> Parser { get { return _parser; } }

    /// <summary>用户ID</summary>
    public const int UserIdFieldNumber = 1;
    private string userId_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string UserId {
      get { return userId_; }
      set {
        userId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>商品id</summary>
    public const int CommodityidFieldNumber = 2;
    /// <summary>
    /// A commodity ID of 0 is never sent, so a receiver cannot tell 0 apart from an ID that is
    /// missing.
    /// </summary>
    private int commodityid_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Commodityid {
      get { return commodityid_; }
      set {
        commodityid_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Written as field 1 then field 2, and each is skipped when empty or zero.
      if (UserId.Length != 0) {
        output.WriteRawTag(10);
        output.WriteString(UserId);
      }
      if (Commodityid != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(Commodityid);
      }
    }

    /// <summary>
    /// Example: UserId = "u1" gives 1 + 1 + 2 = 4, and Commodityid = 200 gives 1 + 2 = 3, for 7
    /// bytes.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (UserId.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(UserId);
      }
      if (Commodityid != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Commodityid);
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
          // Both cases overwrite, so when a tag repeats, the last value in the input is kept.
          case 10: {
            UserId = input.ReadString();
            break;
          }
          case 16: {
            Commodityid = input.ReadInt32();
            break;
          }
        }
      }
    }

  }

  #endregion

}

#endregion Designer generated code
