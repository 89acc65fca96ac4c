/*
 * Defines a request and a reply message and encodes them by hand in the protocol buffer wire
 * format. The request carries a user ID, a base hero ID, a list of hero IDs and a target hero base
 * ID. The reply carries a status, hero info, the same kind of ID list, two gold amounts, two lists
 * of goods entries, an equipment ID list and two reward messages. In each class, CalculateSize
 * predicts the exact byte count that WriteTo emits, and WriteTo writes non-default fields in
 * field-number order as a tag and a value. MergeFrom reads tags until the stream yields 0 and
 * dispatches on each one, and the static Parser creates instances through its factory lambda
 * before merging input into them.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
namespace Gamelogic {

  #region Messages
  /// <summary>
  /// Request message. Fields 1 (string), 2 and 4 (int32) are singular, and field 3 is a repeated
  /// int32 list.
  /// </summary>
  public sealed class ReqHeroTargetExchange : pb::IMessage {
    private static readonly pb::MessageParser<ReqHeroTargetExchange> _parser = new pb::MessageParser<ReqHeroTargetExchange>(() => new ReqHeroTargetExchange());
    /// <summary>
    /// The codec tag 26 is field 3 with wire type 2 (3 &lt;&lt; 3 | 2), so WriteTo emits the list
    /// packed: one tag, one byte length, then every element as a varint.
    /// </summary>
    private static readonly pb::FieldCodec<int> _repeated_meltHeroIDList_codec
        = pb::FieldCodec.ForInt32(26);

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ReqHeroTargetExchange> Parser { get { return _parser; } }
    
    public const int UserIdFieldNumber = 1;
    /// <summary>
    /// Starts as an empty string so that WriteTo and CalculateSize can test Length with no null
    /// check. The setter keeps this invariant, because CheckNotNull throws on null instead of
    /// storing it.
    /// </summary>
    private string userId_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string UserId {
      get { return userId_; }
      set {
        userId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    public const int MeltBaseHeroIDFieldNumber = 2;
    private int meltBaseHeroID_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int MeltBaseHeroID {
      get { return meltBaseHeroID_; }
      set {
        meltBaseHeroID_ = value;
      }
    }

    public const int MeltHeroIDListFieldNumber = 3;
    /// <summary>
    /// The field is readonly and has only a getter, so callers fill or clear this instance but
    /// cannot replace it or set it to null.
    /// </summary>
    private readonly pbc::RepeatedField<int> meltHeroIDList_ = new pbc::RepeatedField<int>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<int> MeltHeroIDList {
      get { return meltHeroIDList_; }
    }

    public const int TargetHeroBaseIDFieldNumber = 4;
    private int targetHeroBaseID_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int TargetHeroBaseID {
      get { return targetHeroBaseID_; }
      set {
        targetHeroBaseID_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Default values stay off the wire: an empty string or a zero int writes nothing, and a
      // reader then sees the same default. Tag 10 is field 1 with wire type 2 (length-delimited),
      // and WriteString adds the length prefix.
      if (UserId.Length != 0) {
        output.WriteRawTag(10);
        output.WriteString(UserId);
      }
      if (MeltBaseHeroID != 0) {
        // Tag 16 is field 2 with wire type 0 (varint).
        output.WriteRawTag(16);
        output.WriteInt32(MeltBaseHeroID);
      }
      // Writes nothing for an empty list. Otherwise it writes tag 26, the packed byte length and
      // the elements, in that order.
      meltHeroIDList_.WriteTo(output, _repeated_meltHeroIDList_codec);
      if (TargetHeroBaseID != 0) {
        // Tag 32 is field 4 with wire type 0.
        output.WriteRawTag(32);
        output.WriteInt32(TargetHeroBaseID);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      // This must mirror WriteTo field by field, because enclosing writers use it to form length
      // prefixes. Each "1 +" is a one-byte tag, and any field WriteTo emits but this method skips
      // would corrupt those prefixes.
      int size = 0;
      if (UserId.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(UserId);
      }
      if (MeltBaseHeroID != 0) {
        // ComputeInt32Size returns 1 to 5 bytes for non-negative values and 10 for negative ones,
        // which are sign-extended to 64 bits. For example, 300 encodes in 2 bytes, so this line
        // adds 3.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(MeltBaseHeroID);
      }
      size += meltHeroIDList_.CalculateSize(_repeated_meltHeroIDList_codec);
      if (TargetHeroBaseID != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(TargetHeroBaseID);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of the input or of the current length limit, which ends the
      // loop. If a scalar tag repeats, the later value overwrites the earlier one.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Unknown tags are skipped and not kept, so fields this class does not define are lost
            // if the message is written out again.
            input.SkipLastField();
            break;
          case 10: {
            UserId = input.ReadString();
            break;
          }
          case 16: {
            MeltBaseHeroID = input.ReadInt32();
            break;
          }
          // Both encodings of field 3 are accepted: 26 for a packed block and 24 for a single
          // unpacked varint. AddEntriesFrom appends in either case, so entries from several
          // occurrences add up and never replace earlier ones.
          case 26:
          case 24: {
            meltHeroIDList_.AddEntriesFrom(input, _repeated_meltHeroIDList_codec);
            break;
          }
          case 32: {
            TargetHeroBaseID = input.ReadInt32();
            break;
          }
        }
      }
    }
  }

  /// <summary>
  /// Reply message. Fields 1, 2, 9 and 10 are nested messages, 3 and 8 are packed int32 lists, 4
  /// and 6 are doubles, and 5 and 7 are repeated GoodData messages.
  /// </summary>
  public sealed class ResHeroTargetExchange : pb::IMessage {
    private static readonly pb::MessageParser<ResHeroTargetExchange> _parser = new pb::MessageParser<ResHeroTargetExchange>(() => new ResHeroTargetExchange());
    private readonly pbc::RepeatedField<int> meltHeroIDList_ = new pbc::RepeatedField<int>();
    private readonly pbc::RepeatedField<global::Gamelogic.GoodData> outputItemList_ = new pbc::RepeatedField<global::Gamelogic.GoodData>();
    private readonly pbc::RepeatedField<global::Gamelogic.GoodData> itemList_ = new pbc::RepeatedField<global::Gamelogic.GoodData>();
    private readonly pbc::RepeatedField<int> userEquipIDList_ = new pbc::RepeatedField<int>();
    private static readonly pb::FieldCodec<int> _repeated_meltHeroIDList_codec
        = pb::FieldCodec.ForInt32(26);
    /// <summary>
    /// Tag 42 is field 5 with wire type 2. Message lists cannot be packed, so every GoodData gets
    /// its own tag and length prefix, and GoodData.Parser builds each element on read.
    /// </summary>
    private static readonly pb::FieldCodec<global::Gamelogic.GoodData> _repeated_outputItemList_codec
        = pb::FieldCodec.ForMessage(42, global::Gamelogic.GoodData.Parser);
    private static readonly pb::FieldCodec<global::Gamelogic.GoodData> _repeated_itemList_codec
        = pb::FieldCodec.ForMessage(58, global::Gamelogic.GoodData.Parser);
    /// <summary>
    /// Tag 66 is field 8 with wire type 2, so this int list is packed like field 3.
    /// </summary>
    private static readonly pb::FieldCodec<int> _repeated_userEquipIDList_codec
        = pb::FieldCodec.ForInt32(66);

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ResHeroTargetExchange> Parser { get { return _parser; } }
    
    public const int ReqStatusFieldNumber = 1;
    private global::Gamelogic.ReqStatus reqStatus_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Gamelogic.ReqStatus ReqStatus {
      get { return reqStatus_; }
      set {
        reqStatus_ = value;
      }
    }

    public const int TargetHeroInfoFieldNumber = 2;
    /// <summary>
    /// Message-typed fields start as null, and null means absent. WriteTo and CalculateSize skip a
    /// field only when it is null.
    /// </summary>
    private global::Gamelogic.UserHeroInfo targetHeroInfo_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Gamelogic.UserHeroInfo TargetHeroInfo {
      get { return targetHeroInfo_; }
      set {
        targetHeroInfo_ = value;
      }
    }

    public const int MeltHeroIDListFieldNumber = 3;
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
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::Gamelogic.GoodData> ItemList {
      get { return itemList_; }
    }

    public const int UserEquipIDListFieldNumber = 8;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<int> UserEquipIDList {
      get { return userEquipIDList_; }
    }

    public const int RebateGoodShowFieldNumber = 9;
    private global::Gamelogic.CommonRewardData rebateGoodShow_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Gamelogic.CommonRewardData RebateGoodShow {
      get { return rebateGoodShow_; }
      set {
        rebateGoodShow_ = value;
      }
    }

    public const int GetRewardFieldNumber = 10;
    private global::Gamelogic.GetReward getReward_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Gamelogic.GetReward GetReward {
      get { return getReward_; }
      set {
        getReward_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // The test is on null, not on content, so a nested message that is set but empty is still
      // written as a tag followed by a zero length.
      if (reqStatus_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(ReqStatus);
      }
      if (targetHeroInfo_ != null) {
        output.WriteRawTag(18);
        output.WriteMessage(TargetHeroInfo);
      }
      meltHeroIDList_.WriteTo(output, _repeated_meltHeroIDList_codec);
      // Tag 33 is field 4 with wire type 1 (fixed 64-bit). A value of 0.0 is not sent, and since
      // -0.0 compares equal to 0D it is dropped too, so a reader gets +0.0.
      if (OutputGold != 0D) {
        output.WriteRawTag(33);
        output.WriteDouble(OutputGold);
      }
      outputItemList_.WriteTo(output, _repeated_outputItemList_codec);
      if (Gold != 0D) {
        output.WriteRawTag(49);
        output.WriteDouble(Gold);
      }
      // Both GoodData lists write each element as a separate tag-and-length entry, in list order.
      itemList_.WriteTo(output, _repeated_itemList_codec);
      userEquipIDList_.WriteTo(output, _repeated_userEquipIDList_codec);
      if (rebateGoodShow_ != null) {
        output.WriteRawTag(74);
        output.WriteMessage(RebateGoodShow);
      }
      if (getReward_ != null) {
        output.WriteRawTag(82);
        output.WriteMessage(GetReward);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (reqStatus_ != null) {
        // ComputeMessageSize counts the length prefix plus the nested message's own CalculateSize.
        // The leading 1 is the tag byte.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ReqStatus);
      }
      if (targetHeroInfo_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(TargetHeroInfo);
      }
      size += meltHeroIDList_.CalculateSize(_repeated_meltHeroIDList_codec);
      if (OutputGold != 0D) {
        // A double always takes 8 bytes on the wire, so with its one-byte tag (33 here, 49 for
        // Gold) it adds a fixed 9.
        size += 1 + 8;
      }
      size += outputItemList_.CalculateSize(_repeated_outputItemList_codec);
      if (Gold != 0D) {
        size += 1 + 8;
      }
      size += itemList_.CalculateSize(_repeated_itemList_codec);
      size += userEquipIDList_.CalculateSize(_repeated_userEquipIDList_codec);
      if (rebateGoodShow_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(RebateGoodShow);
      }
      if (getReward_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(GetReward);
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
            // The nested message is created only the first time this tag appears. A later
            // occurrence of tag 10 merges into the same instance instead of replacing it.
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
          case 26:
          case 24: {
            meltHeroIDList_.AddEntriesFrom(input, _repeated_meltHeroIDList_codec);
            break;
          }
          // Only wire type 1 is accepted for this double. A varint form of field 4 (tag 32) falls
          // to the default branch and is skipped.
          case 33: {
            OutputGold = input.ReadDouble();
            break;
          }
          case 42: {
            // Each tag 42 carries one GoodData. AddEntriesFrom parses it with the codec's parser
            // and appends it to the list.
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
          // Field 8 accepts both the packed form (66) and the unpacked form (64), in the same way
          // as field 3.
          case 66:
          case 64: {
            userEquipIDList_.AddEntriesFrom(input, _repeated_userEquipIDList_codec);
            break;
          }
          case 74: {
            if (rebateGoodShow_ == null) {
              rebateGoodShow_ = new global::Gamelogic.CommonRewardData();
            }
            input.ReadMessage(rebateGoodShow_);
            break;
          }
          // Tag 82 is field 10 with wire type 2. Like the other nested messages, it is created
          // lazily and merged into on repeats.
          case 82: {
            if (getReward_ == null) {
              getReward_ = new global::Gamelogic.GetReward();
            }
            input.ReadMessage(getReward_);
            break;
          }
        }
      }
    }
  }
  #endregion


}

#endregion Designer generated code
