/*
 * Declares five messages. The first is a record with three ids and a commodity submessage; a
 * request carries a list of group ids, and a response carries a list of those records. Another
 * response holds activity records plus int card values, and the largest mixes a float, a string,
 * an int list and a flag. Repeated fields are read-only collections that callers fill in place,
 * written, sized and read through static FieldCodec instances that supply each element's tag.
 * Scalars and submessages are omitted from the bytes when they hold their default value.
 */
#pragma warning disable 1591, 0612
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
namespace Gamelogic {

  #region message TaskTimeGiftRecord
  /// <summary>
  /// Field 4 is not declared, so Gift sits at field 5 with tag 42 (5 &lt;&lt; 3 | 2). Any field-4
  /// data in the input falls to the default branch and is skipped.
  /// </summary>
  public sealed class TaskTimeGiftRecord : pb::IMessage {
    private static readonly pb::MessageParser<TaskTimeGiftRecord> _parser = new pb::MessageParser<TaskTimeGiftRecord>(() => new TaskTimeGiftRecord());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<TaskTimeGiftRecord> Parser { get { return _parser; } }
    /// <summary>活动ID</summary>
    public const int ActivityIDFieldNumber = 1;
    private int activityID_;
    /// <summary>活动ID</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int ActivityID {
      get { return activityID_; }
      set {
        activityID_ = value;
      }
    }
    public const int ActivityModelIdFieldNumber = 2;
    private int activityModelId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int ActivityModelId {
      get { return activityModelId_; }
      set {
        activityModelId_ = value;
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
    public const int GiftFieldNumber = 5;
    private CashTaskCommoditys gift_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public CashTaskCommoditys Gift {
      get { return gift_; }
      set {
        gift_ = value;
      }
    }
    /// <summary>
    /// Tag 8 is field 1 as a varint; unlike the response classes, this record has no status
    /// submessage at field 1.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (ActivityID != 0) {
        output.WriteRawTag(8);
        output.WriteInt32(ActivityID);
      }
      if (ActivityModelId != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(ActivityModelId);
      }
      if (IconId != 0) {
        output.WriteRawTag(24);
        output.WriteInt32(IconId);
      }
      if (gift_ != null) {
        output.WriteRawTag(42);
        output.WriteMessage(Gift);
      }
    }

