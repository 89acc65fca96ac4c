/*
 * Defines protocol-buffer messages for a pet reset reply and for putting equipment on and taking
 * it off a hero, both singly and as a list. Each class has one shared static parser, properties
 * tied to field-number constants, and three methods that must agree on the wire format. WriteTo
 * emits each set field as a one-byte tag followed by its value, in ascending field order.
 * CalculateSize predicts exactly how many bytes WriteTo will emit. MergeFrom reads tags until the
 * input ends and folds each value into the current instance. Zero numbers, empty strings and null
 * sub-messages are skipped on write, so a reader cannot tell them from absent fields.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
namespace Gamelogic {

  /// <summary>回复宠物重置信息</summary>
  public sealed class ResPetReset : pb::IMessage {
    /// <summary>
    /// Created once and shared by all callers; its factory lambda supplies a new empty ResPetReset
    /// for each parse, which the parser then fills through MergeFrom.
    /// </summary>
    private static readonly pb::MessageParser<ResPetReset> _parser = new pb::MessageParser<ResPetReset>(() => new ResPetReset());

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ResPetReset> Parser { get { return _parser; } }

    /// <summary>操作状态</summary>
    public const int ReqStatusFieldNumber = 1;
    /// <summary>
    /// Null means the status is absent, and WriteTo then omits field 1; the setter stores the given
    /// reference as is, so later changes to that object show up in this message.
    /// </summary>
    private ReqStatus reqStatus_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ReqStatus ReqStatus {
      get { return reqStatus_; }
      set {
        reqStatus_ = value;
      }
    }

    /// <summary>新的宠物信息</summary>
    public const int NewPetFieldNumber = 2;
    /// <summary>
    /// Nested pet message written under tag 18 (field 2, wire type 2); like the status, null leaves
    /// it out of the output.
    /// </summary>
    private UserPetInfo newPet_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public UserPetInfo NewPet {
      get { return newPet_; }
      set {
        newPet_ = value;
      }
    }

    /// <summary>操作类型</summary>
    public const int TypeFieldNumber = 3;
    /// <summary>
    /// Written as a varint under tag 24 (field 3 &lt;&lt; 3 | wire type 0); zero is the default and
    /// is never written, so a zero Type and a missing one read back the same.
    /// </summary>
    private int type_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Type {
      get { return type_; }
      set {
        type_ = value;
      }
    }

    /// <summary>输出金币</summary>
    public const int OutputGoldFieldNumber = 4;
    /// <summary>
    /// Written as a fixed 64-bit value under tag 33 (4 &lt;&lt; 3 | 1); WriteTo tests it with !=
    /// 0D, so negative zero is dropped and reads back as 0, while NaN is still written.
    /// </summary>
    private double outputGold_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public double OutputGold {
      get { return outputGold_; }
      set {
        outputGold_ = value;
      }
    }

    /// <summary>输出的道具列表</summary>
    public const int OutputItemListFieldNumber = 5;
    /// <summary>
    /// Exposed without a setter, so callers fill or clear this list but cannot replace it; each
    /// GoodData element goes out as its own length-delimited record under tag 42.
    /// </summary>
    private readonly pbc::RepeatedField<global::Gamelogic.GoodData> outputItemList_ = new pbc::RepeatedField<global::Gamelogic.GoodData>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::Gamelogic.GoodData> OutputItemList {
      get { return outputItemList_; }
    }

    /// <summary>返还金币</summary>
    public const int GoldFieldNumber = 6;
    private double gold_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public double Gold {
      get { return gold_; }
      set {
        gold_ = value;
      }
    }

    /// <summary>返还的道具列表</summary>
    public const int ItemListFieldNumber = 7;
    /// <summary>
    /// Same shape as OutputItemList but under field 7, tag 58 (7 &lt;&lt; 3 | 2), so the two
    /// GoodData lists stay separate on the wire.
    /// </summary>
    private readonly pbc::RepeatedField<global::Gamelogic.GoodData> itemList_ = new pbc::RepeatedField<global::Gamelogic.GoodData>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::Gamelogic.GoodData> ItemList {
      get { return itemList_; }
    }

    /// <summary>重置消耗</summary>
    public const int ResetConsumeFieldNumber = 8;
    /// <summary>
    /// Single GoodData message under tag 66 (field 8, wire type 2); null omits it.
    /// </summary>
    private global::Gamelogic.GoodData resetConsume_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Gamelogic.GoodData ResetConsume {
      get { return resetConsume_; }
      set {
        resetConsume_ = value;
      }
    }

    /// <summary>当前钻石数量</summary>
    public const int CurDiamondFieldNumber = 9;
    /// <summary>
    /// Varint under tag 72 (9 &lt;&lt; 3 | 0); zero is not written.
    /// </summary>
    private int curDiamond_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CurDiamond {
      get { return curDiamond_; }
      set {
        curDiamond_ = value;
      }
    }

    /// <summary>
    /// Every field number here is at most 15, so each tag fits in one byte. A message left entirely
    /// at its defaults writes zero bytes.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (reqStatus_ != null) {
        // 10 is field 1 with wire type 2; WriteMessage puts the length of the ReqStatus bytes in
        // front of them so the reader knows where the nested message ends.
        output.WriteRawTag(10);
        output.WriteMessage(ReqStatus);
      }
      if (newPet_ != null) {
        output.WriteRawTag(18);
        output.WriteMessage(NewPet);
      }
      if (Type != 0) {
        output.WriteRawTag(24);
        output.WriteInt32(Type);
      }
      if (OutputGold != 0D) {
        // The double follows the tag as eight little-endian bytes, whatever its value.
        output.WriteRawTag(33);
        output.WriteDouble(OutputGold);
      }
      // Writes one tag-42 record per element and nothing for an empty list, which is why this line
      // needs no presence check unlike the scalar fields around it.
      outputItemList_.WriteTo(output, _repeated_outputItemList_codec);
      if (Gold != 0D) {
        output.WriteRawTag(49);
        output.WriteDouble(Gold);
      }
      itemList_.WriteTo(output, _repeated_itemList_codec);
      if (resetConsume_ != null) {
        output.WriteRawTag(66);
        output.WriteMessage(ResetConsume);
      }
      if (CurDiamond != 0) {
        output.WriteRawTag(72);
        output.WriteInt32(CurDiamond);
      }
    }

    /// <summary>
    /// Must mirror WriteTo branch for branch, with the same skip tests and one tag byte per field;
    /// otherwise a length prefix computed from it would not match the bytes written. Example: Type
    /// = 5 and CurDiamond = 300 with all else default gives (1 + 1) + (1 + 2) = 5 bytes, since 300
    /// needs two varint bytes.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (reqStatus_ != null) {
        // ComputeMessageSize counts the nested message's bytes plus its own length prefix but not
        // the tag, hence the separate 1.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ReqStatus);
      }
      if (newPet_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(NewPet);
      }
      if (Type != 0) {
        // A negative int32 is sign-extended to 64 bits and always takes 10 varint bytes, so Type =
        // -1 costs 1 + 10 = 11 bytes.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Type);
      }
      if (OutputGold != 0D) {
        // One tag byte plus the fixed eight bytes of a double.
        size += 1 + 8;
      }
      // Adds one tag byte, a length prefix and the body for every element; an empty list adds 0.
      size += outputItemList_.CalculateSize(_repeated_outputItemList_codec);
      if (Gold != 0D) {
        size += 1 + 8;
      }
      size += itemList_.CalculateSize(_repeated_itemList_codec);
      if (resetConsume_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ResetConsume);
      }
      if (CurDiamond != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(CurDiamond);
      }
      return size;
    }

    /// <summary>
    /// The codec carries tag 42 (5 &lt;&lt; 3 | 2) and GoodData's parser, and is used both to write
    /// and to read the OutputItemList elements.
    /// </summary>
    private static readonly pb::FieldCodec<global::Gamelogic.GoodData> _repeated_outputItemList_codec
        = pb::FieldCodec.ForMessage(42, global::Gamelogic.GoodData.Parser);
    /// <summary>
    /// Tag 58 (7 &lt;&lt; 3 | 2) for ItemList; keeping this separate from the tag-42 codec is what
    /// keeps returned items apart from output items.
    /// </summary>
    private static readonly pb::FieldCodec<global::Gamelogic.GoodData> _repeated_itemList_codec
        = pb::FieldCodec.ForMessage(58, global::Gamelogic.GoodData.Parser);

    /// <summary>
    /// Merges instead of replacing. Scalars change only when their field appears in the input,
    /// nested messages are merged into any instance already held, and list entries are appended
    /// after existing ones. Reading into a reused object therefore keeps its old list items unless
    /// the caller clears them first.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of the input, which ends the loop; a scalar field that
      // appears twice is simply handled twice, so the last value wins.
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            // Tags not listed below, such as fields unknown to this class, are skipped and their
            // data discarded, so re-serializing the message will not carry them.
            input.SkipLastField();
            break;
          case 10: {
            // The instance is created only the first time field 1 is seen; a second occurrence is
            // merged into the same ReqStatus instead of replacing it.
            if (reqStatus_ == null) {
              reqStatus_ = new global::Gamelogic.ReqStatus();
            }
            input.ReadMessage(reqStatus_);
            break;
          }
          case 18: {
            if (newPet_ == null) {
              newPet_ = new global::Gamelogic.UserPetInfo();
            }
            input.ReadMessage(newPet_);
            break;
          }
          case 24: {
            Type = input.ReadInt32();
            break;
          }
          case 33: {
            OutputGold = input.ReadDouble();
            break;
          }
          case 42: {
            // Each tag-42 record appends one GoodData, so records scattered through the stream
            // still end up in one list in arrival order.
            outputItemList_.AddEntriesFrom(input, _repeated_outputItemList_codec);
            break;
          }
          case 49: {
            Gold = input.ReadDouble();
            break;
          }
          case 58: {
            itemList_.AddEntriesFrom(input, _repeated_itemList_codec);
            break;
          }
          case 66: {
            if (resetConsume_ == null) {
              resetConsume_ = new global::Gamelogic.GoodData();
            }
            // Same create-once-then-merge pattern as fields 1 and 2, applied to the consumption
            // item under tag 66.
            input.ReadMessage(resetConsume_);
            break;
          }
          case 72: {
            CurDiamond = input.ReadInt32();
            break;
          }
        }
      }
    }

  }

  /// <summary>穿戴装备请求</summary>
  public sealed class ReqWearEquip : pb::IMessage {
    /// <summary>
    /// Shared parser that creates an empty ReqWearEquip per parse and fills it through MergeFrom.
    /// </summary>
    private static readonly pb::MessageParser<ReqWearEquip> _parser = new pb::MessageParser<ReqWearEquip>(() => new ReqWearEquip());

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ReqWearEquip> Parser { get { return _parser; } }

    /// <summary>userId</summary>
    public const int UserIdFieldNumber = 1;
    /// <summary>
    /// Starts as an empty string rather than null, so WriteTo and CalculateSize can read Length
    /// directly; the setter's CheckNotNull throws ArgumentNullException on null to keep that true.
    /// </summary>
    private string userId_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string UserId {
      get { return userId_; }
      set {
        userId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>英雄ID</summary>
    public const int UserHeroIDFieldNumber = 2;
    /// <summary>
    /// Varint under tag 16 (2 &lt;&lt; 3 | 0); zero is treated as unset.
    /// </summary>
    private int userHeroID_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int UserHeroID {
      get { return userHeroID_; }
      set {
        userHeroID_ = value;
      }
    }

    /// <summary>装备ID</summary>
    public const int UserEquipIDFieldNumber = 3;
    /// <summary>
    /// Varint under tag 24 (3 &lt;&lt; 3 | 0); zero is treated as unset.
    /// </summary>
    private int userEquipID_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int UserEquipID {
      get { return userEquipID_; }
      set {
        userEquipID_ = value;
      }
    }

    /// <summary>
    /// UserId goes out under tag 10 as a length prefix followed by its UTF-8 bytes, then the two
    /// ids as varints; an empty UserId or a zero id is left out.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (UserId.Length != 0) {
        output.WriteRawTag(10);
        output.WriteString(UserId);
      }
      if (UserHeroID != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(UserHeroID);
      }
      if (UserEquipID != 0) {
        output.WriteRawTag(24);
        output.WriteInt32(UserEquipID);
      }
    }

    /// <summary>
    /// Example: UserId "u1", UserHeroID 7 and UserEquipID 0 give (1 + 1 + 2) + (1 + 1) = 6 bytes,
    /// since ComputeStringSize counts the length prefix plus the UTF-8 bytes.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (UserId.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(UserId);
      }
      if (UserHeroID != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(UserHeroID);
      }
      if (UserEquipID != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(UserEquipID);
      }
      return size;
    }

    /// <summary>
    /// Values are assigned through the property setters, so the string passes the same null check
    /// as caller-set values, and a repeated field overwrites the earlier one.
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
            UserId = input.ReadString();
            break;
          }
          case 16: {
            UserHeroID = input.ReadInt32();
            break;
          }
          case 24: {
            UserEquipID = input.ReadInt32();
            break;
          }
        }
      }
    }
  }

  /// <summary>穿戴装备回复</summary>
  public sealed class ResWearEquip : pb::IMessage {
    /// <summary>
    /// Shared parser for ResWearEquip, used the same way as the request's.
    /// </summary>
    private static readonly pb::MessageParser<ResWearEquip> _parser = new pb::MessageParser<ResWearEquip>(() => new ResWearEquip());

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ResWearEquip> Parser { get { return _parser; } }

    /// <summary>操作状态</summary>
    public const int ReqStatusFieldNumber = 1;
    /// <summary>
    /// Unlike the request, field 1 here is a nested status message rather than a user id string;
    /// null omits it.
    /// </summary>
    private global::Gamelogic.ReqStatus reqStatus_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Gamelogic.ReqStatus ReqStatus {
      get { return reqStatus_; }
      set {
        reqStatus_ = value;
      }
    }

    /// <summary>英雄ID</summary>
    public const int UserHeroIDFieldNumber = 2;
    private int userHeroID_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int UserHeroID {
      get { return userHeroID_; }
      set {
        userHeroID_ = value;
      }
    }

    /// <summary>装备ID</summary>
    public const int UserEquipIDFieldNumber = 3;
    private int userEquipID_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int UserEquipID {
      get { return userEquipID_; }
      set {
        userEquipID_ = value;
      }
    }

    /// <summary>
    /// Same tags as ReqWearEquip (10, 16, 24), but tag 10 now carries a nested message, so bytes
    /// from the request cannot be read into this reply as a sensible status.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (reqStatus_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(ReqStatus);
      }
      if (UserHeroID != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(UserHeroID);
      }
      if (UserEquipID != 0) {
        output.WriteRawTag(24);
        output.WriteInt32(UserEquipID);
      }
    }

    /// <summary>
    /// Counts the status as one tag byte plus the nested message with its length prefix, then one
    /// tag byte plus a varint for each non-zero id.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (reqStatus_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ReqStatus);
      }
      if (UserHeroID != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(UserHeroID);
      }
      if (UserEquipID != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(UserEquipID);
      }
      return size;
    }

    /// <summary>
    /// The status is created on first sight and merged on later ones; the ids are overwritten by
    /// each occurrence.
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
            UserHeroID = input.ReadInt32();
            break;
          }
          case 24: {
            UserEquipID = input.ReadInt32();
            break;
          }
        }
      }
    }
  }

  /// <summary>卸下装备请求</summary>
  public sealed class ReqTakeoffEquip : pb::IMessage {
    /// <summary>
    /// Shared parser for ReqTakeoffEquip.
    /// </summary>
    private static readonly pb::MessageParser<ReqTakeoffEquip> _parser = new pb::MessageParser<ReqTakeoffEquip>(() => new ReqTakeoffEquip());

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ReqTakeoffEquip> Parser { get { return _parser; } }

    /// <summary>userId</summary>
    public const int UserIdFieldNumber = 1;
    /// <summary>
    /// Defaults to an empty string; the setter rejects null so the Length checks below stay valid.
    /// </summary>
    private string userId_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string UserId {
      get { return userId_; }
      set {
        userId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>英雄ID</summary>
    public const int UserHeroIDFieldNumber = 2;
    private int userHeroID_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int UserHeroID {
      get { return userHeroID_; }
      set {
        userHeroID_ = value;
      }
    }

    /// <summary>装备种类</summary>
    public const int EquipTypeFieldNumber = 3;
    /// <summary>
    /// Field 3 holds an equipment type here but uses the same tag 24 as UserEquipID in
    /// ReqWearEquip, so bytes of either request parse into the other without error; the receiver
    /// must already know which message it expects.
    /// </summary>
    private int equipType_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int EquipType {
      get { return equipType_; }
      set {
        equipType_ = value;
      }
    }

    /// <summary>
    /// Writes the user id, hero id and equipment type in field order, skipping each that is empty
    /// or zero.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (UserId.Length != 0) {
        output.WriteRawTag(10);
        output.WriteString(UserId);
      }
      if (UserHeroID != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(UserHeroID);
      }
      if (EquipType != 0) {
        output.WriteRawTag(24);
        output.WriteInt32(EquipType);
      }
    }

    /// <summary>
    /// Example: an empty UserId, UserHeroID 1 and EquipType 2 give (1 + 1) + (1 + 1) = 4 bytes.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (UserId.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(UserId);
      }
      if (UserHeroID != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(UserHeroID);
      }
      if (EquipType != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(EquipType);
      }
      return size;
    }

    /// <summary>
    /// Reads the three fields through their setters; unknown tags are skipped.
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
            UserId = input.ReadString();
            break;
          }
          case 16: {
            UserHeroID = input.ReadInt32();
            break;
          }
          case 24: {
            EquipType = input.ReadInt32();
            break;
          }
        }
      }
    }
  }

  /// <summary>卸下装备回复</summary>
  public sealed class ResTakeoffEquip : pb::IMessage {
    /// <summary>
    /// Shared parser for ResTakeoffEquip.
    /// </summary>
    private static readonly pb::MessageParser<ResTakeoffEquip> _parser = new pb::MessageParser<ResTakeoffEquip>(() => new ResTakeoffEquip());

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ResTakeoffEquip> Parser { get { return _parser; } }

    /// <summary>操作状态</summary>
    public const int ReqStatusFieldNumber = 1;
    /// <summary>
    /// Nested status under tag 10; null omits it.
    /// </summary>
    private global::Gamelogic.ReqStatus reqStatus_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Gamelogic.ReqStatus ReqStatus {
      get { return reqStatus_; }
      set {
        reqStatus_ = value;
      }
    }

    /// <summary>英雄ID</summary>
    public const int UserHeroIDFieldNumber = 2;
    private int userHeroID_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int UserHeroID {
      get { return userHeroID_; }
      set {
        userHeroID_ = value;
      }
    }

    /// <summary>装备种类</summary>
    public const int EquipTypeFieldNumber = 3;
    /// <summary>
    /// Echoes the request's field 3 layout, a varint under tag 24, so the reply carries the same
    /// equipment type value.
    /// </summary>
    private int equipType_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int EquipType {
      get { return equipType_; }
      set {
        equipType_ = value;
      }
    }

    /// <summary>
    /// Status first, then the two varints, each skipped when null or zero.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (reqStatus_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(ReqStatus);
      }
      if (UserHeroID != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(UserHeroID);
      }
      if (EquipType != 0) {
        output.WriteRawTag(24);
        output.WriteInt32(EquipType);
      }
    }

    /// <summary>
    /// Mirrors WriteTo so that a nested or length-prefixed use of this message gets the right byte
    /// count.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (reqStatus_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ReqStatus);
      }
      if (UserHeroID != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(UserHeroID);
      }
      if (EquipType != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(EquipType);
      }
      return size;
    }

    /// <summary>
    /// Merges the status into any existing instance; the integer fields take the last value read.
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
            UserHeroID = input.ReadInt32();
            break;
          }
          case 24: {
            EquipType = input.ReadInt32();
            break;
          }
        }
      }
    }
  }

  /// <summary>自动穿戴装备请求</summary>
  public sealed class ReqWearEquipAuto : pb::IMessage {
    /// <summary>
    /// Shared parser for ReqWearEquipAuto.
    /// </summary>
    private static readonly pb::MessageParser<ReqWearEquipAuto> _parser = new pb::MessageParser<ReqWearEquipAuto>(() => new ReqWearEquipAuto());

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ReqWearEquipAuto> Parser { get { return _parser; } }

    /// <summary>userId</summary>
    public const int UserIdFieldNumber = 1;
    /// <summary>
    /// Defaults to empty; a null assignment throws instead of being stored.
    /// </summary>
    private string userId_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string UserId {
      get { return userId_; }
      set {
        userId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>英雄ID</summary>
    public const int UserHeroIDFieldNumber = 2;
    private int userHeroID_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int UserHeroID {
      get { return userHeroID_; }
      set {
        userHeroID_ = value;
      }
    }

    /// <summary>装备ID列表</summary>
    public const int EquipIDListFieldNumber = 3;
    /// <summary>
    /// A list of ids rather than a single one; written packed under tag 26 (3 &lt;&lt; 3 | 2) as
    /// one length-prefixed run of varints.
    /// </summary>
    private readonly pbc::RepeatedField<int> equipIDList_ = new pbc::RepeatedField<int>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<int> EquipIDList {
      get { return equipIDList_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (UserId.Length != 0) {
        output.WriteRawTag(10);
        output.WriteString(UserId);
      }
      if (UserHeroID != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(UserHeroID);
      }
      // A non-empty list is written once as tag 26, the total byte length, then each id as a
      // varint; an empty list writes nothing.
      equipIDList_.WriteTo(output, _repeated_equipIDList_codec);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (UserId.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(UserId);
      }
      if (UserHeroID != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(UserHeroID);
      }
      // Example: ids 1, 2 and 300 take 1 + 1 + 2 = 4 payload bytes, plus one length byte and one
      // tag byte, for 6 in total.
      size += equipIDList_.CalculateSize(_repeated_equipIDList_codec);
      return size;
    }

    /// <summary>
    /// Tag 26 marks the list as packed; the same codec also decodes unpacked entries when MergeFrom
    /// hands it tag 24.
    /// </summary>
    private static readonly pb::FieldCodec<int> _repeated_equipIDList_codec
        = pb::FieldCodec.ForInt32(26);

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
            UserHeroID = input.ReadInt32();
            break;
          }
          // Tag 24 is the unpacked form with one varint per record, and 26 the packed form;
          // accepting both lets this class read lists from writers using either encoding, and each
          // adds to the existing list.
          case 24:
          case 26: {
            equipIDList_.AddEntriesFrom(input, _repeated_equipIDList_codec);
            break;
          }
        }
      }
    }

  }

  /// <summary>自动穿戴装备回复</summary>
  public sealed class ResWearEquipAuto : pb::IMessage {
    /// <summary>
    /// Shared parser for ResWearEquipAuto.
    /// </summary>
    private static readonly pb::MessageParser<ResWearEquipAuto> _parser = new pb::MessageParser<ResWearEquipAuto>(() => new ResWearEquipAuto());

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ResWearEquipAuto> Parser { get { return _parser; } }

    /// <summary>操作状态</summary>
    public const int ReqStatusFieldNumber = 1;
    /// <summary>
    /// Nested status under tag 10; left null, it is not written.
    /// </summary>
    private global::Gamelogic.ReqStatus reqStatus_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Gamelogic.ReqStatus ReqStatus {
      get { return reqStatus_; }
      set {
        reqStatus_ = value;
      }
    }

    /// <summary>英雄ID</summary>
    public const int UserHeroIDFieldNumber = 2;
    private int userHeroID_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int UserHeroID {
      get { return userHeroID_; }
      set {
        userHeroID_ = value;
      }
    }

    /// <summary>装备ID列表</summary>
    public const int EquipIDListFieldNumber = 3;
    /// <summary>
    /// Same packed tag-26 list as in the request; the property has no setter, so entries are added
    /// to or cleared from this instance's list.
    /// </summary>
    private readonly pbc::RepeatedField<int> equipIDList_ = new pbc::RepeatedField<int>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<int> EquipIDList {
      get { return equipIDList_; }
    }

    /// <summary>
    /// Writes status and hero id when set, then the id list, which emits nothing when empty.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (reqStatus_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(ReqStatus);
      }
      if (UserHeroID != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(UserHeroID);
      }
      equipIDList_.WriteTo(output, _repeated_equipIDList_codec);
    }

    /// <summary>
    /// Packed list size is tag plus length prefix plus the varint bytes of every id, or 0 for an
    /// empty list.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (reqStatus_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ReqStatus);
      }
      if (UserHeroID != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(UserHeroID);
      }
      size += equipIDList_.CalculateSize(_repeated_equipIDList_codec);
      return size;
    }

    /// <summary>
    /// Packed codec for the reply's id list, matching the request's tag 26.
    /// </summary>
    private static readonly pb::FieldCodec<int> _repeated_equipIDList_codec
        = pb::FieldCodec.ForInt32(26);

    /// <summary>
    /// As in the request, ids are appended rather than replacing what the list already holds.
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
            UserHeroID = input.ReadInt32();
            break;
          }
          // Both encodings of field 3 land in the same list, so a mixed stream of packed and
          // unpacked records is read in order.
          case 24:
          case 26: {
            equipIDList_.AddEntriesFrom(input, _repeated_equipIDList_codec);
            break;
          }
        }
      }
    }

  }

  /// <summary>自动一键卸下装备请求</summary>
  public sealed class ReqTakeoffEquipAuto : pb::IMessage {
    /// <summary>
    /// Shared parser for ReqTakeoffEquipAuto.
    /// </summary>
    private static readonly pb::MessageParser<ReqTakeoffEquipAuto> _parser = new pb::MessageParser<ReqTakeoffEquipAuto>(() => new ReqTakeoffEquipAuto());

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ReqTakeoffEquipAuto> Parser { get { return _parser; } }

    /// <summary>userId</summary>
    public const int UserIdFieldNumber = 1;
    /// <summary>
    /// Defaults to empty; the setter throws on null.
    /// </summary>
    private string userId_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string UserId {
      get { return userId_; }
      set {
        userId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>英雄ID</summary>
    public const int UserHeroIDFieldNumber = 2;
    /// <summary>
    /// The only field besides the user id; no equipment list or type is sent, so the message names
    /// just the user and the hero.
    /// </summary>
    private int userHeroID_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int UserHeroID {
      get { return userHeroID_; }
      set {
        userHeroID_ = value;
      }
    }

    /// <summary>
    /// At most two fields are written: tag 10 with the string and tag 16 with the hero id.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (UserId.Length != 0) {
        output.WriteRawTag(10);
        output.WriteString(UserId);
      }
      if (UserHeroID != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(UserHeroID);
      }
    }

    /// <summary>
    /// Example: UserId "ab" and UserHeroID 0 give 1 + 1 + 2 = 4 bytes; with both fields at default
    /// the result is 0.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (UserId.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(UserId);
      }
      if (UserHeroID != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(UserHeroID);
      }
      return size;
    }

    /// <summary>
    /// Reads the two fields through their setters and skips every other tag until ReadTag returns
    /// 0.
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
            UserId = input.ReadString();
            break;
          }
          case 16: {
            UserHeroID = input.ReadInt32();
            break;
          }
        }
      }
    }
  }

}

#endregion
