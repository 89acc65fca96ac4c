/*
 * Holds a response to a hero breakdown: a status, the hero ids and type involved, gold and item
 * lists under two headings, returned equip ids and resonance info. It is encoded in the protobuf
 * wire format. WriteTo emits the fields in field-number order, skipping null messages, zero
 * numbers and empty lists. CalculateSize repeats every condition so the totals agree. MergeFrom
 * dispatches on the raw tag. It appends to all four lists, overwrites the scalars, and merges
 * nested messages into existing or lazily created instances. Tags this class does not recognise
 * are skipped rather than failing the parse. The two double fields use the fixed 64-bit wire type
 * rather than varints.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
namespace Gamelogic {

  public sealed class ResHeroBreakDown : pb::IMessage {
    private static readonly pb::MessageParser<ResHeroBreakDown> _parser = new pb::MessageParser<ResHeroBreakDown>(() => new ResHeroBreakDown());

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ResHeroBreakDown> Parser { get { return _parser; } }

    /// <summary>Field number for the "ReqStatus" field.</summary>
    public const int ReqStatusFieldNumber = 1;

    /// <summary>
    /// Null means no status was sent. WriteTo and CalculateSize test this field for null, not the
    /// property.
    /// </summary>
    private global::Gamelogic.ReqStatus reqStatus_;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Gamelogic.ReqStatus ReqStatus {
      get { return reqStatus_; }
      set {
        reqStatus_ = value;
      }
    }

    /// <summary>Field number for the "UserHeroIDList" field.</summary>
    public const int UserHeroIDListFieldNumber = 2;
    /// <summary>
    /// Field 2 is encoded packed under tag 18, the same layout as the list in the breakdown
    /// request.
    /// </summary>
    private static readonly pb::FieldCodec<int> _repeated_userHeroIDList_codec
        = pb::FieldCodec.ForInt32(18);
    private readonly pbc::RepeatedField<int> userHeroIDList_ = new pbc::RepeatedField<int>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<int> UserHeroIDList {
      get { return userHeroIDList_; }
    }

    /// <summary>Field number for the "Type" field.</summary>
    public const int TypeFieldNumber = 3;

    private int type_;
    /// <summary>
    /// 英雄类型
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Type {
      get { return type_; }
      set {
        type_ = value;
      }
    }

    /// <summary>Field number for the "OutputGold" field.</summary>
    public const int OutputGoldFieldNumber = 4;

    /// <summary>
    /// Stored as a double and written as 8 fixed bytes, so fractional amounts pass through
    /// unchanged.
    /// </summary>
    private double outputGold_;
    /// <summary>
    /// 获得的金币
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public double OutputGold {
      get { return outputGold_; }
      set {
        outputGold_ = value;
      }
    }

    /// <summary>Field number for the "OutputItemList" field.</summary>
    public const int OutputItemListFieldNumber = 5;
    /// <summary>
    /// 42 is (5 &lt;&lt; 3) | 2. Messages cannot be packed, so each GoodData is written as its own
    /// tag 42 entry with its own length prefix.
    /// </summary>
    private static readonly pb::FieldCodec<global::Gamelogic.GoodData> _repeated_outputItemList_codec
        = pb::FieldCodec.ForMessage(42, global::Gamelogic.GoodData.Parser);
    private readonly pbc::RepeatedField<global::Gamelogic.GoodData> outputItemList_ = new pbc::RepeatedField<global::Gamelogic.GoodData>();
    /// <summary>
    /// 奖励的道具
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::Gamelogic.GoodData> OutputItemList {
      get { return outputItemList_; }
    }

    /// <summary>Field number for the "Gold" field.</summary>
    public const int GoldFieldNumber = 6;

    private double gold_;
    /// <summary>
    /// 悬赏的金币
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public double Gold {
      get { return gold_; }
      set {
        gold_ = value;
      }
    }

    /// <summary>Field number for the "ItemList" field.</summary>
    public const int ItemListFieldNumber = 7;
    private static readonly pb::FieldCodec<global::Gamelogic.GoodData> _repeated_itemList_codec
        = pb::FieldCodec.ForMessage(58, global::Gamelogic.GoodData.Parser);
    private readonly pbc::RepeatedField<global::Gamelogic.GoodData> itemList_ = new pbc::RepeatedField<global::Gamelogic.GoodData>();
    /// <summary>
    /// 悬赏的道具
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::Gamelogic.GoodData> ItemList {
      get { return itemList_; }
    }

    /// <summary>Field number for the "UserEquipIDList" field.</summary>
    public const int UserEquipIDListFieldNumber = 8;
    /// <summary>
    /// 66 is (8 &lt;&lt; 3) | 2, the packed form of field 8. The unpacked form, tag 64, is also
    /// accepted in MergeFrom.
    /// </summary>
    private static readonly pb::FieldCodec<int> _repeated_userEquipIDList_codec
        = pb::FieldCodec.ForInt32(66);
    private readonly pbc::RepeatedField<int> userEquipIDList_ = new pbc::RepeatedField<int>();
    /// <summary>
    /// 返回的 UserEquip id
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<int> UserEquipIDList {
      get { return userEquipIDList_; }
    }

    /// <summary>Field number for the "ResonanceInfo" field.</summary>
    public const int ResonanceInfoFieldNumber = 9;

    private global::Gamelogic.UserResonanceInfo resonanceInfo_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Gamelogic.UserResonanceInfo ResonanceInfo {
      get { return resonanceInfo_; }
      set {
        resonanceInfo_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (reqStatus_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(ReqStatus);
      }
      userHeroIDList_.WriteTo(output, _repeated_userHeroIDList_codec);
      if (Type != 0) {
        output.WriteRawTag(24);
        output.WriteInt32(Type);
      }
      // Tag 33 is (4 << 3) | 1, the 64-bit fixed wire type used for doubles. Because -0.0 == 0.0
      // in C#, a negative zero is also skipped, while NaN is written.
      if (OutputGold != 0D) {
        output.WriteRawTag(33);
        output.WriteDouble(OutputGold);
      }
      // Both GoodData lists are written element by element in list order, and MergeFrom appends
      // them back in the same order.
      outputItemList_.WriteTo(output, _repeated_outputItemList_codec);
      if (Gold != 0D) {
        output.WriteRawTag(49);
        output.WriteDouble(Gold);
      }
      itemList_.WriteTo(output, _repeated_itemList_codec);
      userEquipIDList_.WriteTo(output, _repeated_userEquipIDList_codec);
      // A non-null ResonanceInfo is written even if all its own fields are defaults. It then shows
      // up as tag 74 with length 0.
      if (resonanceInfo_ != null) {
        output.WriteRawTag(74);
        output.WriteMessage(ResonanceInfo);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (reqStatus_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ReqStatus);
      }
      size += userHeroIDList_.CalculateSize(_repeated_userHeroIDList_codec);
      if (Type != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Type);
      }
      if (OutputGold != 0D) {
        // A double takes 8 fixed bytes plus the 1-byte tag, so each nonzero gold field adds 9
        // bytes whatever its value.
        size += 1 + 8;
      }
      size += outputItemList_.CalculateSize(_repeated_outputItemList_codec);
      if (Gold != 0D) {
        size += 1 + 8;
      }
      size += itemList_.CalculateSize(_repeated_itemList_codec);
      size += userEquipIDList_.CalculateSize(_repeated_userEquipIDList_codec);
      // This is the last field, and it matches the null test in WriteTo so the sizes agree.
      if (resonanceInfo_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ResonanceInfo);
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
            // A status set before parsing is merged into rather than replaced, and it is created
            // only when tag 10 actually appears.
            if (reqStatus_ == null) {
              reqStatus_ = new global::Gamelogic.ReqStatus();
            }
            input.ReadMessage(reqStatus_);
            break;
          }
          case 18:
          case 16: {
            userHeroIDList_.AddEntriesFrom(input, _repeated_userHeroIDList_codec);
            break;
          }
          case 24: {
            Type = input.ReadInt32();
            break;
          }
          // The double tags (33, 49) are read with ReadDouble, which consumes exactly 8 bytes.
          case 33: {
            OutputGold = input.ReadDouble();
            break;
          }
          case 42: {
            // Each tag 42 occurrence parses one GoodData through the codec's parser and appends it
            // to the list.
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
          // Field 8 is accepted both packed (66) and unpacked (64), and either way the ids are
          // appended.
          case 66:
          case 64: {
            userEquipIDList_.AddEntriesFrom(input, _repeated_userEquipIDList_codec);
            break;
          }
          case 74: {
            // As with the status, the resonance message is created on first sight and later
            // occurrences merge into it.
            if (resonanceInfo_ == null) {
              resonanceInfo_ = new global::Gamelogic.UserResonanceInfo();
            }
            input.ReadMessage(resonanceInfo_);
            break;
          }
        }
      }
    }

  }

}
