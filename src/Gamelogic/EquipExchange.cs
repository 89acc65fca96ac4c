/*
 * Defines protobuf wire messages for equipment actions. Request messages carry a user id and an
 * equipment id, plus attribute ids or a status. Response messages carry a ReqStatus result with
 * equipment, item, card or diamond data. Every class follows the same cycle: callers fill
 * properties, CalculateSize and WriteTo encode the non-default fields in field-number order, and
 * MergeFrom decodes a stream tag by tag into an instance, usually one produced by the static
 * Parser. Scalars at zero, empty strings and null nested messages are left off the wire, so a
 * reader sees default values for them. Instances share nothing except the static parsers and
 * codecs.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
#region Messages
namespace Gamelogic {

  /// <summary>
  /// 强化玩家装备
  /// </summary>
  public sealed class ReqEquipExchangeAttr : pb::IMessage {
    /// <summary>
    /// One parser per class, shared by all callers; its factory lambda builds a fresh empty
    /// instance for every parse, so decoded messages never share state with each other.
    /// </summary>
    private static readonly pb::MessageParser<ReqEquipExchangeAttr> _parser = new pb::MessageParser<ReqEquipExchangeAttr>(() => new ReqEquipExchangeAttr());

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ReqEquipExchangeAttr> Parser { get { return _parser; } }

    /// <summary>
    /// 用户id
    /// </summary>
    public const int UserIdFieldNumber = 1;
    /// <summary>
    /// Starts as the empty string rather than null, and the setter keeps it non-null, which is why
    /// WriteTo and CalculateSize read UserId.Length without a null check.
    /// </summary>
    private string userId_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string UserId {
      get { return userId_; }
      set {
        // CheckNotNull throws ArgumentNullException on null and otherwise returns the value, so
        // assigning null fails here instead of later during encoding.
        userId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>
    /// 装备id
    /// </summary>
    public const int UserEquipIdFieldNumber = 2;
    private int userEquipId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int UserEquipId {
      get { return userEquipId_; }
      set {
        userEquipId_ = value;
      }
    }

    /// <summary>
    /// 属性id列表
    /// </summary>
    public const int AttrIdListFieldNumber = 3;
    /// <summary>
    /// Tag 26 is field 3 shifted left by three bits with wire type 2 (length-delimited), so the
    /// list is written packed: one tag, a byte count, then each id as a varint.
    /// </summary>
    private static readonly pb::FieldCodec<int> _repeated_attrIdList_codec
        = pb::FieldCodec.ForInt32(26);
    /// <summary>
    /// Readonly with no setter, so callers edit the list in place with Add or Clear; decoding
    /// appends to it rather than replacing it.
    /// </summary>
    private readonly pbc::RepeatedField<int> attrIdList_ = new pbc::RepeatedField<int>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<int> AttrIdList {
      get { return attrIdList_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // An empty id is skipped entirely; tag 10 is field 1 with wire type 2, followed by a length
      // prefix and the UTF-8 bytes.
      if (UserId.Length != 0) {
        output.WriteRawTag(10);
        output.WriteString(UserId);
      }
      // Tag 16 is field 2 with varint wire type; a zero id is not written, so the receiver cannot
      // tell an id of 0 apart from an absent one.
      if (UserEquipId != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(UserEquipId);
      }
      // An empty list writes nothing at all, not even a tag or a zero length.
      attrIdList_.WriteTo(output, _repeated_attrIdList_codec);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      // Must add up exactly the bytes WriteTo emits, field for field; each "1 +" is the tag byte,
      // which fits in one byte because every field number here is below 16. Example: UserId "abc"
      // gives 1 + (1 length byte + 3) = 5.
      int size = 0;
      if (UserId.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(UserId);
      }
      if (UserEquipId != 0) {
        // Varint sizes grow with the value: 300 needs two bytes, so this adds 3. A negative id is
        // sign-extended to 64 bits and takes 10 bytes, adding 11.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(UserEquipId);
      }
      // Covers the tag, the length prefix and the packed payload together. Example: ids [1, 200]
      // give 1 + 2 = 3 payload bytes, plus one length byte and one tag byte, 5 in total; an empty
      // list adds 0.
      size += attrIdList_.CalculateSize(_repeated_attrIdList_codec);
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 once the input is exhausted, which ends the loop. Fields are applied in
      // arrival order, so a scalar that appears twice keeps its last value.
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            // Any tag not listed is skipped and dropped, including a known field number arriving
            // with a different wire type. Re-encoding the message will not reproduce such fields.
            input.SkipLastField();
            break;
          case 10: {
            // Goes through the property setter, so the non-null rule on UserId also holds for
            // decoded data.
            UserId = input.ReadString();
            break;
          }
          case 16: {
            UserEquipId = input.ReadInt32();
            break;
          }
          // Accepts both encodings of field 3: tag 24 is a single unpacked varint and tag 26 is a
          // packed block. Entries are appended, so decoding [1] and then [2] leaves [1, 2], and
          // merging into a populated instance grows the list.
          case 24:
          case 26: {
            attrIdList_.AddEntriesFrom(input, _repeated_attrIdList_codec);
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// 强化玩家装备
  /// </summary>
  public sealed class ResEquipExchangeAttr : pb::IMessage {
    private static readonly pb::MessageParser<ResEquipExchangeAttr> _parser = new pb::MessageParser<ResEquipExchangeAttr>(() => new ResEquipExchangeAttr());

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ResEquipExchangeAttr> Parser { get { return _parser; } }

    /// <summary>
    /// 请求结果
    /// </summary>
    public const int ReqStatusFieldNumber = 1;
    /// <summary>
    /// Null by default, and null means absent on the wire; the getter can return null, so readers
    /// of a decoded response must check before using it.
    /// </summary>
    private ReqStatus reqStatus_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ReqStatus ReqStatus {
      get { return reqStatus_; }
      set {
        reqStatus_ = value;
      }
    }

    /// <summary>
    /// 装备数据
    /// </summary>
    public const int NewEquipFieldNumber = 2;
    private EquipUserData newEquip_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public EquipUserData NewEquip {
      get { return newEquip_; }
      set {
        newEquip_ = value;
      }
    }

    /// <summary>
    /// 消耗道具
    /// </summary>
    public const int ChangItemFieldNumber = 3;
    private GoodData changItem_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public GoodData ChangItem {
      get { return changItem_; }
      set {
        changItem_ = value;
      }
    }

    /// <summary>
    /// 钻石
    /// </summary>
    public const int DiamondFieldNumber = 4;
    private int diamond_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Diamond {
      get { return diamond_; }
      set {
        diamond_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Message-typed fields are tested for null, not for default content. An empty ReqStatus
      // object is still written as tag 10 plus a zero length, two bytes.
      if (reqStatus_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(ReqStatus);
      }
      if (newEquip_ != null) {
        // Tag 18 is field 2 with wire type 2: a length prefix followed by the nested EquipUserData
        // bytes.
        output.WriteRawTag(18);
        output.WriteMessage(NewEquip);
      }
      if (changItem_ != null) {
        output.WriteRawTag(26);
        output.WriteMessage(ChangItem);
      }
      // Tag 32 is field 4 with varint wire type; a diamond count of 0 is omitted.
      if (Diamond != 0) {
        output.WriteRawTag(32);
        output.WriteInt32(Diamond);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (reqStatus_ != null) {
        // ComputeMessageSize includes the nested length prefix, so a ReqStatus that encodes to 5
        // bytes adds 1 + 1 + 5 = 7 here.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ReqStatus);
      }
      if (newEquip_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(NewEquip);
      }
      if (changItem_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ChangItem);
      }
      if (Diamond != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Diamond);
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
            // A new instance is created only when none exists. Otherwise ReadMessage merges into
            // the current object, so repeated occurrences of field 1 combine field by field, and a
            // ReqStatus a caller assigned earlier is changed in place.
            if (reqStatus_ == null) {
              reqStatus_ = new ReqStatus();
            }
            input.ReadMessage(reqStatus_);
            break;
          }
          case 18: {
            if (newEquip_ == null) {
              // Same create-or-merge rule as field 1, applied to the nested equipment data.
              newEquip_ = new EquipUserData();
            }
            input.ReadMessage(newEquip_);
            break;
          }
          case 26: {
            if (changItem_ == null) {
              // The consumed-item record is merged the same way; it stays null if field 3 never
              // arrives.
              changItem_ = new GoodData();
            }
            input.ReadMessage(changItem_);
            break;
          }
          case 32: {
            // A plain overwrite, so the last occurrence of field 4 wins.
            Diamond = input.ReadInt32();
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// 处于锁定状态的装备不能强化
  /// </summary>
  public sealed class ReqEquipLock : pb::IMessage {
    private static readonly pb::MessageParser<ReqEquipLock> _parser = new pb::MessageParser<ReqEquipLock>(() => new ReqEquipLock());

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ReqEquipLock> Parser { get { return _parser; } }

    /// <summary>
    /// 用户id
    /// </summary>
    public const int UserIdFieldNumber = 1;
    private string userId_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string UserId {
      get { return userId_; }
      set {
        userId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>
    /// 装备id
    /// </summary>
    public const int UserEquipIdFieldNumber = 2;
    private int userEquipId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int UserEquipId {
      get { return userEquipId_; }
      set {
        userEquipId_ = value;
      }
    }

    /// <summary>
    /// 状态
    /// </summary>
    public const int StatusFieldNumber = 3;
    /// <summary>
    /// A bare int with no named values in this message; because 0 is never written, a status of 0
    /// and an absent status decode the same.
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
      if (UserId.Length != 0) {
        output.WriteRawTag(10);
        output.WriteString(UserId);
      }
      if (UserEquipId != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(UserEquipId);
      }
      if (Status != 0) {
        // Tag 24 is field 3 with varint wire type; in this message field 3 is a single value, so
        // no packed form is expected.
        output.WriteRawTag(24);
        output.WriteInt32(Status);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (UserId.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(UserId);
      }
      if (UserEquipId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(UserEquipId);
      }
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
            UserId = input.ReadString();
            break;
          }
          case 16: {
            UserEquipId = input.ReadInt32();
            break;
          }
          case 24: {
            Status = input.ReadInt32();
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// Response to the lock request: carries the result at field 1 and echoes back the equipment id
  /// and status at fields 2 and 3, with the same tags the request uses for those two.
  /// </summary>
  public sealed class ResEquipLock : pb::IMessage {
    private static readonly pb::MessageParser<ResEquipLock> _parser = new pb::MessageParser<ResEquipLock>(() => new ResEquipLock());

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ResEquipLock> Parser { get { return _parser; } }

    /// <summary>
    /// 请求结果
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

    /// <summary>
    /// 装备ID
    /// </summary>
    public const int UserEquipIdFieldNumber = 2;
    private int userEquipId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int UserEquipId {
      get { return userEquipId_; }
      set {
        userEquipId_ = value;
      }
    }

    /// <summary>
    /// 装备状态
    /// </summary>
    public const int StatusFieldNumber = 3;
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
      // Written first because WriteTo emits fields in ascending field-number order; decoders
      // accept any order, but CalculateSize and WriteTo must agree on which fields appear.
      if (reqStatus_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(ReqStatus);
      }
      if (UserEquipId != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(UserEquipId);
      }
      // Status 0 is omitted, so a decoded response shows 0 both when the server sent 0 and when it
      // sent nothing.
      if (Status != 0) {
        output.WriteRawTag(24);
        output.WriteInt32(Status);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (reqStatus_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ReqStatus);
      }
      if (UserEquipId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(UserEquipId);
      }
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
            // Create-or-merge, as in the other responses; parsing a fresh instance from Parser
            // always starts this field at null.
            if (reqStatus_ == null) {
              reqStatus_ = new ReqStatus();
            }
            input.ReadMessage(reqStatus_);
            break;
          }
          case 16: {
            UserEquipId = input.ReadInt32();
            break;
          }
          case 24: {
            Status = input.ReadInt32();
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// 扩展卡片数量
  /// </summary>
  public sealed class ResEquipCapExtend : pb::IMessage {
    private static readonly pb::MessageParser<ResEquipCapExtend> _parser = new pb::MessageParser<ResEquipCapExtend>(() => new ResEquipCapExtend());

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ResEquipCapExtend> Parser { get { return _parser; } }

    /// <summary>
    /// 请求结果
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

    /// <summary>
    /// 使用扩展卡片种类
    /// </summary>
    public const int UseCardTypeFieldNumber = 2;
    /// <summary>
    /// Tag 18 is field 2 with wire type 2, so the card types are written packed, in the same way as
    /// the attribute id list in the first request.
    /// </summary>
    private static readonly pb::FieldCodec<int> _repeated_useCardType_codec
        = pb::FieldCodec.ForInt32(18);
    /// <summary>
    /// No setter; the list is filled through Add or by decoding, and stays empty rather than null
    /// when nothing was received.
    /// </summary>
    private readonly pbc::RepeatedField<int> useCardType_ = new pbc::RepeatedField<int>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<int> UseCardType {
      get { return useCardType_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (reqStatus_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(ReqStatus);
      }
      // Writes nothing when the list is empty, so a response with only a result is just the
      // ReqStatus field.
      useCardType_.WriteTo(output, _repeated_useCardType_codec);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (reqStatus_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ReqStatus);
      }
      // For card types [3, 4] this adds 1 tag byte + 1 length byte + 2 payload bytes = 4.
      size += useCardType_.CalculateSize(_repeated_useCardType_codec);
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
          // Tag 16 is one unpacked value of field 2 and tag 18 is a packed block; both append to
          // the same list.
          case 16:
          case 18: {
            useCardType_.AddEntriesFrom(input, _repeated_useCardType_codec);
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// 查询兑换消耗
  /// </summary>
  public sealed class ReqEquipExchangeConsume : pb::IMessage {
    /// <summary>
    /// Asks for the cost of an exchange; the wire layout, user id at field 1 and equipment id at
    /// field 2, is identical to ReqEquipExchangeCall's.
    /// </summary>
    private static readonly pb::MessageParser<ReqEquipExchangeConsume> _parser = new pb::MessageParser<ReqEquipExchangeConsume>(() => new ReqEquipExchangeConsume());

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ReqEquipExchangeConsume> Parser { get { return _parser; } }

    /// <summary>
    /// 用户id
    /// </summary>
    public const int UserIdFieldNumber = 1;
    private string userId_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string UserId {
      get { return userId_; }
      set {
        userId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>
    /// 装备id
    /// </summary>
    public const int UserEquipIdFieldNumber = 2;
    private int userEquipId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int UserEquipId {
      get { return userEquipId_; }
      set {
        userEquipId_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Same encoding as the other requests: an empty id and a zero equipment id are skipped, so
      // an untouched instance serializes to zero bytes.
      if (UserId.Length != 0) {
        output.WriteRawTag(10);
        output.WriteString(UserId);
      }
      if (UserEquipId != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(UserEquipId);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (UserId.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(UserId);
      }
      if (UserEquipId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(UserEquipId);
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
            UserId = input.ReadString();
            break;
          }
          case 16: {
            UserEquipId = input.ReadInt32();
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// 查询兑换消耗结果
  /// </summary>
  public sealed class ResEquipExchangeConsume : pb::IMessage {
    private static readonly pb::MessageParser<ResEquipExchangeConsume> _parser = new pb::MessageParser<ResEquipExchangeConsume>(() => new ResEquipExchangeConsume());

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ResEquipExchangeConsume> Parser { get { return _parser; } }

    /// <summary>
    /// 请求结果
    /// </summary>
    public const int ReqStatusFieldNumber = 1;
    /// <summary>
    /// The result status of the cost query; null until set or decoded.
    /// </summary>
    private ReqStatus reqStatus_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ReqStatus ReqStatus {
      get { return reqStatus_; }
      set {
        reqStatus_ = value;
      }
    }

    /// <summary>
    /// 转换消耗
    /// </summary>
    public const int ConsumeFieldNumber = 2;
    /// <summary>
    /// The item cost as a nested GoodData; null means no item cost was sent.
    /// </summary>
    private GoodData consume_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public GoodData Consume {
      get { return consume_; }
      set {
        consume_ = value;
      }
    }

    /// <summary>
    /// 钻石
    /// </summary>
    public const int DiamondFieldNumber = 3;
    private int diamond_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Diamond {
      get { return diamond_; }
      set {
        diamond_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (reqStatus_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(ReqStatus);
      }
      if (consume_ != null) {
        output.WriteRawTag(18);
        output.WriteMessage(Consume);
      }
      // Tag 24 here is Diamond at field 3, varint. Tags are per message, so the same number means
      // Status in the lock messages and Diamond in the cost messages.
      if (Diamond != 0) {
        output.WriteRawTag(24);
        output.WriteInt32(Diamond);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (reqStatus_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ReqStatus);
      }
      if (consume_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Consume);
      }
      // Matches the WriteTo condition above; if the two disagree, a length prefix computed from
      // CalculateSize would not match the bytes written.
      if (Diamond != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Diamond);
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
            // Create-or-merge for the cost item, as in the other nested fields.
            if (consume_ == null) {
              consume_ = new GoodData();
            }
            input.ReadMessage(consume_);
            break;
          }
          case 24: {
            // Last occurrence wins; a missing field leaves the value at 0.
            Diamond = input.ReadInt32();
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// 调用兑换消耗
  /// </summary>
  public sealed class ReqEquipExchangeCall : pb::IMessage {
    /// <summary>
    /// Performs the exchange whose cost ReqEquipExchangeConsume queries. The bytes are laid out
    /// exactly like that query, so the receiver has to learn which of the two it holds from context
    /// outside the message bytes.
    /// </summary>
    private static readonly pb::MessageParser<ReqEquipExchangeCall> _parser = new pb::MessageParser<ReqEquipExchangeCall>(() => new ReqEquipExchangeCall());

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ReqEquipExchangeCall> Parser { get { return _parser; } }

    /// <summary>
    /// 用户id
    /// </summary>
    public const int UserIdFieldNumber = 1;
    private string userId_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string UserId {
      get { return userId_; }
      set {
        userId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>
    /// 装备id
    /// </summary>
    public const int UserEquipIdFieldNumber = 2;
    private int userEquipId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int UserEquipId {
      get { return userEquipId_; }
      set {
        userEquipId_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // An untouched request encodes to zero bytes; setting UserId "u1" and UserEquipId 5 gives 4
      // + 2 = 6 bytes.
      if (UserId.Length != 0) {
        output.WriteRawTag(10);
        output.WriteString(UserId);
      }
      if (UserEquipId != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(UserEquipId);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (UserId.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(UserId);
      }
      if (UserEquipId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(UserEquipId);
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
            UserId = input.ReadString();
            break;
          }
          case 16: {
            UserEquipId = input.ReadInt32();
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// 调用兑换消耗结果
  /// </summary>
  public sealed class ResEquipExchangeCall : pb::IMessage {
    /// <summary>
    /// Shares its field layout and tags with ResEquipExchangeAttr, except that field 4 is named
    /// CurDiamond here.
    /// </summary>
    private static readonly pb::MessageParser<ResEquipExchangeCall> _parser = new pb::MessageParser<ResEquipExchangeCall>(() => new ResEquipExchangeCall());

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ResEquipExchangeCall> Parser { get { return _parser; } }

    /// <summary>
    /// 请求结果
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

    /// <summary>
    /// 装备数据
    /// </summary>
    public const int NewEquipFieldNumber = 2;
    private EquipUserData newEquip_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public EquipUserData NewEquip {
      get { return newEquip_; }
      set {
        newEquip_ = value;
      }
    }

    /// <summary>
    /// 消耗道具
    /// </summary>
    public const int ChangItemFieldNumber = 3;
    private GoodData changItem_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public GoodData ChangItem {
      get { return changItem_; }
      set {
        changItem_ = value;
      }
    }

    /// <summary>
    /// 钻石
    /// </summary>
    public const int CurDiamondFieldNumber = 4;
    /// <summary>
    /// Field 4, varint; 0 is not written and reads back as 0.
    /// </summary>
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
      // Each nested message is written only when its reference is non-null, in field order 1, 2,
      // 3, followed by the diamond scalar.
      if (reqStatus_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(ReqStatus);
      }
      if (newEquip_ != null) {
        output.WriteRawTag(18);
        output.WriteMessage(NewEquip);
      }
      if (changItem_ != null) {
        output.WriteRawTag(26);
        output.WriteMessage(ChangItem);
      }
      if (CurDiamond != 0) {
        output.WriteRawTag(32);
        output.WriteInt32(CurDiamond);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (reqStatus_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ReqStatus);
      }
      if (newEquip_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(NewEquip);
      }
      if (changItem_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ChangItem);
      }
      // One tag byte plus the varint length; for example, 1000 diamonds takes 2 bytes, adding 3.
      if (CurDiamond != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(CurDiamond);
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
            // Merges rather than replaces; call MergeFrom on a fresh instance when a clean decoded
            // result is needed.
            if (reqStatus_ == null) {
              reqStatus_ = new ReqStatus();
            }
            input.ReadMessage(reqStatus_);
            break;
          }
          case 18: {
            if (newEquip_ == null) {
              newEquip_ = new EquipUserData();
            }
            input.ReadMessage(newEquip_);
            break;
          }
          case 26: {
            // The consumed item of the exchange is decoded into a new GoodData only when none is
            // held yet.
            if (changItem_ == null) {
              changItem_ = new GoodData();
            }
            input.ReadMessage(changItem_);
            break;
          }
          case 32: {
            // Overwrites any earlier value; a stream without tag 32 leaves CurDiamond unchanged,
            // which is 0 on a fresh instance.
            CurDiamond = input.ReadInt32();
            break;
          }
        }
      }
    }

  }

}

#endregion
