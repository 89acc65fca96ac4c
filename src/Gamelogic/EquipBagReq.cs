/*
 * Defines the request and response messages for four equipment operations: automatic unequip,
 * upgrade, star-up and breakdown. Each class is serialized with Google.Protobuf. Every class
 * follows one pattern. WriteTo emits each field that differs from its default, in ascending
 * field-number order, behind a precomputed wire tag. CalculateSize tests the same conditions to
 * predict the exact byte count. MergeFrom loops over incoming tags, dispatches each to its field
 * reader and skips unknown ones. Requests carry a user ID string and integer IDs; responses carry
 * a nested ReqStatus plus doubles and GoodData lists. CalculateSize and WriteTo must be kept in
 * step whenever a field changes.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;

#region 自动卸下装备
namespace Gamelogic {
  /// <summary>
  /// 自动卸下装备
  /// </summary>
  public sealed class ResTakeoffEquipAuto : pb::IMessage {
    /// <summary>
    /// Shared parser whose factory builds an empty ResTakeoffEquipAuto, which parsing then fills
    /// through MergeFrom; one static instance serves every caller.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static pb::MessageParser<ResTakeoffEquipAuto> Parser {
      get { return _parser; }
    }

    /// <summary>Field number for the "ReqStatus" field.</summary>
    public const int ReqStatusFieldNumber = 1;
    /// <summary>
    /// Null means the status is absent; WriteTo then omits field 1 entirely, so a reader gets null
    /// back rather than an empty status object.
    /// </summary>
    private ReqStatus reqStatus_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public ReqStatus ReqStatus {
      get { return reqStatus_; }
      set {
        // The setter accepts null, unlike the string setters in the request classes, which go
        // through CheckNotNull; assigning null drops the field from output.
        reqStatus_ = value;
      }
    }

    /// <summary>Field number for the "UserHeroID" field.</summary>
    public const int UserHeroIDFieldNumber = 2;
    /// <summary>
    /// Zero is the default and is never written, so a hero ID of 0 and a missing field read back
    /// identically.
    /// </summary>
    private int userHeroID_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int UserHeroID {
      get { return userHeroID_; }
      set {
        userHeroID_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void WriteTo(pb::CodedOutputStream output) {
      // Tag 10 is (1 << 3) | 2, field 1 with the length-delimited wire type; WriteMessage writes
      // the nested message's length and then its bytes.
      if (reqStatus_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(ReqStatus);
      }
      if (UserHeroID != 0) {
        // Tag 16 is (2 << 3) | 0, field 2 as a varint; a negative ID is sign-extended and costs
        // ten bytes on the wire.
        output.WriteRawTag(16);
        output.WriteInt32(UserHeroID);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int CalculateSize() {
      // Must test exactly the same conditions as WriteTo, or a length prefix computed from this
      // will disagree with the bytes actually written. Each tag costs one byte because every field
      // number in this file is below 16.
      int size = 0;
      if (reqStatus_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ReqStatus);
      }
      if (UserHeroID != 0) {
        // For UserHeroID 300 the varint takes 2 bytes, so this adds 1 + 2 = 3.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(UserHeroID);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of the input, which ends the loop; fields may arrive in any
      // order and any may be missing.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          // Tags not listed below are skipped and not kept, so such fields are lost if this object
          // is written back out.
          default:
            input.SkipLastField();
            break;
          case 10: {
            // An existing status object is reused, so a second occurrence of field 1 merges into
            // the first instead of replacing it.
            if (reqStatus_ == null) {
              reqStatus_ = new global::Gamelogic.ReqStatus();
            }
            input.ReadMessage(reqStatus_);
            break;
          }
          case 16: {
            // A repeated scalar just overwrites, so the last value on the wire wins.
            UserHeroID = input.ReadInt32();
            break;
          }
        }
      }
    }

    /// <summary>
    /// Static initializers run before the Parser getter is first reached, so the getter never sees
    /// null even though this line comes after it.
    /// </summary>
    private static readonly pb::MessageParser<ResTakeoffEquipAuto> _parser = new pb::MessageParser<ResTakeoffEquipAuto>(() => new ResTakeoffEquipAuto());
  }

}
#endregion


#region 开始强化装备（宝珠强化）
namespace Gamelogic {
  /// <summary>
  /// Request naming one user and one equipment item; an instance left at its defaults serializes to
  /// zero bytes.
  /// </summary>
  public sealed class ReqEquipLevelUp : pb::IMessage {
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static pb::MessageParser<ReqEquipLevelUp> Parser {
      get { return _parser; }
    }

    /// <summary>Field number for the "UserId" field.</summary>
    public const int UserIdFieldNumber = 1;
    /// <summary>
    /// Starts as an empty string rather than null so the Length checks in WriteTo and CalculateSize
    /// can never meet null.
    /// </summary>
    private string userId_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public string UserId {
      get { return userId_; }
      set {
        // CheckNotNull throws ArgumentNullException on null and so keeps the non-null invariant;
        // to clear the ID, assign an empty string.
        userId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "UserEquipID" field.</summary>
    public const int UserEquipIDFieldNumber = 2;
    private int userEquipID_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int UserEquipID {
      get { return userEquipID_; }
      set {
        userEquipID_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void WriteTo(pb::CodedOutputStream output) {
      // An empty user ID is the default and is skipped, so an empty ID and an unset one look the
      // same to the reader.
      if (UserId.Length != 0) {
        output.WriteRawTag(10);
        output.WriteString(UserId);
      }
      if (UserEquipID != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(UserEquipID);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int CalculateSize() {
      int size = 0;
      if (UserId.Length != 0) {
        // ComputeStringSize counts the UTF-8 byte length plus its varint length prefix; a
        // 5-character ASCII ID gives 1 + 5 = 6, so this adds 7.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(UserId);
      }
      if (UserEquipID != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(UserEquipID);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 10: {
            // ReadString decodes UTF-8 and passes through the property setter; it never yields
            // null, so the setter's check cannot throw here.
            UserId = input.ReadString();
            break;
          }
          case 16: {
            UserEquipID = input.ReadInt32();
            break;
          }
        }
      }
    }

    /// <summary>
    /// Factory for fresh ReqEquipLevelUp instances; each parse starts from defaults before
    /// MergeFrom runs.
    /// </summary>
    private static readonly pb::MessageParser<ReqEquipLevelUp> _parser = new pb::MessageParser<ReqEquipLevelUp>(() => new ReqEquipLevelUp());
  }

  /// <summary>
  /// Response to an upgrade, holding a status, the updated equipment record, a gold amount and a
  /// list of goods.
  /// </summary>
  public sealed class ResEquipLevelUp : pb::IMessage {
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static pb::MessageParser<ResEquipLevelUp> Parser {
      get { return _parser; }
    }

    /// <summary>Field number for the "ReqStatus" field.</summary>
    public const int ReqStatusFieldNumber = 1;
    private ReqStatus reqStatus_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public ReqStatus ReqStatus {
      get { return reqStatus_; }
      set {
        reqStatus_ = value;
      }
    }

    /// <summary>Field number for the "UserEquip" field.</summary>
    public const int UserEquipFieldNumber = 2;
    /// <summary>
    /// Stays null until set or until MergeFrom meets tag 18; WriteTo sends field 2 only when it is
    /// non-null.
    /// </summary>
    private global::Gamelogic.EquipUserData userEquip_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public global::Gamelogic.EquipUserData UserEquip {
      get { return userEquip_; }
      set {
        userEquip_ = value;
      }
    }

    /// <summary>Field number for the "Gold" field.</summary>
    public const int GoldFieldNumber = 5;
    /// <summary>
    /// The double is sent as fixed 64-bit data, wire type 1, whatever its magnitude.
    /// </summary>
    private double gold_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public double Gold {
      get { return gold_; }
      set {
        gold_ = value;
      }
    }

    /// <summary>Field number for the "ItemDataList" field.</summary>
    public const int ItemDataListFieldNumber = 6;
    /// <summary>
    /// Tag 50 is (6 &lt;&lt; 3) | 2; each GoodData is written as its own length-delimited entry,
    /// with the tag repeated before every element.
    /// </summary>
    private static readonly pb::FieldCodec<global::Gamelogic.GoodData> _repeated_itemDataList_codec
        = pb::FieldCodec.ForMessage(50, global::Gamelogic.GoodData.Parser);
    /// <summary>
    /// Readonly and exposed only through a getter: callers can add or clear entries but cannot
    /// replace the list, and it is never null.
    /// </summary>
    private readonly pbc::RepeatedField<global::Gamelogic.GoodData> itemDataList_ = new pbc::RepeatedField<global::Gamelogic.GoodData>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public pbc::RepeatedField<global::Gamelogic.GoodData> ItemDataList {
      get { return itemDataList_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void WriteTo(pb::CodedOutputStream output) {
      if (reqStatus_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(ReqStatus);
      }
      if (userEquip_ != null) {
        output.WriteRawTag(18);
        output.WriteMessage(UserEquip);
      }
      // Under the 0D comparison negative zero equals zero and is skipped, while NaN is unequal to
      // zero and is written.
      if (Gold != 0D) {
        // Tag 41 is (5 << 3) | 1, the fixed 64-bit wire type used for doubles.
        output.WriteRawTag(41);
        output.WriteDouble(Gold);
      }
      // An empty list writes nothing; otherwise it writes, in list order, tag 50, a length and the
      // GoodData body for each element.
      itemDataList_.WriteTo(output, _repeated_itemDataList_codec);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int CalculateSize() {
      int size = 0;
      if (reqStatus_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ReqStatus);
      }
      if (userEquip_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(UserEquip);
      }
      if (Gold != 0D) {
        // A double always occupies 8 bytes, so no size call is needed: 1 tag byte plus 8.
        size += 1 + 8;
      }
      // Adds, for each element, its tag byte, its length prefix and that GoodData's own size; two
      // elements of 4 bytes each add 2 × (1 + 1 + 4) = 12.
      size += itemDataList_.CalculateSize(_repeated_itemDataList_codec);
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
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
            if (userEquip_ == null) {
              userEquip_ = new global::Gamelogic.EquipUserData();
            }
            input.ReadMessage(userEquip_);
            break;
          }
          case 41: {
            Gold = input.ReadDouble();
            break;
          }
          case 50: {
            // Each occurrence of tag 50 parses one element and appends it, so merging the same
            // bytes twice leaves duplicate entries.
            itemDataList_.AddEntriesFrom(input, _repeated_itemDataList_codec);
            break;
          }
        }
      }
    }

    private static readonly pb::MessageParser<ResEquipLevelUp> _parser = new pb::MessageParser<ResEquipLevelUp>(() => new ResEquipLevelUp());
  }

}
#endregion


#region 装备进阶/兑换（装备精铸）
namespace Gamelogic {
  /// <summary>
  /// Request naming a target equipment item, a list of equipment IDs to consume and an equipped
  /// hero ID.
  /// </summary>
  public sealed class ReqEquipStarUp : pb::IMessage {
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static pb::MessageParser<ReqEquipStarUp> Parser {
      get { return _parser; }
    }

    /// <summary>Field number for the "UserId" field.</summary>
    public const int UserIdFieldNumber = 1;
    private string userId_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public string UserId {
      get { return userId_; }
      set {
        userId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "TargetEquipID" field.</summary>
    public const int TargetEquipIDFieldNumber = 2;
    private int targetEquipID_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int TargetEquipID {
      get { return targetEquipID_; }
      set {
        targetEquipID_ = value;
      }
    }

    /// <summary>Field number for the "MeltEquipIDList" field.</summary>
    public const int MeltEquipIDListFieldNumber = 3;
    /// <summary>
    /// Codec tag 26 is (3 &lt;&lt; 3) | 2, so the list is written packed: one tag, one total
    /// length, then the varints back to back.
    /// </summary>
    private static readonly pb::FieldCodec<int> _repeated_meltEquipIDList_codec
        = pb::FieldCodec.ForInt32(26);
    private readonly pbc::RepeatedField<int> meltEquipIDList_ = new pbc::RepeatedField<int>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public pbc::RepeatedField<int> MeltEquipIDList {
      get { return meltEquipIDList_; }
    }

    /// <summary>Field number for the "EquipedHeroID" field.</summary>
    public const int EquipedHeroIDFieldNumber = 4;
    private int equipedHeroID_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int EquipedHeroID {
      get { return equipedHeroID_; }
      set {
        equipedHeroID_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void WriteTo(pb::CodedOutputStream output) {
      if (UserId.Length != 0) {
        output.WriteRawTag(10);
        output.WriteString(UserId);
      }
      if (TargetEquipID != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(TargetEquipID);
      }
      // Placed between fields 2 and 4 to keep output in field-number order; an empty list emits
      // nothing, not even its tag.
      meltEquipIDList_.WriteTo(output, _repeated_meltEquipIDList_codec);
      if (EquipedHeroID != 0) {
        output.WriteRawTag(32);
        output.WriteInt32(EquipedHeroID);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int CalculateSize() {
      int size = 0;
      if (UserId.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(UserId);
      }
      if (TargetEquipID != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(TargetEquipID);
      }
      // For [1, 300] the packed body is 1 + 2 = 3 bytes, so this adds 1 tag byte + 1 length byte +
      // 3 = 5.
      size += meltEquipIDList_.CalculateSize(_repeated_meltEquipIDList_codec);
      if (EquipedHeroID != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(EquipedHeroID);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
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
            TargetEquipID = input.ReadInt32();
            break;
          }
          // Both encodings are accepted: 26 is a packed block and 24, (3 << 3) | 0, a single
          // unpacked varint. AddEntriesFrom reads either form from the tag and appends, so a
          // sender using either encoding is read correctly.
          case 26:
          case 24: {
            meltEquipIDList_.AddEntriesFrom(input, _repeated_meltEquipIDList_codec);
            break;
          }
          case 32: {
            // Tag 32 is (4 << 3) | 0; as with the other scalars, the last value read wins.
            EquipedHeroID = input.ReadInt32();
            break;
          }
        }
      }
    }

    /// <summary>
    /// Factory for fresh ReqEquipStarUp instances used by Parser.
    /// </summary>
    private static readonly pb::MessageParser<ReqEquipStarUp> _parser = new pb::MessageParser<ReqEquipStarUp>(() => new ReqEquipStarUp());
  }

  /// <summary>
  /// Response to a star-up, holding a status, the resulting equipment record, a packed list of
  /// consumed IDs, a gold amount and a list of changed goods.
  /// </summary>
  public sealed class ResEquipStarUp : pb::IMessage {
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static pb::MessageParser<ResEquipStarUp> Parser {
      get { return _parser; }
    }

    /// <summary>Field number for the "ReqStatus" field.</summary>
    public const int ReqStatusFieldNumber = 1;
    private ReqStatus reqStatus_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public ReqStatus ReqStatus {
      get { return reqStatus_; }
      set {
        reqStatus_ = value;
      }
    }

    /// <summary>Field number for the "NewEquip" field.</summary>
    public const int NewEquipFieldNumber = 2;
    private global::Gamelogic.EquipUserData newEquip_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public global::Gamelogic.EquipUserData NewEquip {
      get { return newEquip_; }
      set {
        newEquip_ = value;
      }
    }

    /// <summary>Field number for the "MeltEquipIDList" field.</summary>
    public const int MeltEquipIDListFieldNumber = 3;
    /// <summary>
    /// This codec is separate from the request's but uses the same packed tag 26, so both
    /// directions encode field 3 alike.
    /// </summary>
    private static readonly pb::FieldCodec<int> _repeated_meltEquipIDList_codec
        = pb::FieldCodec.ForInt32(26);
    private readonly pbc::RepeatedField<int> meltEquipIDList_ = new pbc::RepeatedField<int>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public pbc::RepeatedField<int> MeltEquipIDList {
      get { return meltEquipIDList_; }
    }

    /// <summary>Field number for the "Gold" field.</summary>
    public const int GoldFieldNumber = 6;
    /// <summary>
    /// Field 6 gives this double tag 49, unlike field 5 (tag 41) in ResEquipLevelUp; a peer sending
    /// Gold under another field number would have it skipped as unknown here.
    /// </summary>
    private double gold_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public double Gold {
      get { return gold_; }
      set {
        gold_ = value;
      }
    }

    /// <summary>Field number for the "ChangeItemList" field.</summary>
    public const int ChangeItemListFieldNumber = 7;
    private static readonly pb::FieldCodec<global::Gamelogic.GoodData> _repeated_changeItemList_codec
        = pb::FieldCodec.ForMessage(58, global::Gamelogic.GoodData.Parser);
    private readonly pbc::RepeatedField<global::Gamelogic.GoodData> changeItemList_ = new pbc::RepeatedField<global::Gamelogic.GoodData>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public pbc::RepeatedField<global::Gamelogic.GoodData> ChangeItemList {
      get { return changeItemList_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void WriteTo(pb::CodedOutputStream output) {
      if (reqStatus_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(ReqStatus);
      }
      if (newEquip_ != null) {
        output.WriteRawTag(18);
        output.WriteMessage(NewEquip);
      }
      // Written after field 2 and before field 6, keeping ascending order; an empty list adds no
      // bytes.
      meltEquipIDList_.WriteTo(output, _repeated_meltEquipIDList_codec);
      if (Gold != 0D) {
        output.WriteRawTag(49);
        output.WriteDouble(Gold);
      }
      changeItemList_.WriteTo(output, _repeated_changeItemList_codec);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int CalculateSize() {
      int size = 0;
      if (reqStatus_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ReqStatus);
      }
      if (newEquip_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(NewEquip);
      }
      size += meltEquipIDList_.CalculateSize(_repeated_meltEquipIDList_codec);
      if (Gold != 0D) {
        // Fixed cost of one tag byte plus 8 data bytes, matching the WriteDouble call above.
        size += 1 + 8;
      }
      size += changeItemList_.CalculateSize(_repeated_changeItemList_codec);
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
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
            // Created on first sight of tag 18 and merged into on any later occurrence.
            if (newEquip_ == null) {
              newEquip_ = new global::Gamelogic.EquipUserData();
            }
            input.ReadMessage(newEquip_);
            break;
          }
          case 26:
          case 24: {
            // Same dual handling as the request: 26 for a packed block and 24 for a lone varint,
            // both appending to the list.
            meltEquipIDList_.AddEntriesFrom(input, _repeated_meltEquipIDList_codec);
            break;
          }
          case 49: {
            Gold = input.ReadDouble();
            break;
          }
          case 58: {
            // Appends one GoodData per tag 58, preserving wire order.
            changeItemList_.AddEntriesFrom(input, _repeated_changeItemList_codec);
            break;
          }
        }
      }
    }

    /// <summary>
    /// Factory for fresh ResEquipStarUp instances used by Parser.
    /// </summary>
    private static readonly pb::MessageParser<ResEquipStarUp> _parser = new pb::MessageParser<ResEquipStarUp>(() => new ResEquipStarUp());
  }

}
#endregion


#region 装备分解/重铸
namespace Gamelogic {
  /// <summary>
  /// Request listing equipment IDs together with an integer Type; Type 0 is the default and is
  /// never sent.
  /// </summary>
  public sealed class ReqEquipBreakDown : pb::IMessage {
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static pb::MessageParser<ReqEquipBreakDown> Parser {
      get { return _parser; }
    }

    /// <summary>Field number for the "UserId" field.</summary>
    public const int UserIdFieldNumber = 1;
    private string userId_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public string UserId {
      get { return userId_; }
      set {
        userId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "UserEqiupIDList" field.</summary>
    public const int UserEqiupIDListFieldNumber = 2;
    private static readonly pb::FieldCodec<int> _repeated_userEqiupIDList_codec
        = pb::FieldCodec.ForInt32(18);
    private readonly pbc::RepeatedField<int> userEqiupIDList_ = new pbc::RepeatedField<int>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public pbc::RepeatedField<int> UserEqiupIDList {
      get { return userEqiupIDList_; }
    }

    /// <summary>Field number for the "Type" field.</summary>
    public const int TypeFieldNumber = 3;
    private int type_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int Type {
      get { return type_; }
      set {
        type_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void WriteTo(pb::CodedOutputStream output) {
      if (UserId.Length != 0) {
        output.WriteRawTag(10);
        output.WriteString(UserId);
      }
      // An empty list writes nothing; otherwise one tag, one length and the packed varints.
      userEqiupIDList_.WriteTo(output, _repeated_userEqiupIDList_codec);
      if (Type != 0) {
        output.WriteRawTag(24);
        output.WriteInt32(Type);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int CalculateSize() {
      int size = 0;
      if (UserId.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(UserId);
      }
      // A single ID 5 packs to 1 byte, so this adds 1 tag + 1 length + 1 = 3.
      size += userEqiupIDList_.CalculateSize(_repeated_userEqiupIDList_codec);
      if (Type != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Type);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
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
          // 18 is the packed block and 16, (2 << 3) | 0, a single unpacked varint; both append.
          case 18:
          case 16: {
            userEqiupIDList_.AddEntriesFrom(input, _repeated_userEqiupIDList_codec);
            break;
          }
          case 24: {
            // Tag 24 is (3 << 3) | 0; the last Type on the wire wins.
            Type = input.ReadInt32();
            break;
          }
        }
      }
    }

    /// <summary>
    /// Factory for fresh ReqEquipBreakDown instances used by Parser.
    /// </summary>
    private static readonly pb::MessageParser<ReqEquipBreakDown> _parser = new pb::MessageParser<ReqEquipBreakDown>(() => new ReqEquipBreakDown());
  }

  /// <summary>
  /// Response to a breakdown, holding a status, the echoed IDs and Type, an output gold amount and
  /// goods list, and a second gold amount and goods list.
  /// </summary>
  public sealed class ResEquipBreakDown : pb::IMessage {
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static pb::MessageParser<ResEquipBreakDown> Parser {
      get { return _parser; }
    }

    /// <summary>Field number for the "ReqStatus" field.</summary>
    public const int ReqStatusFieldNumber = 1;
    private ReqStatus reqStatus_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public ReqStatus ReqStatus {
      get { return reqStatus_; }
      set {
        reqStatus_ = value;
      }
    }

    /// <summary>Field number for the "UserEqiupIDList" field.</summary>
    public const int UserEqiupIDListFieldNumber = 2;
    private static readonly pb::FieldCodec<int> _repeated_userEqiupIDList_codec
        = pb::FieldCodec.ForInt32(18);
    private readonly pbc::RepeatedField<int> userEqiupIDList_ = new pbc::RepeatedField<int>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public pbc::RepeatedField<int> UserEqiupIDList {
      get { return userEqiupIDList_; }
    }

    /// <summary>Field number for the "Type" field.</summary>
    public const int TypeFieldNumber = 3;
    private int type_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int Type {
      get { return type_; }
      set {
        type_ = value;
      }
    }

    /// <summary>Field number for the "OutputGold" field.</summary>
    public const int OutputGoldFieldNumber = 4;
    /// <summary>
    /// Field 4 is sent as tag 33, (4 &lt;&lt; 3) | 1, fixed 64-bit.
    /// </summary>
    private double outputGold_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public double OutputGold {
      get { return outputGold_; }
      set {
        outputGold_ = value;
      }
    }

    /// <summary>Field number for the "OutputItemList" field.</summary>
    public const int OutputItemListFieldNumber = 5;
    private static readonly pb::FieldCodec<global::Gamelogic.GoodData> _repeated_outputItemList_codec
        = pb::FieldCodec.ForMessage(42, global::Gamelogic.GoodData.Parser);
    private readonly pbc::RepeatedField<global::Gamelogic.GoodData> outputItemList_ = new pbc::RepeatedField<global::Gamelogic.GoodData>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public pbc::RepeatedField<global::Gamelogic.GoodData> OutputItemList {
      get { return outputItemList_; }
    }

    /// <summary>Field number for the "Gold" field.</summary>
    public const int GoldFieldNumber = 6;
    /// <summary>
    /// Field 6 is sent as tag 49, (6 &lt;&lt; 3) | 1; it is kept apart from OutputGold, and each is
    /// written only when nonzero.
    /// </summary>
    private double gold_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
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
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public pbc::RepeatedField<global::Gamelogic.GoodData> ItemList {
      get { return itemList_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void WriteTo(pb::CodedOutputStream output) {
      // Fields go out in ascending number from 1 to 7; parsers accept any order, but CalculateSize
      // below mirrors this sequence one for one.
      if (reqStatus_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(ReqStatus);
      }
      userEqiupIDList_.WriteTo(output, _repeated_userEqiupIDList_codec);
      if (Type != 0) {
        output.WriteRawTag(24);
        output.WriteInt32(Type);
      }
      if (OutputGold != 0D) {
        output.WriteRawTag(33);
        output.WriteDouble(OutputGold);
      }
      outputItemList_.WriteTo(output, _repeated_outputItemList_codec);
      if (Gold != 0D) {
        output.WriteRawTag(49);
        output.WriteDouble(Gold);
      }
      itemList_.WriteTo(output, _repeated_itemList_codec);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int CalculateSize() {
      int size = 0;
      if (reqStatus_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ReqStatus);
      }
      size += userEqiupIDList_.CalculateSize(_repeated_userEqiupIDList_codec);
      if (Type != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Type);
      }
      // Each nonzero double adds 1 tag byte plus 8, so both gold values set add 18 in total.
      if (OutputGold != 0D) {
        size += 1 + 8;
      }
      size += outputItemList_.CalculateSize(_repeated_outputItemList_codec);
      if (Gold != 0D) {
        size += 1 + 8;
      }
      // With both goods lists empty, a response holding only a status costs 1 tag byte plus that
      // status's length-prefixed size.
      size += itemList_.CalculateSize(_repeated_itemList_codec);
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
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
          case 18:
          case 16: {
            userEqiupIDList_.AddEntriesFrom(input, _repeated_userEqiupIDList_codec);
            break;
          }
          case 24: {
            Type = input.ReadInt32();
            break;
          }
          // Tag 33 is field 4 as a double; the last value read replaces any earlier one.
          case 33: {
            OutputGold = input.ReadDouble();
            break;
          }
          case 42: {
            // Appends to OutputItemList only; tag 58 entries go to ItemList instead.
            outputItemList_.AddEntriesFrom(input, _repeated_outputItemList_codec);
            break;
          }
          case 49: {
            Gold = input.ReadDouble();
            break;
          }
          case 58: {
            // Appends one GoodData per tag 58 occurrence, so repeated merges accumulate entries.
            itemList_.AddEntriesFrom(input, _repeated_itemList_codec);
            break;
          }
        }
      }
    }

    /// <summary>
    /// Factory for fresh ResEquipBreakDown instances used by Parser.
    /// </summary>
    private static readonly pb::MessageParser<ResEquipBreakDown> _parser = new pb::MessageParser<ResEquipBreakDown>(() => new ResEquipBreakDown());
  }

}
#endregion