    /// <summary>
    /// Example: ActivityID 5 and IconId 200, with a null Gift, give (1 + 1) + (1 + 2) = 5 bytes.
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
      if (IconId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(IconId);
      }
      if (gift_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Gift);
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
            ActivityID = input.ReadInt32();
            break;
          }
          case 16: {
            ActivityModelId = input.ReadInt32();
            break;
          }
          case 24: {
            IconId = input.ReadInt32();
            break;
          }
          case 42: {
            // Gift is merged into any existing instance, so two field-5 entries combine instead of
            // the second replacing the first.
            if (gift_ == null) {
              gift_ = new CashTaskCommoditys();
            }
            input.ReadMessage(gift_);
            break;
          }
        }
      }
    }

  }

  #endregion


  #region message ReqTaskTimeGiftType
  /// <summary>
  /// Holds only a repeated int list, so an empty list serializes to zero bytes and an empty input
  /// parses to an empty list.
  /// </summary>
  public sealed class ReqTaskTimeGiftType : pb::IMessage {
    private static readonly pb::MessageParser<ReqTaskTimeGiftType> _parser = new pb::MessageParser<ReqTaskTimeGiftType>(() => new ReqTaskTimeGiftType());
    /// <summary>
    /// The collection reference cannot be replaced, only filled or cleared. MergeFrom appends to
    /// it, so parsing into a reused instance keeps the old entries.
    /// </summary>
    private readonly pbc::RepeatedField<int> groupIdList_ = new pbc::RepeatedField<int>();
    /// <summary>
    /// Tag 10 is field 1 with wire type 2, which selects the packed form: one tag, one length, then
    /// the values back to back.
    /// </summary>
    private static readonly pb::FieldCodec<int> _repeated_groupIdList_codec = pb::FieldCodec.ForInt32(10);
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ReqTaskTimeGiftType> Parser { get { return _parser; } }

    public const int GroupIdListFieldNumber = 1;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<int> GroupIdList {
      get { return groupIdList_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Writes nothing when the list is empty. Example: [1, 300] becomes tag 10, length 3, the
      // byte for 1 and the two-byte varint for 300, five bytes in all.
      groupIdList_.WriteTo(output, _repeated_groupIdList_codec);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      size += groupIdList_.CalculateSize(_repeated_groupIdList_codec);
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
          // Accepts field 1 both packed (10) and as one value per tag (8). AddEntriesFrom decodes
          // according to the tag just read, so either form lands in the same list.
          case 10:
          case 8: {
            groupIdList_.AddEntriesFrom(input, _repeated_groupIdList_codec);
            break;
          }
        }
      }
    }

  }

  #endregion


  #region message ResTaskTimeGiftType
  /// <summary>
  /// Returns a status submessage plus any number of TaskTimeGiftRecord entries in field 2, kept in
  /// the order received.
  /// </summary>
  public sealed class ResTaskTimeGiftType : pb::IMessage {
    private static readonly pb::MessageParser<ResTaskTimeGiftType> _parser = new pb::MessageParser<ResTaskTimeGiftType>(() => new ResTaskTimeGiftType());
    private readonly pbc::RepeatedField<TaskTimeGiftRecord> recordList_ = new pbc::RepeatedField<TaskTimeGiftRecord>();
    /// <summary>
    /// Messages cannot be packed, so each record is written as its own tag 18, a length taken from
    /// that record's CalculateSize, then its bytes.
    /// </summary>
    private static readonly pb::FieldCodec<TaskTimeGiftRecord> _repeated_recordList_codec = pb::FieldCodec.ForMessage(18, TaskTimeGiftRecord.Parser);
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ResTaskTimeGiftType> Parser { get { return _parser; } }
    /// <summary>用户请求参数</summary>
    public const int ReqStatusFieldNumber = 1;
    private ReqStatus reqStatus_;
    /// <summary>用户请求参数</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ReqStatus ReqStatus {
      get { return reqStatus_; }
      set {
        reqStatus_ = value;
      }
    }
    public const int RecordListFieldNumber = 2;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<TaskTimeGiftRecord> RecordList {
      get { return recordList_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (reqStatus_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(ReqStatus);
      }
      recordList_.WriteTo(output, _repeated_recordList_codec);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (reqStatus_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ReqStatus);
      }
      // Counts one tag byte and a length prefix for every record, so the total grows with both the
      // number of records and their contents.
      size += recordList_.CalculateSize(_repeated_recordList_codec);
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
          // Each occurrence of tag 18 parses one record through TaskTimeGiftRecord.Parser and
          // appends it to the list.
          case 18: {
            recordList_.AddEntriesFrom(input, _repeated_recordList_codec);
            break;
          }
        }
      }
    }

  }

  #endregion


  #region message ResGetTaskGiftEnterData
  /// <summary>
  /// Combines a status submessage, a list of ActivityRecord messages and a packed list of ints.
  /// When unset, only the status is null; the lists are simply empty.
  /// </summary>
  public sealed class ResGetTaskGiftEnterData : pb::IMessage {
    private static readonly pb::MessageParser<ResGetTaskGiftEnterData> _parser = new pb::MessageParser<ResGetTaskGiftEnterData>(() => new ResGetTaskGiftEnterData());
    private readonly pbc::RepeatedField<ActivityRecord> recordList_ = new pbc::RepeatedField<ActivityRecord>();
    private readonly pbc::RepeatedField<int> userCardList_ = new pbc::RepeatedField<int>();
    private static readonly pb::FieldCodec<ActivityRecord> _repeated_recordList_codec = pb::FieldCodec.ForMessage(18, ActivityRecord.Parser);
    /// <summary>
    /// Tag 26 is field 3 with wire type 2, so the card ints are written in packed form.
    /// </summary>
    private static readonly pb::FieldCodec<int> _repeated_userCardList_codec = pb::FieldCodec.ForInt32(26);
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ResGetTaskGiftEnterData> Parser { get { return _parser; } }
    /// <summary>用户请求参数</summary>
    public const int ReqStatusFieldNumber = 1;
    private ReqStatus reqStatus_;
    /// <summary>用户请求参数</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ReqStatus ReqStatus {
      get { return reqStatus_; }
      set {
        reqStatus_ = value;
      }
    }
    public const int RecordListFieldNumber = 2;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<ActivityRecord> RecordList {
      get { return recordList_; }
    }

    public const int UserCardListFieldNumber = 3;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<int> UserCardList {
      get { return userCardList_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (reqStatus_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(ReqStatus);
      }
      // Writing recordList before userCardList keeps the output in ascending field-number order.
      recordList_.WriteTo(output, _repeated_recordList_codec);
      userCardList_.WriteTo(output, _repeated_userCardList_codec);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (reqStatus_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ReqStatus);
      }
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
            recordList_.AddEntriesFrom(input, _repeated_recordList_codec);
            break;
          }
          // Tag 24 is the unpacked form of field 3 and 26 the packed form; both append to
          // userCardList.
          case 24:
          case 26: {
            userCardList_.AddEntriesFrom(input, _repeated_userCardList_codec);
            break;
          }
        }
      }
    }

  }

  #endregion


  #region message ResGetLifeLongCardBuyPage
  /// <summary>
  /// Carries eight fields mixing varint ints, a fixed 32-bit float, a string, a packed int list and
  /// a bool.
  /// </summary>
  public sealed class ResGetLifeLongCardBuyPage : pb::IMessage {
    private static readonly pb::MessageParser<ResGetLifeLongCardBuyPage> _parser = new pb::MessageParser<ResGetLifeLongCardBuyPage>(() => new ResGetLifeLongCardBuyPage());
    private readonly pbc::RepeatedField<int> iconList_ = new pbc::RepeatedField<int>();
    /// <summary>
    /// Tag 50 is field 6 with wire type 2, so the icon ints are written packed.
    /// </summary>
    private static readonly pb::FieldCodec<int> _repeated_iconList_codec = pb::FieldCodec.ForInt32(50);
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ResGetLifeLongCardBuyPage> Parser { get { return _parser; } }
    /// <summary>用户请求参数</summary>
    public const int ReqStatusFieldNumber = 1;
    private ReqStatus reqStatus_;
    /// <summary>用户请求参数</summary>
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
    public const int PirceFieldNumber = 3;
    /// <summary>
    /// Stored as a fixed four-byte float (wire type 5), so its encoded size never depends on the
    /// value.
    /// </summary>
    private float pirce_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public float Pirce {
      get { return pirce_; }
      set {
        pirce_ = value;
      }
    }
    public const int ImmediatelyGetFieldNumber = 4;
    private int immediatelyGet_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int ImmediatelyGet {
      get { return immediatelyGet_; }
      set {
        immediatelyGet_ = value;
      }
    }
    public const int DescirbeFieldNumber = 5;
    /// <summary>
    /// Starts as an empty string, and the setter throws on null through CheckNotNull.
    /// Descirbe.Length below can therefore be read without a null check.
    /// </summary>
    private string descirbe_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string Descirbe {
      get { return descirbe_; }
      set {
        descirbe_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }
    public const int IconListFieldNumber = 6;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<int> IconList {
      get { return iconList_; }
    }

    public const int IsGotFieldNumber = 7;
    private bool isGot_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool IsGot {
      get { return isGot_; }
      set {
        isGot_ = value;
      }
    }
    public const int RewardIconFieldNumber = 8;
    private int rewardIcon_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int RewardIcon {
      get { return rewardIcon_; }
      set {
        rewardIcon_ = value;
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
      // Tag 29 is field 3 with wire type 5. Negative zero compares equal to 0F and is omitted,
      // while NaN compares unequal and is written.
      if (Pirce != 0F) {
        output.WriteRawTag(29);
        output.WriteFloat(Pirce);
      }
      if (ImmediatelyGet != 0) {
        output.WriteRawTag(32);
        output.WriteInt32(ImmediatelyGet);
      }
      // Empty text is omitted. Otherwise WriteString writes the UTF-8 byte length followed by the
      // bytes.
      if (Descirbe.Length != 0) {
        output.WriteRawTag(42);
        output.WriteString(Descirbe);
      }
      // Placed between fields 5 and 7 so that the output stays in field-number order.
      iconList_.WriteTo(output, _repeated_iconList_codec);
      if (IsGot != false) {
        output.WriteRawTag(56);
        output.WriteBool(IsGot);
      }
      if (RewardIcon != 0) {
        output.WriteRawTag(64);
        output.WriteInt32(RewardIcon);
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
      if (Pirce != 0F) {
        // A set float always costs one tag byte plus four data bytes.
        size += 1 + 4;
      }
      if (ImmediatelyGet != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(ImmediatelyGet);
      }
      if (Descirbe.Length != 0) {
        // ComputeStringSize counts the length prefix plus the UTF-8 bytes, not characters; for
        // example, "ab" costs 1 + (1 + 2) = 4.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Descirbe);
      }
      size += iconList_.CalculateSize(_repeated_iconList_codec);
      if (IsGot != false) {
        size += 1 + 1;
      }
      if (RewardIcon != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(RewardIcon);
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
            IconId = input.ReadInt32();
            break;
          }
          case 29: {
            Pirce = input.ReadFloat();
            break;
          }
          case 32: {
            ImmediatelyGet = input.ReadInt32();
            break;
          }
          case 42: {
            Descirbe = input.ReadString();
            break;
          }
          // Accepts field 6 both packed (50) and unpacked (48), appending to the same icon list.
          case 50:
          case 48: {
            iconList_.AddEntriesFrom(input, _repeated_iconList_codec);
            break;
          }
          case 56: {
            IsGot = input.ReadBool();
            break;
          }
          case 64: {
            RewardIcon = input.ReadInt32();
            break;
          }
        }
      }
    }

  }

  #endregion

}

#endregion Designer generated code
