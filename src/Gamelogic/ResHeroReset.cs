/*
 * Models a response with nested status, hero and resonance messages, an integer type, two doubles
 * for gold amounts, two consumption counters, and three repeated lists (two of GoodData messages,
 * one of ints). WriteTo emits fields in field-number order, skipping nulls, zeros and empty lists.
 * CalculateSize follows the same order and conditions, so the size it reports matches the bytes
 * written. The lists are readonly references that MergeFrom appends to and never replaces. Each
 * list relies on a static codec whose tag must agree with the matching case in the switch.
 */
#pragma warning disable CS0612, CS1591, CS3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
#region Messages
namespace Gamelogic {
  /// <summary>
  /// 洗练返回
  /// </summary>
  public sealed class ResHeroReset : pb::IMessage {
    private static readonly pb::MessageParser<ResHeroReset> _parser = new pb::MessageParser<ResHeroReset>(() => new ResHeroReset());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ResHeroReset> Parser { get { return _parser; } }
    /// <summary>Field number for the "ReqStatus" field.</summary>
    public const int ReqStatusFieldNumber = 1;
    private Gamelogic.ReqStatus reqStatus_;
    /// <summary>
    /// 状态
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Gamelogic.ReqStatus ReqStatus {
      get { return reqStatus_; }
      set {
        reqStatus_ = value;
      }
    }

    /// <summary>Field number for the "NewHero" field.</summary>
    public const int NewHeroFieldNumber = 2;
    private Gamelogic.UserHeroInfo newHero_;
    /// <summary>
    /// 用户英雄
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Gamelogic.UserHeroInfo NewHero {
      get { return newHero_; }
      set {
        newHero_ = value;
      }
    }

    /// <summary>Field number for the "Type" field.</summary>
    public const int TypeFieldNumber = 3;
    private int type_;
    /// <summary>
    /// 洗练类型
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
    /// A double travels as a fixed 64-bit value (wire type 1), so a non-zero value always costs 9
    /// bytes with its tag, as CalculateSize adds 1 + 8.
    /// </summary>
    private double outputGold_;
    /// <summary>
    /// 产出金币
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
    /// Codec tag 42 is field 5 with wire type 2. Each GoodData element is written as its own
    /// tagged, length-delimited entry.
    /// </summary>
    private static readonly pb::FieldCodec<global::Gamelogic.GoodData> _repeated_outputItemList_codec
        = pb::FieldCodec.ForMessage(42, global::Gamelogic.GoodData.Parser);
    /// <summary>
    /// Readonly with only a getter, so callers add to or clear the list in place and it is never
    /// null.
    /// </summary>
    private readonly pbc::RepeatedField<global::Gamelogic.GoodData> outputItemList_ = new pbc::RepeatedField<global::Gamelogic.GoodData>();
    /// <summary>
    /// 构成洗练保底进度的奖励物品
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::Gamelogic.GoodData> OutputItemList {
      get { return outputItemList_; }
    }

    /// <summary>Field number for the "Gold" field.</summary>
    public const int GoldFieldNumber = 6;
    private double gold_;
    /// <summary>
    /// 当前金币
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
    /// <summary>
    /// Tag 58 is field 7 with wire type 2, one entry per GoodData element.
    /// </summary>
    private static readonly pb::FieldCodec<global::Gamelogic.GoodData> _repeated_itemList_codec
        = pb::FieldCodec.ForMessage(58, global::Gamelogic.GoodData.Parser);
    /// <summary>
    /// Same element type and codec pattern as outputItemList_; the two lists are kept apart on the
    /// wire only by their tags, 42 and 58.
    /// </summary>
    private readonly pbc::RepeatedField<global::Gamelogic.GoodData> itemList_ = new pbc::RepeatedField<global::Gamelogic.GoodData>();
    /// <summary>
    /// 当前消耗物品 用于锁
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::Gamelogic.GoodData> ItemList {
      get { return itemList_; }
    }

    /// <summary>Field number for the "ResetConsumeAmount" field.</summary>
    public const int ResetConsumeAmountFieldNumber = 8;
    private int resetConsumeAmount_;
    /// <summary>
    /// 本次洗练消耗的数量
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int ResetConsumeAmount {
      get { return resetConsumeAmount_; }
      set {
        resetConsumeAmount_ = value;
      }
    }

    /// <summary>Field number for the "UserEquipIDList" field.</summary>
    public const int UserEquipIDListFieldNumber = 9;
    /// <summary>
    /// The codec is built with tag 74 (field 9, wire type 2), so the ints are written packed: one
    /// tag, a byte length, then all the varints back to back.
    /// </summary>
    private static readonly pb::FieldCodec<int> _repeated_userEquipIDList_codec
        = pb::FieldCodec.ForInt32(74);
    private readonly pbc::RepeatedField<int> userEquipIDList_ = new pbc::RepeatedField<int>();
    /// <summary>
    /// 装备ID列表
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<int> UserEquipIDList {
      get { return userEquipIDList_; }
    }

