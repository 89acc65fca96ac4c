/*
 * Defines the request and response messages for exchanging a pet fragment box, each encoding and
 * decoding itself in the protobuf binary format. The request names a user, a box and an amount.
 * The response returns a status, a list of fragment goods records and one further goods record.
 * Sizing and writing follow the same field order and skip the same defaults, so CalculateSize
 * predicts exactly what WriteTo emits. MergeFrom consumes tags until the input ends, overwriting
 * scalars and merging nested messages in place.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
namespace Gamelogic {

  #region Messages
  /// <summary>
  /// 塔防 宠物碎片宝箱兑换
  /// </summary>
  public sealed class ReqPetFragmentBoxConvert : pb::IMessage {
    /// <summary>
    /// A single shared parser serves every decode; its factory hands over an empty request that
    /// parsing then fills.
    /// </summary>
    private static readonly pb::MessageParser<ReqPetFragmentBoxConvert> _parser = new pb::MessageParser<ReqPetFragmentBoxConvert>(() => new ReqPetFragmentBoxConvert());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ReqPetFragmentBoxConvert> Parser { get { return _parser; } }

    /// <summary>
    /// Field numbers are part of the wire contract: field 1 with the length-delimited wire type
    /// yields tag 10, and fields 2 and 3 as varints yield 16 and 24.
    /// </summary>
    public const int UserIdFieldNumber = 1;
    private string userId_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string UserId {
      get { return userId_; }
      set {
        // A null assignment throws ArgumentNullException, keeping userId_ non-null so the Length
        // checks elsewhere cannot fail.
        userId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    public const int BoxIdFieldNumber = 2;
    /// <summary>
    /// A box id of 0 is the default and is not sent, so after a round trip it cannot be told apart
    /// from an unset id.
    /// </summary>
    private int boxId_;
    /// <summary>
    /// 宝箱ID
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int BoxId {
      get { return boxId_; }
      set {
        boxId_ = value;
      }
    }

    public const int AmountFieldNumber = 3;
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
    /// Writes fields in number order and omits each one that holds its default, so a fresh request
    /// serializes to nothing.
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
      // Each field present adds one tag byte plus its payload. For example, Amount 1 adds 1 + 1 =
      // 2, while Amount -1 adds 1 + 10 = 11 because negative int32 values are varint-encoded as
      // 64-bit.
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
      // The loop ends when ReadTag returns 0 at the end of the input; a field seen twice keeps its
      // last value.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Data for tags not listed below is skipped and lost, so it will not appear if the
            // message is written again.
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
  /// 塔防 宠物碎片宝箱兑换
  /// </summary>
  public sealed class ResPetFragmentBoxConvert : pb::IMessage {
    private static readonly pb::MessageParser<ResPetFragmentBoxConvert> _parser = new pb::MessageParser<ResPetFragmentBoxConvert>(() => new ResPetFragmentBoxConvert());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ResPetFragmentBoxConvert> Parser { get { return _parser; } }

    public const int ReqStatusFieldNumber = 1;
    private global::Gamelogic.ReqStatus reqStatus_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ReqStatus ReqStatus {
      get { return reqStatus_; }
      set {
        reqStatus_ = value;
      }
    }

    public const int FragmentFieldNumber = 2;
    /// <summary>
    /// The codec carries tag 18, field 2 length-delimited, and writes each fragment as a separately
    /// tagged entry.
    /// </summary>
    private static readonly pb::FieldCodec<global::Gamelogic.GoodData> _repeated_fragment_codec
        = pb::FieldCodec.ForMessage(18, global::Gamelogic.GoodData.Parser);
    private readonly pbc::RepeatedField<global::Gamelogic.GoodData> fragment_ = new pbc::RepeatedField<global::Gamelogic.GoodData>();
    /// <summary>
    /// 兑换获取的碎片
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::Gamelogic.GoodData> Fragment {
      get { return fragment_; }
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
      if (reqStatus_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(ReqStatus);
      }
      // Fragments sit between the status and the goods record so the bytes stay in field-number
      // order; an empty list contributes nothing.
      fragment_.WriteTo(output, _repeated_fragment_codec);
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
      size += fragment_.CalculateSize(_repeated_fragment_codec);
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
            // The status is created only on first sight and then merged into, so two status
            // entries in the input combine field by field.
            if (reqStatus_ == null) {
              reqStatus_ = new global::Gamelogic.ReqStatus();
            }
            input.ReadMessage(reqStatus_);
            break;
          }
          case 18: {
            // Each decoded fragment is appended to the existing list, so repeated merges
            // accumulate entries.
            fragment_.AddEntriesFrom(input, _repeated_fragment_codec);
            break;
          }
          case 26: {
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
