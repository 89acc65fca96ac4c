/*
 * Serializes and parses activity response and request messages in the protobuf wire format, using
 * Google.Protobuf coded streams directly. Each class keeps private backing fields behind
 * properties. WriteTo emits only non-default fields, in ascending field-number order.
 * CalculateSize must count exactly the same bytes, because an enclosing message prefixes each
 * nested one with that length. MergeFrom reads tags until the input ends, sends each known tag to
 * its field, skips unknown ones, merges into nested messages and appends to lists. A static Parser
 * per class builds a fresh instance for every parse.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
namespace Gamelogic {
#region Messages
/// <summary>
///上报
/// </summary>
public sealed class ResWeeklySignToday : pb::IMessage {
  /// <summary>Field number for the "ReqStatus" field.</summary>
  public const int ReqStatusFieldNumber = 1;
  /// <summary>
  /// A null value means the status is absent; WriteTo and CalculateSize test this field for null
  /// and then emit nothing for field 1.
  /// </summary>
  private ReqStatus reqStatus_;
  /// <summary>
  ///是否异常
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public ReqStatus ReqStatus {
    get { return reqStatus_; }
    set {
      // Null is accepted here without a check, unlike the string setters elsewhere, and simply
      // drops field 1 from the output.
      reqStatus_ = value;
    }
  }

  /// <summary>Field number for the "countinuousDate" field.</summary>
  public const int CountinuousDateFieldNumber = 2;
  /// <summary>
  /// Zero is the default and is never written, so a receiver cannot tell zero days apart from an
  /// absent field; both decode as 0.
  /// </summary>
  private int countinuousDate_;
  /// <summary>
  ///连续签到天数
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int CountinuousDate {
    get { return countinuousDate_; }
    set {
      countinuousDate_ = value;
    }
  }

  /// <summary>Field number for the "GetRewards" field.</summary>
  public const int GetRewardsFieldNumber = 3;
  /// <summary>
  /// Like the other nested messages, this stays null until assigned or until tag 26 arrives during
  /// parsing.
  /// </summary>
  private GetRewardList getRewards_;
  /// <summary>
  ///奖励
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public GetRewardList GetRewards {
    get { return getRewards_; }
    set {
      getRewards_ = value;
    }
  }

  /// <summary>Field number for the "Red_dot" field.</summary>
  public const int RedDotFieldNumber = 4;
  private RedDot redDot_;
  /// <summary>
  ///红点
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public RedDot RedDot {
    get { return redDot_; }
    set {
      redDot_ = value;
    }
  }

  /// <summary>
  /// Writes the fields in ascending field-number order, each as a one-byte tag followed by its
  /// value, and skips null messages and zero integers.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void WriteTo(pb::CodedOutputStream output) {
    // Tag 10 is (1 << 3) | 2: field 1 with wire type 2, length-delimited, because a nested message
    // is written as its size followed by its bytes.
    if (reqStatus_ != null) {
      output.WriteRawTag(10);
      output.WriteMessage(ReqStatus);
    }
    // Tag 16 is (2 << 3) | 0, a varint; a negative int32 is sign-extended to ten bytes on the
    // wire.
    if (CountinuousDate != 0) {
      output.WriteRawTag(16);
      output.WriteInt32(CountinuousDate);
    }
    if (getRewards_ != null) {
      // Tag 26 is (3 << 3) | 2 for the length-delimited reward list message.
      output.WriteRawTag(26);
      output.WriteMessage(GetRewards);
    }
    if (redDot_ != null) {
      // Tag 34 is (4 << 3) | 2 for the nested red-dot message.
      output.WriteRawTag(34);
      output.WriteMessage(RedDot);
    }
  }

  /// <summary>
  /// Mirrors WriteTo check for check; each leading 1 is the tag byte, which fits in one byte
  /// because every field number here is below 16.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int CalculateSize() {
    int size = 0;
    if (reqStatus_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(ReqStatus);
    }
    if (CountinuousDate != 0) {
      // For example, 7 days costs 1 tag byte plus 1 varint byte, so 2 bytes; 300 needs a 2-byte
      // varint, so 3 bytes.
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(CountinuousDate);
    }
    if (getRewards_ != null) {
      // ComputeMessageSize already includes the varint length prefix in front of the nested
      // message's own CalculateSize.
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(GetRewards);
    }
    if (redDot_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(RedDot);
    }
    return size;
  }

  /// <summary>
  /// Does not clear existing state first, so parsing into a filled instance overwrites scalars and
  /// merges nested messages instead of starting fresh.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    // ReadTag returns 0 at the end of the input, or at the end of the length limit when this
    // message is nested, which ends the loop.
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          // Unknown tags are skipped and discarded, so a sender with extra fields still parses,
          // but those fields are lost on re-encoding.
          input.SkipLastField();
          break;
        case 10: {
          // An existing status object is reused, so a second occurrence of field 1 merges into it
          // field by field instead of replacing it.
          if (reqStatus_ == null) {
            reqStatus_ = new ReqStatus();
          }
          input.ReadMessage(reqStatus_);
          break;
        }
        case 16: {
          // A repeated scalar tag is allowed; the last value read wins.
          CountinuousDate = input.ReadInt32();
          break;
        }
        case 26: {
          if (getRewards_ == null) {
            getRewards_ = new GetRewardList();
          }
          input.ReadMessage(getRewards_);
          break;
        }
        case 34: {
          if (redDot_ == null) {
            redDot_ = new RedDot();
          }
          input.ReadMessage(redDot_);
          break;
        }
      }
    }
  }

  /// <summary>
  /// The parser is shared by all callers; the lambda gives every parse its own new instance, so no
  /// message state is shared between parses.
  /// </summary>
  private static readonly pb::MessageParser<ResWeeklySignToday> _parser = new pb::MessageParser<ResWeeklySignToday>(() => new ResWeeklySignToday());
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pb::MessageParser<ResWeeklySignToday> Parser { get { return _parser; } }

}

///<summary>通用活动</summary>
public sealed class ResGetCommonActivityData : pb::IMessage {
  /// <summary>Field number for the "ReqStatus" field.</summary>
  public const int ReqStatusFieldNumber = 1;
  /// <summary>
  /// Null here means no status was sent; parsing creates it only when tag 10 appears.
  /// </summary>
  private ReqStatus reqStatus_;
  /// <summary>
  ///是否异常
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public ReqStatus ReqStatus {
    get { return reqStatus_; }
    set {
      reqStatus_ = value;
    }
  }

  /// <summary>Field number for the "recordList" field.</summary>
  public const int RecordListFieldNumber = 2;
  /// <summary>
  /// The codec writes each record under tag 18, (2 &lt;&lt; 3) | 2, as its own length-delimited
  /// entry, one per list element.
  /// </summary>
  private static readonly pb::FieldCodec<global::Gamelogic.ActivityRecord> _repeated_recordList_codec
      = pb::FieldCodec.ForMessage(18, global::Gamelogic.ActivityRecord.Parser);
  /// <summary>
  /// The list is read-only and has no setter, so callers fill or clear it in place; it is never
  /// null, and an empty list writes nothing.
  /// </summary>
  private readonly pbc::RepeatedField<global::Gamelogic.ActivityRecord> recordList_ = new pbc::RepeatedField<global::Gamelogic.ActivityRecord>();
  /// <summary>
  ///最近16条记录
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public pbc::RepeatedField<global::Gamelogic.ActivityRecord> RecordList {
    get { return recordList_; }
  }

  /// <summary>Field number for the "UserCardList" field.</summary>
  public const int UserCardListFieldNumber = 3;
  /// <summary>
  /// Tag 26 is (3 &lt;&lt; 3) | 2, which makes the codec write the ints packed: one tag, one
  /// byte-length, then all varints back to back.
  /// </summary>
  private static readonly pb::FieldCodec<int> _repeated_userCardList_codec
      = pb::FieldCodec.ForInt32(26);
  private readonly pbc::RepeatedField<int> userCardList_ = new pbc::RepeatedField<int>();
  /// <summary>
  ///组卡信息
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public pbc::RepeatedField<int> UserCardList {
    // For [1, 2, 300] the packed field is tag 26, length 4, then 1, 2 and the two-byte 300, so 6
    // bytes in total.
    get { return userCardList_; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void WriteTo(pb::CodedOutputStream output) {
    if (reqStatus_ != null) {
      output.WriteRawTag(10);
      output.WriteMessage(ReqStatus);
    }
    // The lists are written after field 1 so the output keeps ascending field order; empty lists
    // contribute zero bytes.
    recordList_.WriteTo(output, _repeated_recordList_codec);
    userCardList_.WriteTo(output, _repeated_userCardList_codec);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int CalculateSize() {
    int size = 0;
    if (reqStatus_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(ReqStatus);
    }
    // RepeatedField.CalculateSize counts the tags and, for the packed int list, the length prefix
    // too, so no extra 1 is added here.
    size += recordList_.CalculateSize(_repeated_recordList_codec);
    size += userCardList_.CalculateSize(_repeated_userCardList_codec);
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
          // Entries are appended, so merging two inputs, or one input with the field split in two
          // places, concatenates the records.
          recordList_.AddEntriesFrom(input, _repeated_recordList_codec);
          break;
        }
        // Tag 24 is the unpacked varint form, (3 << 3) | 0, and tag 26 is the packed form;
        // accepting both lets either encoding from a peer parse into the same list.
        case 24:
        case 26: {
          userCardList_.AddEntriesFrom(input, _repeated_userCardList_codec);
          break;
        }
      }
    }
  }

  private static readonly pb::MessageParser<ResGetCommonActivityData> _parser = new pb::MessageParser<ResGetCommonActivityData>(() => new ResGetCommonActivityData());
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pb::MessageParser<ResGetCommonActivityData> Parser { get { return _parser; } }

}

///<summary>活动详细数据</summary>
public sealed class ReqGetActivityDetailData : pb::IMessage {
  /// <summary>Field number for the "UserId" field.</summary>
  public const int UserIdFieldNumber = 1;
  /// <summary>
  /// Starts as an empty string, never null, so the Length checks in WriteTo and CalculateSize are
  /// always safe.
  /// </summary>
  private string userId_ = "";
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public string UserId {
    get { return userId_; }
    set {
      // CheckNotNull throws ArgumentNullException on null; to leave the field out, assign the
      // empty string instead.
      userId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  /// <summary>Field number for the "ActivityID" field.</summary>
  public const int ActivityIDFieldNumber = 2;
  private int activityID_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int ActivityID {
    get { return activityID_; }
    set {
      activityID_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void WriteTo(pb::CodedOutputStream output) {
    // An empty id is treated as absent and not written, so "" and a missing field decode the same
    // way.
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
      // ComputeStringSize counts the UTF-8 bytes plus their length prefix; "abc" gives 1 tag + 1
      // length + 3 = 5 bytes, while non-ASCII characters take more bytes than their Length.
      size += 1 + pb::CodedOutputStream.ComputeStringSize(UserId);
    }
    if (ActivityID != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(ActivityID);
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
          // Goes through the property setter, so a decoded value passes the same null check;
          // ReadString returns "" for an empty payload.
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

  /// <summary>
  /// Shared parser; each parse starts from a new instance with UserId "" and ActivityID 0.
  /// </summary>
  private static readonly pb::MessageParser<ReqGetActivityDetailData> _parser = new pb::MessageParser<ReqGetActivityDetailData>(() => new ReqGetActivityDetailData());
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pb::MessageParser<ReqGetActivityDetailData> Parser { get { return _parser; } }

}

///<summary>活动</summary>
public sealed class ResGetActivityTaskData : pb::IMessage {
  /// <summary>Field number for the "ReqStatus" field.</summary>
  public const int ReqStatusFieldNumber = 1;
  /// <summary>
  /// Null unless set or read from tag 10; a null status is omitted from the output.
  /// </summary>
  private ReqStatus reqStatus_;
  /// <summary>
  ///是否异常
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public ReqStatus ReqStatus {
    get { return reqStatus_; }
    set {
      reqStatus_ = value;
    }
  }

  /// <summary>Field number for the "ActivityID" field.</summary>
  public const int ActivityIDFieldNumber = 2;
  private int activityID_;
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
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int IconId {
    get { return iconId_; }
    set {
      iconId_ = value;
    }
  }

  /// <summary>Field number for the "LeftTime" field.</summary>
  public const int LeftTimeFieldNumber = 4;
  /// <summary>
  /// Stored as int64, so a negative value is written as a ten-byte varint; 0 means absent and is
  /// not sent.
  /// </summary>
  private long leftTime_;
  /// <summary>
  ///到期时间
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public long LeftTime {
    get { return leftTime_; }
    set {
      leftTime_ = value;
    }
  }

  /// <summary>Field number for the "TaskDataList" field.</summary>
  public const int TaskDataListFieldNumber = 5;
  /// <summary>
  /// Tag 42 is (5 &lt;&lt; 3) | 2: each task entry is written as a separate length-delimited
  /// message under field 5.
  /// </summary>
  private static readonly pb::FieldCodec<global::Gamelogic.ActivityTaskData> _repeated_taskDataList_codec
      = pb::FieldCodec.ForMessage(42, global::Gamelogic.ActivityTaskData.Parser);
  /// <summary>
  /// Read-only list with no setter; callers add to it in place, and it is never null.
  /// </summary>
  private readonly pbc::RepeatedField<global::Gamelogic.ActivityTaskData> taskDataList_ = new pbc::RepeatedField<global::Gamelogic.ActivityTaskData>();
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public pbc::RepeatedField<global::Gamelogic.ActivityTaskData> TaskDataList {
    get { return taskDataList_; }
  }

  /// <summary>Field number for the "IsRepeatedTask" field.</summary>
  public const int IsRepeatedTaskFieldNumber = 6;
  /// <summary>
  /// Only true is sent; false is the default and produces no bytes.
  /// </summary>
  private bool isRepeatedTask_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool IsRepeatedTask {
    get { return isRepeatedTask_; }
    set {
      isRepeatedTask_ = value;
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
    if (IconId != 0) {
      output.WriteRawTag(24);
      output.WriteInt32(IconId);
    }
    if (LeftTime != 0L) {
      output.WriteRawTag(32);
      output.WriteInt64(LeftTime);
    }
    // The list is written between fields 4 and 6 so the output stays in field-number order; an
    // empty list writes nothing.
    taskDataList_.WriteTo(output, _repeated_taskDataList_codec);
    // Tag 48 is (6 << 3) | 0, a varint holding 1 for true.
    if (IsRepeatedTask != false) {
      output.WriteRawTag(48);
      output.WriteBool(IsRepeatedTask);
    }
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
    if (LeftTime != 0L) {
      size += 1 + pb::CodedOutputStream.ComputeInt64Size(LeftTime);
    }
    size += taskDataList_.CalculateSize(_repeated_taskDataList_codec);
    if (IsRepeatedTask != false) {
      // A true bool always costs 2 bytes: 1 tag byte plus 1 value byte, so no size call is needed.
      size += 1 + 1;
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
        case 16: {
          ActivityID = input.ReadInt32();
          break;
        }
        case 24: {
          IconId = input.ReadInt32();
          break;
        }
        case 32: {
          // Decoded as a signed 64-bit varint, matching WriteInt64 on the writing side.
          LeftTime = input.ReadInt64();
          break;
        }
        case 42: {
          // Appends to the existing list, so repeated parses into one instance grow it instead of
          // replacing it.
          taskDataList_.AddEntriesFrom(input, _repeated_taskDataList_codec);
          break;
        }
        case 48: {
          IsRepeatedTask = input.ReadBool();
          break;
        }
      }
    }
  }

  private static readonly pb::MessageParser<ResGetActivityTaskData> _parser = new pb::MessageParser<ResGetActivityTaskData>(() => new ResGetActivityTaskData());
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pb::MessageParser<ResGetActivityTaskData> Parser { get { return _parser; } }

}

/// <summary>
/// ---------------------活动商城-----------------
/// </summary>
public sealed class ActivityCommodity : pb::IMessage {
  /// <summary>Field number for the "name" field.</summary>
  public const int NameFieldNumber = 1;
  /// <summary>
  /// Defaults to the empty string; the setter rejects null with ArgumentNullException, and an empty
  /// name is not written.
  /// </summary>
  private string name_ = "";
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public string Name {
    get { return name_; }
    set {
      name_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  /// <summary>Field number for the "commodityid" field.</summary>
  public const int CommodityidFieldNumber = 2;
  private int commodityid_;
  /// <summary>
  ///商品id
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int Commodityid {
    get { return commodityid_; }
    set {
      commodityid_ = value;
    }
  }

  /// <summary>Field number for the "commodities" field.</summary>
  public const int CommoditiesFieldNumber = 3;
  /// <summary>
  /// Nested message left null until assigned or parsed; while null, field 3 is omitted from WriteTo
  /// and CalculateSize alike.
  /// </summary>
  private LimitCommoditys commodities_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public LimitCommoditys Commodities {
    get { return commodities_; }
    set {
      commodities_ = value;
    }
  }

  /// <summary>Field number for the "cardLevelLimit" field.</summary>
  public const int CardLevelLimitFieldNumber = 4;
  private int cardLevelLimit_;
  /// <summary>
  ///抽卡等级限制
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int CardLevelLimit {
    get { return cardLevelLimit_; }
    set {
      cardLevelLimit_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void WriteTo(pb::CodedOutputStream output) {
    // Tag 10 here is a length-delimited UTF-8 string, so the name is written as its byte length
    // followed by the bytes.
    if (Name.Length != 0) {
      output.WriteRawTag(10);
      output.WriteString(Name);
    }
    if (Commodityid != 0) {
      output.WriteRawTag(16);
      output.WriteInt32(Commodityid);
    }
    if (commodities_ != null) {
      // Tag 26 is (3 << 3) | 2; WriteMessage writes the nested size before the nested bytes, which
      // is why CalculateSize must match.
      output.WriteRawTag(26);
      output.WriteMessage(Commodities);
    }
    if (CardLevelLimit != 0) {
      output.WriteRawTag(32);
      output.WriteInt32(CardLevelLimit);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int CalculateSize() {
    int size = 0;
    if (Name.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(Name);
    }
    if (Commodityid != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(Commodityid);
    }
    if (commodities_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(Commodities);
    }
    if (CardLevelLimit != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(CardLevelLimit);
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
          Name = input.ReadString();
          break;
        }
        case 16: {
          Commodityid = input.ReadInt32();
          break;
        }
        case 26: {
          // Reuses an existing LimitCommoditys, so a second field-3 entry merges into the first
          // one instead of replacing it.
          if (commodities_ == null) {
            commodities_ = new LimitCommoditys();
          }
          input.ReadMessage(commodities_);
          break;
        }
        case 32: {
          // Tag 32 is (4 << 3) | 0, a plain varint; a later occurrence overwrites an earlier one.
          CardLevelLimit = input.ReadInt32();
          break;
        }
      }
    }
  }

  private static readonly pb::MessageParser<ActivityCommodity> _parser = new pb::MessageParser<ActivityCommodity>(() => new ActivityCommodity());
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pb::MessageParser<ActivityCommodity> Parser { get { return _parser; } }

}

/// <summary>
/// Carries a status, the same activity id, icon and expiry fields as the task response, and a list
/// of store items. The list uses tag 42, so each item is its own length-delimited entry. The
/// scalars are sent only when non-zero.
/// </summary>
public sealed class ResGetActivityStoreData : pb::IMessage {
  /// <summary>Field number for the "ReqStatus" field.</summary>
  public const int ReqStatusFieldNumber = 1;
  private ReqStatus reqStatus_;
  /// <summary>
  ///是否异常
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public ReqStatus ReqStatus {
    get { return reqStatus_; }
    set {
      reqStatus_ = value;
    }
  }

  /// <summary>Field number for the "ActivityID" field.</summary>
  public const int ActivityIDFieldNumber = 2;
  private int activityID_;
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
  ///到期时间
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public long LeftTime {
    get { return leftTime_; }
    set {
      leftTime_ = value;
    }
  }

  /// <summary>Field number for the "CommodityList" field.</summary>
  public const int CommodityListFieldNumber = 5;
  /// <summary>
  /// Tag 42 is (5 &lt;&lt; 3) | 2; each ActivityCommodity is encoded through its own WriteTo and
  /// CalculateSize, prefixed with its length.
  /// </summary>
  private static readonly pb::FieldCodec<global::Gamelogic.ActivityCommodity> _repeated_commodityList_codec
      = pb::FieldCodec.ForMessage(42, global::Gamelogic.ActivityCommodity.Parser);
  /// <summary>
  /// Read-only and never null; an empty list adds no bytes to the output.
  /// </summary>
  private readonly pbc::RepeatedField<global::Gamelogic.ActivityCommodity> commodityList_ = new pbc::RepeatedField<global::Gamelogic.ActivityCommodity>();
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public pbc::RepeatedField<global::Gamelogic.ActivityCommodity> CommodityList {
    get { return commodityList_; }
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
    if (LeftTime != 0L) {
      output.WriteRawTag(32);
      output.WriteInt64(LeftTime);
    }
    // Written last because field 5 is the highest number in this message.
    commodityList_.WriteTo(output, _repeated_commodityList_codec);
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
    if (LeftTime != 0L) {
      size += 1 + pb::CodedOutputStream.ComputeInt64Size(LeftTime);
    }
    // Includes one tag byte and one length prefix per item, on top of each item's own size.
    size += commodityList_.CalculateSize(_repeated_commodityList_codec);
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
        case 42: {
          // Each tag-42 entry holds one item and adds it to the end of the list, so item order
          // follows wire order.
          commodityList_.AddEntriesFrom(input, _repeated_commodityList_codec);
          break;
        }
      }
    }
  }

  private static readonly pb::MessageParser<ResGetActivityStoreData> _parser = new pb::MessageParser<ResGetActivityStoreData>(() => new ResGetActivityStoreData());
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pb::MessageParser<ResGetActivityStoreData> Parser { get { return _parser; } }

}

/// <summary>
///邮件活动
/// </summary>
public sealed class ResGetActivityMailData : pb::IMessage {
  /// <summary>Field number for the "ReqStatus" field.</summary>
  public const int ReqStatusFieldNumber = 1;
  /// <summary>
  /// Null means no status; parsing creates one only when tag 10 appears.
  /// </summary>
  private ReqStatus reqStatus_;
  /// <summary>
  ///是否异常
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public ReqStatus ReqStatus {
    get { return reqStatus_; }
    set {
      reqStatus_ = value;
    }
  }

  /// <summary>Field number for the "RewardList" field.</summary>
  public const int RewardListFieldNumber = 2;
  /// <summary>
  /// Tag 18 is (2 &lt;&lt; 3) | 2, so each reward is a separate length-delimited entry under field
  /// 2.
  /// </summary>
  private static readonly pb::FieldCodec<global::Gamelogic.CommonRewardData> _repeated_rewardList_codec
      = pb::FieldCodec.ForMessage(18, global::Gamelogic.CommonRewardData.Parser);
  /// <summary>
  /// Read-only and never null; rewards are added in place and an empty list is not written.
  /// </summary>
  private readonly pbc::RepeatedField<global::Gamelogic.CommonRewardData> rewardList_ = new pbc::RepeatedField<global::Gamelogic.CommonRewardData>();
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public pbc::RepeatedField<global::Gamelogic.CommonRewardData> RewardList {
    get { return rewardList_; }
  }

  /// <summary>Field number for the "IconId" field.</summary>
  public const int IconIdFieldNumber = 3;
  private int iconId_;
  /// <summary>
  ///活动展示图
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
  /// <summary>
  /// Zero is not written, so a receiver reading 0 cannot tell whether it was sent or absent.
  /// </summary>
  private long leftTime_;
  /// <summary>
  ///剩余时间，秒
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
  /// Defaults to empty; the setter throws ArgumentNullException on null, and the decoder also
  /// assigns through that setter.
  /// </summary>
  private string descirbe_ = "";
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public string Descirbe {
    get { return descirbe_; }
    set {
      descirbe_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void WriteTo(pb::CodedOutputStream output) {
    if (reqStatus_ != null) {
      output.WriteRawTag(10);
      output.WriteMessage(ReqStatus);
    }
    // The reward list goes right after field 1 and before fields 3 to 5, keeping ascending field
    // order.
    rewardList_.WriteTo(output, _repeated_rewardList_codec);
    if (IconId != 0) {
      output.WriteRawTag(24);
      output.WriteInt32(IconId);
    }
    if (LeftTime != 0L) {
      output.WriteRawTag(32);
      output.WriteInt64(LeftTime);
    }
    // Tag 42 is (5 << 3) | 2, a length-delimited UTF-8 string; an empty text is skipped.
    if (Descirbe.Length != 0) {
      output.WriteRawTag(42);
      output.WriteString(Descirbe);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int CalculateSize() {
    int size = 0;
    if (reqStatus_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(ReqStatus);
    }
    size += rewardList_.CalculateSize(_repeated_rewardList_codec);
    if (IconId != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(IconId);
    }
    if (LeftTime != 0L) {
      size += 1 + pb::CodedOutputStream.ComputeInt64Size(LeftTime);
    }
    if (Descirbe.Length != 0) {
      // Counts UTF-8 bytes, so a text of two Chinese characters has Length 2 but takes 6 payload
      // bytes, plus 1 length and 1 tag byte, 8 in all.
      size += 1 + pb::CodedOutputStream.ComputeStringSize(Descirbe);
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
          // Appends each reward in the order read; existing entries are kept.
          rewardList_.AddEntriesFrom(input, _repeated_rewardList_codec);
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
        case 42: {
          // A later field-5 entry replaces the earlier text.
          Descirbe = input.ReadString();
          break;
        }
      }
    }
  }

  /// <summary>
  /// Shared parser; each call creates a fresh ResGetActivityMailData with empty lists and default
  /// fields before merging the input.
  /// </summary>
  private static readonly pb::MessageParser<ResGetActivityMailData> _parser = new pb::MessageParser<ResGetActivityMailData>(() => new ResGetActivityMailData());
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pb::MessageParser<ResGetActivityMailData> Parser { get { return _parser; } }

}
#endregion

}

#endregion Designer generated code
