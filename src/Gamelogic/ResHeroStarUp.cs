/*
 * Encodes and decodes a compound result: a nested ReqStatus and TargetHeroInfo, two doubles
 * (OutputGold and Gold), two repeated int lists and two repeated GoodData lists. Scalars and
 * nested messages follow the omit-if-default rule. Each list goes through a static FieldCodec that
 * fixes its tag and encoding, and WriteTo, CalculateSize and MergeFrom all pass the same codec to
 * RepeatedField. The integer lists are packed on output, but MergeFrom accepts both the packed and
 * the one-per-tag forms. Parsing appends to the lists instead of replacing them.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
namespace Gamelogic {

  #region Messages
  public sealed class ResHeroStarUp : pb::IMessage {
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ResHeroStarUp> Parser { get { return _parser; } }

    public const int ReqStatusFieldNumber = 1;
    private global::Gamelogic.ReqStatus reqStatus_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ReqStatus ReqStatus {
      get { return reqStatus_; }
      set {
        reqStatus_ = value;
      }
    }

    public const int TargetHeroInfoFieldNumber = 2;
    private global::Gamelogic.UserHeroInfo targetHeroInfo_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public UserHeroInfo TargetHeroInfo {
      get { return targetHeroInfo_; }
      set {
        targetHeroInfo_ = value;
      }
    }

    public const int MeltHeroIDListFieldNumber = 3;
    /// <summary>
    /// The list is readonly and has no setter, so callers fill or clear it in place, and it is
    /// never null.
    /// </summary>
    private readonly pbc::RepeatedField<int> meltHeroIDList_ = new pbc::RepeatedField<int>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<int> MeltHeroIDList {
      get { return meltHeroIDList_; }
    }

    public const int OutputGoldFieldNumber = 4;
    private double outputGold_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public double OutputGold {
      get { return outputGold_; }
      set {
        outputGold_ = value;
      }
    }

    public const int OutputItemListFieldNumber = 5;
    private readonly pbc::RepeatedField<global::Gamelogic.GoodData> outputItemList_ = new pbc::RepeatedField<global::Gamelogic.GoodData>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::Gamelogic.GoodData> OutputItemList {
      get { return outputItemList_; }
    }

    public const int GoldFieldNumber = 6;
    private double gold_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public double Gold {
      get { return gold_; }
      set {
        gold_ = value;
      }
    }

    public const int ItemListFieldNumber = 7;
    private readonly pbc::RepeatedField<global::Gamelogic.GoodData> itemList_ = new pbc::RepeatedField<global::Gamelogic.GoodData>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::Gamelogic.GoodData> ItemList {
      get { return itemList_; }
    }

    public const int UserEquipIDListFieldNumber = 8;
    private readonly pbc::RepeatedField<int> userEquipIDList_ = new pbc::RepeatedField<int>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<int> UserEquipIDList {
      get { return userEquipIDList_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (reqStatus_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(ReqStatus);
      }
      if (targetHeroInfo_ != null) {
        output.WriteRawTag(18);
        output.WriteMessage(TargetHeroInfo);
      }
      // An empty list writes nothing; otherwise the codec's tag 26 sends all values packed behind
      // a single length prefix.
      meltHeroIDList_.WriteTo(output, _repeated_meltHeroIDList_codec);
      // The comparison is with 0D, so negative zero counts as equal and is omitted, while NaN does
      // not and is written.
      if (OutputGold != 0D) {
        // Tag 33 is field 4 with the 64-bit wire type, a fixed eight bytes for any double.
        output.WriteRawTag(33);
        output.WriteDouble(OutputGold);
      }
      // Message lists are not packed: each GoodData gets its own tag 42 and its own length prefix.
      outputItemList_.WriteTo(output, _repeated_outputItemList_codec);
      if (Gold != 0D) {
        output.WriteRawTag(49);
        output.WriteDouble(Gold);
      }
      itemList_.WriteTo(output, _repeated_itemList_codec);
      userEquipIDList_.WriteTo(output, _repeated_userEquipIDList_codec);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (reqStatus_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ReqStatus);
      }
      if (targetHeroInfo_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(TargetHeroInfo);
      }
      // For packed values {1, 2, 300} the data is 1 + 1 + 2 = 4 bytes; with one tag byte and one
      // length byte the total is 6.
      size += meltHeroIDList_.CalculateSize(_repeated_meltHeroIDList_codec);
      if (OutputGold != 0D) {
        // A double always costs one tag byte plus eight fixed bytes, whatever its value.
        size += 1 + 8;
      }
      size += outputItemList_.CalculateSize(_repeated_outputItemList_codec);
      if (Gold != 0D) {
        size += 1 + 8;
      }
      size += itemList_.CalculateSize(_repeated_itemList_codec);
      size += userEquipIDList_.CalculateSize(_repeated_userEquipIDList_codec);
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
            if (targetHeroInfo_ == null) {
              targetHeroInfo_ = new global::Gamelogic.UserHeroInfo();
            }
            input.ReadMessage(targetHeroInfo_);
            break;
          }
          // 26 is the packed form of field 3 and 24 the one-value-per-tag form; both go to
          // AddEntriesFrom, which appends what it reads.
          case 26:
          case 24: {
            meltHeroIDList_.AddEntriesFrom(input, _repeated_meltHeroIDList_codec);
            break;
          }
          case 33: {
            OutputGold = input.ReadDouble();
            break;
          }
          case 42: {
            // Each tag 42 carries one GoodData, which is parsed with GoodData.Parser and appended.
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
          // Field 8 gets the same dual handling: 66 for packed input and 64 for a single varint.
          case 66:
          case 64: {
            userEquipIDList_.AddEntriesFrom(input, _repeated_userEquipIDList_codec);
            break;
          }
        }
      }
    }

    public ResHeroStarUp() {
    }

    #region Static variables
    private static readonly pb::MessageParser<ResHeroStarUp> _parser = new pb::MessageParser<ResHeroStarUp>(() => new ResHeroStarUp());
    /// <summary>
    /// Tag 26 (field 3, length-delimited) selects packed output for the ints, so the read cases
    /// must accept both 26 and 24.
    /// </summary>
    private static readonly pb::FieldCodec<int> _repeated_meltHeroIDList_codec
        = pb::FieldCodec.ForInt32(26);
    /// <summary>
    /// Message codecs carry the parser that builds each element on read.
    /// </summary>
    private static readonly pb::FieldCodec<global::Gamelogic.GoodData> _repeated_outputItemList_codec
        = pb::FieldCodec.ForMessage(42, global::Gamelogic.GoodData.Parser);
    private static readonly pb::FieldCodec<global::Gamelogic.GoodData> _repeated_itemList_codec
        = pb::FieldCodec.ForMessage(58, global::Gamelogic.GoodData.Parser);
    private static readonly pb::FieldCodec<int> _repeated_userEquipIDList_codec
        = pb::FieldCodec.ForInt32(66);
    #endregion

  }

  #endregion

}
