/*
 * Defines three protobuf messages: TaskData describes one task, TaskPointData one point milestone
 * with up to two reward submessages, and ResGetTaskData bundles a status with lists of both plus
 * an int point total. ResGetTaskData nests the other two through field codecs on tags 18 and 26,
 * so encoding it recurses into each entry's WriteTo and CalculateSize, and decoding hands each
 * length-delimited record to the entry type's parser. All three follow the same rules: zero ints,
 * empty strings and null submessages are omitted, unknown tags are skipped, and CalculateSize
 * mirrors WriteTo condition for condition.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
namespace Gamelogic {
#region Messages
/// <summary>
///获取每日进度
/// </summary>
public sealed class TaskData : pb::IMessage {
  /// <summary>
  /// Shared parser whose factory gives each parse a new TaskData; ResGetTaskData's codec relies on
  /// it for list entries.
  /// </summary>
  private static readonly pb::MessageParser<TaskData> _parser = new pb::MessageParser<TaskData>(() => new TaskData());

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pb::MessageParser<TaskData> Parser { get { return _parser; } }

  /// <summary>
  /// Each tag below is field number × 8 plus wire type, 0 for ints and 2 for strings and
  /// submessages: TaskId is 1 × 8 + 0 = 8, Topic is 2 × 8 + 2 = 18.
  /// </summary>
  public const int TaskIdFieldNumber = 1;
  private int taskId_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int TaskId {
    get { return taskId_; }
    set {
      taskId_ = value;
    }
  }

  public const int TopicFieldNumber = 2;
  /// <summary>
  /// Starts empty rather than null, and the setter rejects null, so Topic.Length in WriteTo never
  /// dereferences null.
  /// </summary>
  private string topic_ = "";
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public string Topic {
    get { return topic_; }
    set {
      topic_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  public const int DescribeFieldNumber = 3;
  private string describe_ = "";
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public string Describe {
    get { return describe_; }
    set {
      describe_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  public const int StatusFieldNumber = 4;
  /// <summary>
  /// Plain int with no range check; any value round-trips except that zero is not written and reads
  /// back as zero anyway.
  /// </summary>
  private int status_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int Status {
    get { return status_; }
    set {
      status_ = value;
    }
  }

  public const int RewardDataFieldNumber = 5;
  /// <summary>
  /// Null until set or parsed; WriteTo, CalculateSize and MergeFrom all treat null as absent.
  /// </summary>
  private global::Gamelogic.CommonRewardData rewardData_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::Gamelogic.CommonRewardData RewardData {
    get { return rewardData_; }
    set {
      rewardData_ = value;
    }
  }

  public const int ActivityPointFieldNumber = 6;
  private int activityPoint_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int ActivityPoint {
    get { return activityPoint_; }
    set {
      activityPoint_ = value;
    }
  }

  public const int CompleteRateFieldNumber = 7;
  /// <summary>
  /// Held as text, so the message carries no numeric rate; it goes on the wire only when non-empty.
  /// </summary>
  private string completeRate_ = "";
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public string CompleteRate {
    get { return completeRate_; }
    set {
      completeRate_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  public const int GoToFieldNumber = 8;
  private int goTo_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int GoTo {
    get { return goTo_; }
    set {
      goTo_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void WriteTo(pb::CodedOutputStream output) {
    // Fields are written in ascending field number, from tag 8 through tag 64.
    if (TaskId != 0) {
      output.WriteRawTag(8);
      output.WriteInt32(TaskId);
    }
    if (Topic.Length != 0) {
      output.WriteRawTag(18);
      output.WriteString(Topic);
    }
    if (Describe.Length != 0) {
      output.WriteRawTag(26);
      output.WriteString(Describe);
    }
    if (Status != 0) {
      output.WriteRawTag(32);
      output.WriteInt32(Status);
    }
    if (rewardData_ != null) {
      // Tag 42 is field 5 length-delimited; WriteMessage writes the CommonRewardData length and
      // then its body.
      output.WriteRawTag(42);
      output.WriteMessage(RewardData);
    }
    if (ActivityPoint != 0) {
      output.WriteRawTag(48);
      output.WriteInt32(ActivityPoint);
    }
    if (CompleteRate.Length != 0) {
      output.WriteRawTag(58);
      output.WriteString(CompleteRate);
    }
    if (GoTo != 0) {
      output.WriteRawTag(64);
      output.WriteInt32(GoTo);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int CalculateSize() {
    int size = 0;
    // Each branch adds one tag byte because all field numbers here are below 16; a field number of
    // 16 or more would need two tag bytes, so the 1 would no longer hold.
    if (TaskId != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(TaskId);
    }
    if (Topic.Length != 0) {
      // A Topic of "abc" adds 1 + 1 + 3 = 5; non-ASCII text counts its UTF-8 bytes, not its chars.
      size += 1 + pb::CodedOutputStream.ComputeStringSize(Topic);
    }
    if (Describe.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(Describe);
    }
    if (Status != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(Status);
    }
    if (rewardData_ != null) {
      // ComputeMessageSize asks the submessage for its own size and adds its length prefix.
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(RewardData);
    }
    if (ActivityPoint != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(ActivityPoint);
    }
    if (CompleteRate.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(CompleteRate);
    }
    if (GoTo != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(GoTo);
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    // The loop ends when ReadTag returns 0, at the end of input or of this message's length when
    // nested in ResGetTaskData.
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          input.SkipLastField();
          break;
        case 8: {
          TaskId = input.ReadInt32();
          break;
        }
        case 18: {
          // Goes through the setter, so a decoded value passes the same null check as a caller's
          // value.
          Topic = input.ReadString();
          break;
        }
        case 26: {
          Describe = input.ReadString();
          break;
        }
        case 32: {
          Status = input.ReadInt32();
          break;
        }
        case 42: {
          // Reuses an existing RewardData, so a repeated field 5 merges into it and parsing into a
          // reused object keeps fields the input does not overwrite.
          if (rewardData_ == null) {
            rewardData_ = new global::Gamelogic.CommonRewardData();
          }
          input.ReadMessage(rewardData_);
          break;
        }
        case 48: {
          ActivityPoint = input.ReadInt32();
          break;
        }
        case 58: {
          CompleteRate = input.ReadString();
          break;
        }
        case 64: {
          GoTo = input.ReadInt32();
          break;
        }
      }
    }
  }
}
/// <summary>
///每日积分数据
/// </summary>
public sealed class TaskPointData : pb::IMessage {
  /// <summary>
  /// Shared parser used by ResGetTaskData's field-3 codec to build each TaskPointData entry.
  /// </summary>
  private static readonly pb::MessageParser<TaskPointData> _parser = new pb::MessageParser<TaskPointData>(() => new TaskPointData());

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pb::MessageParser<TaskPointData> Parser { get { return _parser; } }

  /// <summary>
  /// Three ints on varint tags 8, 16 and 24, then two CommonRewardData submessages on
  /// length-delimited tags 34 and 42.
  /// </summary>
  public const int BoxIdFieldNumber = 1;
  private int boxId_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int BoxId {
    get { return boxId_; }
    set {
      boxId_ = value;
    }
  }

  public const int TargetPointFieldNumber = 2;
  private int targetPoint_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int TargetPoint {
    get { return targetPoint_; }
    set {
      targetPoint_ = value;
    }
  }

  public const int StatusFieldNumber = 3;
  private int status_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int Status {
    get { return status_; }
    set {
      status_ = value;
    }
  }

  public const int RewardDataFieldNumber = 4;
  private global::Gamelogic.CommonRewardData rewardData_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::Gamelogic.CommonRewardData RewardData {
    get { return rewardData_; }
    set {
      rewardData_ = value;
    }
  }

  public const int RewardDataMoreFieldNumber = 5;
  /// <summary>
  /// Same type as RewardData but on field 5; the two are encoded, sized and merged independently,
  /// and either can be null.
  /// </summary>
  private global::Gamelogic.CommonRewardData rewardDataMore_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::Gamelogic.CommonRewardData RewardDataMore {
    get { return rewardDataMore_; }
    set {
      rewardDataMore_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void WriteTo(pb::CodedOutputStream output) {
    if (BoxId != 0) {
      output.WriteRawTag(8);
      output.WriteInt32(BoxId);
    }
    if (TargetPoint != 0) {
      output.WriteRawTag(16);
      output.WriteInt32(TargetPoint);
    }
    if (Status != 0) {
      // Tag 24 is field 3 with wire type 0; a Status of 0 is not written.
      output.WriteRawTag(24);
      output.WriteInt32(Status);
    }
    if (rewardData_ != null) {
      output.WriteRawTag(34);
      output.WriteMessage(RewardData);
    }
    if (rewardDataMore_ != null) {
      // Tag 42 is field 5 length-delimited; field 4 is always written first when both are set.
      output.WriteRawTag(42);
      output.WriteMessage(RewardDataMore);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int CalculateSize() {
    int size = 0;
    if (BoxId != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(BoxId);
    }
    if (TargetPoint != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(TargetPoint);
    }
    if (Status != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(Status);
    }
    // Mirrors the null check in WriteTo; an empty but non-null submessage still costs 1 tag byte +
    // 1 length byte = 2.
    if (rewardData_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(RewardData);
    }
    if (rewardDataMore_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(RewardDataMore);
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
        case 8: {
          BoxId = input.ReadInt32();
          break;
        }
        case 16: {
          TargetPoint = input.ReadInt32();
          break;
        }
        case 24: {
          Status = input.ReadInt32();
          break;
        }
        case 34: {
          // Created only on first sight, so each submessage field stays null when its tag never
          // appears in the input.
          if (rewardData_ == null) {
            rewardData_ = new global::Gamelogic.CommonRewardData();
          }
          input.ReadMessage(rewardData_);
          break;
        }
        case 42: {
          if (rewardDataMore_ == null) {
            rewardDataMore_ = new global::Gamelogic.CommonRewardData();
          }
          input.ReadMessage(rewardDataMore_);
          break;
        }
      }
    }
  }
}
/// <summary>
///获取每日进度返回
/// </summary>
public sealed class ResGetTaskData : pb::IMessage {
  /// <summary>
  /// Shared parser for the outer response that holds both lists.
  /// </summary>
  private static readonly pb::MessageParser<ResGetTaskData> _parser = new pb::MessageParser<ResGetTaskData>(() => new ResGetTaskData());

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pb::MessageParser<ResGetTaskData> Parser { get { return _parser; } }

  public const int ReqStatusFieldNumber = 1;
  /// <summary>
  /// Null when the response carries no field 1, so readers must check it before use.
  /// </summary>
  private ReqStatus reqStatus_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public ReqStatus ReqStatus {
    get { return reqStatus_; }
    set {
      reqStatus_ = value;
    }
  }

  public const int TaskDataListFieldNumber = 2;
  /// <summary>
  /// Codec on tag 18, field 2 length-delimited, paired with TaskData.Parser; WriteTo, CalculateSize
  /// and MergeFrom all use it, which keeps the three in step.
  /// </summary>
  private static readonly pb::FieldCodec<global::Gamelogic.TaskData> _repeated_taskDataList_codec
      = pb::FieldCodec.ForMessage(18, global::Gamelogic.TaskData.Parser);
  /// <summary>
  /// Readonly and getter-only: callers add or remove entries in place but cannot replace or null
  /// the list.
  /// </summary>
  private readonly pbc::RepeatedField<global::Gamelogic.TaskData> taskDataList_ = new pbc::RepeatedField<global::Gamelogic.TaskData>();
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public pbc::RepeatedField<global::Gamelogic.TaskData> TaskDataList {
    get { return taskDataList_; }
  }

  public const int TaskPointDataListFieldNumber = 3;
  /// <summary>
  /// Codec on tag 26, field 3; each record is decoded into a new TaskPointData from its parser.
  /// </summary>
  private static readonly pb::FieldCodec<global::Gamelogic.TaskPointData> _repeated_taskPointDataList_codec
      = pb::FieldCodec.ForMessage(26, global::Gamelogic.TaskPointData.Parser);
  private readonly pbc::RepeatedField<global::Gamelogic.TaskPointData> taskPointDataList_ = new pbc::RepeatedField<global::Gamelogic.TaskPointData>();
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public pbc::RepeatedField<global::Gamelogic.TaskPointData> TaskPointDataList {
    get { return taskPointDataList_; }
  }

  public const int PointFieldNumber = 4;
  private int point_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int Point {
    get { return point_; }
    set {
      point_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void WriteTo(pb::CodedOutputStream output) {
    if (reqStatus_ != null) {
      output.WriteRawTag(10);
      output.WriteMessage(ReqStatus);
    }
    // Each list writes every entry as its own tag-length-body record, all TaskData entries before
    // all TaskPointData entries; an empty list writes nothing.
    taskDataList_.WriteTo(output, _repeated_taskDataList_codec);
    taskPointDataList_.WriteTo(output, _repeated_taskPointDataList_codec);
    // Point goes last as field 4 and is omitted at zero.
    if (Point != 0) {
      output.WriteRawTag(32);
      output.WriteInt32(Point);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int CalculateSize() {
    int size = 0;
    if (reqStatus_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(ReqStatus);
    }
    // Three TaskData entries of 30 bytes each add 3 × (1 + 1 + 30) = 96.
    size += taskDataList_.CalculateSize(_repeated_taskDataList_codec);
    size += taskPointDataList_.CalculateSize(_repeated_taskPointDataList_codec);
    if (Point != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(Point);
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
        case 18: {
          // Appends, so parsing into an object that already holds entries keeps them.
          taskDataList_.AddEntriesFrom(input, _repeated_taskDataList_codec);
          break;
        }
        case 26: {
          // Each field-3 record read here becomes one more entry at the end of the list, in input
          // order.
          taskPointDataList_.AddEntriesFrom(input, _repeated_taskPointDataList_codec);
          break;
        }
        case 32: {
          // Assigned, so a later field-4 value replaces an earlier one.
          Point = input.ReadInt32();
          break;
        }
      }
    }
  }
}
#endregion
}
#endregion Designer generated code
