/*
 * Defines the request and response messages for an equipment box exchange, each encoding and
 * decoding itself in the protobuf binary format. The request holds a user id, a box id and an
 * amount. The response holds a status, a list of equipment records and one goods record. In both
 * types CalculateSize and WriteTo visit fields in the same order and skip the same defaults, so
 * the reported size matches the bytes written. MergeFrom reads tags until the input runs out and
 * fills fields in place.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
namespace Gamelogic {

  #region Messages
  /// <summary>
  /// 装备宝箱 兑换物品
  /// </summary>
  public sealed class ReqEquipBoxConvert : pb::IMessage
  {
    private static readonly pb::MessageParser<ReqEquipBoxConvert> _parser = new pb::MessageParser<ReqEquipBoxConvert>(() => new ReqEquipBoxConvert());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ReqEquipBoxConvert> Parser { get { return _parser; } }

    /// <summary>
    /// The tag byte is the field number shifted left three bits plus the wire type. Field 1 as a
    /// length-delimited string gives 10, field 2 as a varint gives 16, and field 3 gives 24,
    /// matching the cases in WriteTo and MergeFrom.
    /// </summary>
    public const int UserIdFieldNumber = 1;
    private string userId_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string UserId {
      get { return userId_; }
      set {
        // CheckNotNull throws ArgumentNullException on null, so UserId is never null and the
        // Length tests in WriteTo and CalculateSize need no guard; assign an empty string to clear
        // it.
        userId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    public const int BoxIdFieldNumber = 2;
    private int boxId_;
    /// <summary>
    /// 装备宝箱的Box表ID
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int BoxId {
      get { return boxId_; }
      set {
        boxId_ = value;
      }
    }

    public const int AmountFieldNumber = 3;
    /// <summary>
    /// No minimum is enforced here: zero is simply not written, and a negative amount is sent as a
    /// ten-byte varint.
    /// </summary>
    private int amount_;
    /// <summary>
    /// 兑换的数量 至少是1
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Amount {
      get { return amount_; }
      set {
        amount_ = value;
      }
    }

    /// <summary>
    /// Fields equal to their defaults are omitted, so an all-default request writes zero bytes.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (UserId.Length != 0) {
        output.WriteRawTag(10);
        output.WriteString(UserId);
      }
      if (BoxId != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(BoxId);
      }
      if (Amount != 0) {
        output.WriteRawTag(24);
        output.WriteInt32(Amount);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      // Each present field costs one tag byte plus its payload. For example, UserId "abc" adds 1 +
      // 1 length byte + 3 = 5, and BoxId 300 adds 1 + 2 = 3.
      int size = 0;
      if (UserId.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(UserId);
      }
      if (BoxId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(BoxId);
      }
      if (Amount != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Amount);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 once the input is exhausted, which ends the loop; if a scalar field
      // appears twice, the later value wins.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Unknown field numbers or mismatched wire types are skipped and their bytes dropped,
            // not kept for rewriting.
            input.SkipLastField();
            break;
          case 10: {
            UserId = input.ReadString();
            break;
          }
          case 16: {
            BoxId = input.ReadInt32();
            break;
          }
          case 24: {
            Amount = input.ReadInt32();
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// 装备宝箱 兑换物品
  /// </summary>
  public sealed class ResEquipBoxConvert : pb::IMessage {
    private static readonly pb::MessageParser<ResEquipBoxConvert> _parser = new pb::MessageParser<ResEquipBoxConvert>(() => new ResEquipBoxConvert());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ResEquipBoxConvert> Parser { get { return _parser; } }

    public const int ReqStatusFieldNumber = 1;
    private global::Gamelogic.ReqStatus reqStatus_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ReqStatus ReqStatus {
      get { return reqStatus_; }
      set {
        reqStatus_ = value;
      }
    }

    public const int EquipListFieldNumber = 2;
    private static readonly pb::FieldCodec<global::Gamelogic.EquipUserData> _repeated_equipList_codec
        = pb::FieldCodec.ForMessage(18, global::Gamelogic.EquipUserData.Parser);
    private readonly pbc::RepeatedField<global::Gamelogic.EquipUserData> equipList_ = new pbc::RepeatedField<global::Gamelogic.EquipUserData>();
    /// <summary>
    /// 兑换获取的装备列表，可以为空。仅代表这个用户第一次获取到这个装备的信息
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::Gamelogic.EquipUserData> EquipList {
      get { return equipList_; }
    }

    public const int GoodDataFieldNumber = 3;
    private global::Gamelogic.GoodData goodData_;
    /// <summary>
    /// 兑换东西之后返回的某种道具的数据 仅仅用于宝箱兑换
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Gamelogic.GoodData GoodData {
      get { return goodData_; }
      set {
        goodData_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Only a null status is left out; a status holding nothing but defaults is still written as
      // an empty nested message.
      if (reqStatus_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(ReqStatus);
      }
      // An empty equipment list adds no bytes; each element is written with its own tag 18.
      equipList_.WriteTo(output, _repeated_equipList_codec);
      if (goodData_ != null) {
        output.WriteRawTag(26);
        output.WriteMessage(GoodData);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (reqStatus_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ReqStatus);
      }
      size += equipList_.CalculateSize(_repeated_equipList_codec);
      if (goodData_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(GoodData);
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
          case 18: {
            // Entries are appended, so merging into an instance that already holds equipment
            // extends the list rather than replacing it.
            equipList_.AddEntriesFrom(input, _repeated_equipList_codec);
            break;
          }
          case 26: {
            // An existing goods record is merged into rather than replaced, so fields from a
            // second occurrence combine with the first.
            if (goodData_ == null) {
              goodData_ = new global::Gamelogic.GoodData();
            }
            input.ReadMessage(goodData_);
            break;
          }
        }
      }
    }
  }

  #endregion

}

#endregion Designer generated code