    /// <summary>Field number for the "ResetConsumeItem" field.</summary>
    public const int ResetConsumeItemFieldNumber = 10;
    private int resetConsumeItem_;
    /// <summary>
    /// 洗练消耗的物品
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int ResetConsumeItem {
      get { return resetConsumeItem_; }
      set {
        resetConsumeItem_ = value;
      }
    }

    /// <summary>Field number for the "ResonanceInfo" field.</summary>
    public const int ResonanceInfoFieldNumber = 11;
    /// <summary>
    /// Null means absent: WriteTo skips it, and MergeFrom allocates it when tag 90 arrives.
    /// </summary>
    private global::Gamelogic.UserResonanceInfo resonanceInfo_;
    /// <summary>
    /// 共鸣信息
    /// </summary>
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
      if (newHero_ != null) {
        output.WriteRawTag(18);
        output.WriteMessage(NewHero);
      }
      if (Type != 0) {
        output.WriteRawTag(24);
        output.WriteInt32(Type);
      }
      // Comparing with 0D means -0.0 is skipped too, since -0.0 == 0.0 in C#.
      if (OutputGold != 0D) {
        output.WriteRawTag(33);
        output.WriteDouble(OutputGold);
      }
      // Writes nothing for an empty list; otherwise it writes one tag-and-message entry per
      // element.
      outputItemList_.WriteTo(output, _repeated_outputItemList_codec);
      if (Gold != 0D) {
        output.WriteRawTag(49);
        output.WriteDouble(Gold);
      }
      itemList_.WriteTo(output, _repeated_itemList_codec);
      if (ResetConsumeAmount != 0) {
        output.WriteRawTag(64);
        output.WriteInt32(ResetConsumeAmount);
      }
      // For IDs 5 and 300 this writes tag 74, length 3, then the bytes 5, 172, 2.
      userEquipIDList_.WriteTo(output, _repeated_userEquipIDList_codec);
      if (ResetConsumeItem != 0) {
        output.WriteRawTag(80);
        output.WriteInt32(ResetConsumeItem);
      }
      if (resonanceInfo_ != null) {
        output.WriteRawTag(90);
        // Tag 90 is field 11 with wire type 2. Field numbers up to 15 still fit in one tag byte,
        // so the 1 in CalculateSize stays correct.
        output.WriteMessage(ResonanceInfo);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (reqStatus_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ReqStatus);
      }
      if (newHero_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(NewHero);
      }
      if (Type != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Type);
      }
      if (OutputGold != 0D) {
        // Counts the tag byte plus the fixed eight-byte double, with no varint length involved.
        size += 1 + 8;
      }
      size += outputItemList_.CalculateSize(_repeated_outputItemList_codec);
      if (Gold != 0D) {
        size += 1 + 8;
      }
      size += itemList_.CalculateSize(_repeated_itemList_codec);
      if (ResetConsumeAmount != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(ResetConsumeAmount);
      }
      // Includes the tag and length prefix of the packed block, and is 0 for an empty list.
      size += userEquipIDList_.CalculateSize(_repeated_userEquipIDList_codec);
      if (ResetConsumeItem != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(ResetConsumeItem);
      }
      if (resonanceInfo_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ResonanceInfo);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // Reads until ReadTag returns 0. Scalars keep the last value seen, nested messages merge,
      // and lists append.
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
            if (newHero_ == null) {
              newHero_ = new global::Gamelogic.UserHeroInfo();
            }
            input.ReadMessage(newHero_);
            break;
          }
          case 24: {
            // A Type of 0 is never written, so after parsing, 0 means either absent or zero.
            Type = input.ReadInt32();
            break;
          }
          case 33: {
            // Tag 33 is field 4 with wire type 1 (64-bit). A field 4 sent with another wire type
            // has a different tag and falls to the default case.
            OutputGold = input.ReadDouble();
            break;
          }
          case 42: {
            // Appends rather than replaces, so merging two messages concatenates their lists.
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
          case 64: {
            ResetConsumeAmount = input.ReadInt32();
            break;
          }
          // Tag 72 is the unpacked varint form of field 9 and 74 the packed form. Both are
          // accepted so either encoding of the list can be read.
          case 72:
          case 74: {
            userEquipIDList_.AddEntriesFrom(input, _repeated_userEquipIDList_codec);
            break;
          }
          case 80: {
            ResetConsumeItem = input.ReadInt32();
            break;
          }
          case 90: {
            if (resonanceInfo_ == null) {
              // Created on first sight, so later tag 90 data merges into the same object.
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
#endregion Messages

#endregion Designer generated code
