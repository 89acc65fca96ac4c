/*
 * Serialises and parses four protobuf messages for hero progression. Two are requests, one for
 * level-up and one for rank-up, each carrying a user id string and a hero id. The other two are
 * their replies, which carry a nested ReqStatus, the hero id, the new level or rank, a gold
 * amount, a repeated GoodData list and further int fields. In each class, WriteTo and
 * CalculateSize walk the same fields in the same order and must agree byte for byte, so an
 * enclosing writer can put the right length in front of the message. MergeFrom reads tags until
 * the input ends. Fields left at their default value (0, empty string, null message, empty list)
 * are not written and read back as defaults.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
namespace Gamelogic {

  /// <summary>
  /// 英雄升级
  /// </summary>
  public sealed class ReqHeroLevelUp : pb::IMessage {
    /// <summary>
    /// The factory lambda gives each parse a new, empty instance, so parsed messages share no
    /// state. Calling MergeFrom on an instance that already holds data instead layers the input
    /// over what is there.
    /// </summary>
    private static readonly pb::MessageParser<ReqHeroLevelUp> _parser = new pb::MessageParser<ReqHeroLevelUp>(() => new ReqHeroLevelUp());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ReqHeroLevelUp> Parser { get { return _parser; } }

    public ReqHeroLevelUp() {
    }

    /// <summary>
    /// The tag is (field number &lt;&lt; 3) | wire type. Field 1 with wire type 2
    /// (length-delimited) gives (1 &lt;&lt; 3) | 2 = 10, the literal used in WriteTo and MergeFrom,
    /// so changing this number also means changing those literals.
    /// </summary>
    public const int UserIdFieldNumber = 1;
    private string userId_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string UserId {
      get { return userId_; }
      set {
        // Assigning null throws ArgumentNullException, so UserId is never null and the Length
        // checks in WriteTo and CalculateSize cannot fail on it.
        userId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>
    /// Field 2 as a varint (wire type 0) gives tag (2 &lt;&lt; 3) | 0 = 16.
    /// </summary>
    public const int UserHeroIDFieldNumber = 2;
    private int userHeroID_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int UserHeroID {
      get { return userHeroID_; }
      set {
        userHeroID_ = value;
      }
    }

    public const int TypeIdFieldNumber = 3;
    private int typeId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int TypeId {
      get { return typeId_; }
      set {
        typeId_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // An empty string counts as unset and is not written at all. A reader then leaves UserId at
      // "", so empty and absent cannot be told apart.
      if (UserId.Length != 0) {
        output.WriteRawTag(10);
        output.WriteString(UserId);
      }
      if (UserHeroID != 0) {
        output.WriteRawTag(16);
        // An int32 is written as a varint. For example, 300 takes two bytes, while any negative
        // value is sign-extended and takes ten.
        output.WriteInt32(UserHeroID);
      }
      if (TypeId != 0) {
        output.WriteRawTag(24);
        output.WriteInt32(TypeId);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      // Each present field costs one tag byte plus its payload, with a string payload including
      // its length prefix. For example, UserId "abc", UserHeroID 300 and TypeId 0 give (1+1+3) +
      // (1+2) + 0 = 8 bytes.
      int size = 0;
      if (UserId.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(UserId);
      }
      if (UserHeroID != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(UserHeroID);
      }
      if (TypeId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(TypeId);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 once the input is used up, which ends the loop. Fields may arrive in any
      // order, and if a scalar field appears twice, the later value overwrites the earlier one.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Any other tag is skipped and its data discarded, so re-serialising loses it. This
            // also happens to a known field number sent with a different wire type, such as field
            // 2 arriving as tag 18.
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
            TypeId = input.ReadInt32();
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// Level-up reply: the hero's new level, the balances afterwards and the unlocks it brings.
  /// </summary>
  public sealed class ResHeroLevelUp : pb::IMessage {
    private static readonly pb::MessageParser<ResHeroLevelUp> _parser = new pb::MessageParser<ResHeroLevelUp>(() => new ResHeroLevelUp());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ResHeroLevelUp> Parser { get { return _parser; } }

    public ResHeroLevelUp() {
    }

    public const int ReqStatusFieldNumber = 1;
    /// <summary>
    /// Stays null until it is assigned or read, and null means the field is not sent. Unlike the
    /// string setters, this setter accepts null.
    /// </summary>
    private global::Gamelogic.ReqStatus reqStatus_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Gamelogic.ReqStatus ReqStatus {
      get { return reqStatus_; }
      set {
        reqStatus_ = value;
      }
    }

    public const int UserHeroIDFieldNumber = 2;
    private int userHeroID_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int UserHeroID {
      get { return userHeroID_; }
      set {
        userHeroID_ = value;
      }
    }

    public const int HeroLevelFieldNumber = 3;
    private int heroLevel_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int HeroLevel {
      get { return heroLevel_; }
      set {
        heroLevel_ = value;
      }
    }

    public const int GoldFieldNumber = 4;
    /// <summary>
    /// A double travels with wire type 1 (fixed 64-bit), giving tag (4 &lt;&lt; 3) | 1 = 33. Its
    /// payload is always eight bytes, whatever the value.
    /// </summary>
    private double gold_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public double Gold {
      get { return gold_; }
      set {
        gold_ = value;
      }
    }

    public const int ItemDataListFieldNumber = 5;
    /// <summary>
    /// The list is readonly and has no setter, so callers fill it with Add or Clear. Because it is
    /// never null, WriteTo and CalculateSize use it without a check.
    /// </summary>
    private readonly pbc::RepeatedField<global::Gamelogic.GoodData> itemDataList_ = new pbc::RepeatedField<global::Gamelogic.GoodData>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::Gamelogic.GoodData> ItemDataList {
      get { return itemDataList_; }
    }

    public const int ResonanceLevelFieldNumber = 6;
    private int resonanceLevel_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int ResonanceLevel {
      get { return resonanceLevel_; }
      set {
        resonanceLevel_ = value;
      }
    }

    public const int HeroArtifactFieldNumber = 7;
    private int heroArtifact_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int HeroArtifact {
      get { return heroArtifact_; }
      set {
        heroArtifact_ = value;
      }
    }

    public const int HeroMarkingLevelFieldNumber = 8;
    private int heroMarkingLevel_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int HeroMarkingLevel {
      get { return heroMarkingLevel_; }
      set {
        heroMarkingLevel_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Presence here depends on the reference, not the content. An assigned but empty ReqStatus
      // is still written, as tag 10 followed by a zero length.
      if (reqStatus_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(ReqStatus);
      }
      if (UserHeroID != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(UserHeroID);
      }
      if (HeroLevel != 0) {
        output.WriteRawTag(24);
        output.WriteInt32(HeroLevel);
      }
      if (Gold != 0D) {
        output.WriteRawTag(33);
        output.WriteDouble(Gold);
      }
      // The codec writes each GoodData as its own tag 42 record with a length prefix, and an empty
      // list writes nothing. The call sits between fields 4 and 6 so that output stays in field
      // order.
      itemDataList_.WriteTo(output, _repeated_itemDataList_codec);
      if (ResonanceLevel != 0) {
        output.WriteRawTag(48);
        output.WriteInt32(ResonanceLevel);
      }
      if (HeroArtifact != 0) {
        output.WriteRawTag(56);
        output.WriteInt32(HeroArtifact);
      }
      if (HeroMarkingLevel != 0) {
        output.WriteRawTag(64);
        output.WriteInt32(HeroMarkingLevel);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (reqStatus_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ReqStatus);
      }
      if (UserHeroID != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(UserHeroID);
      }
      if (HeroLevel != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(HeroLevel);
      }
      if (Gold != 0D) {
        // One tag byte plus the fixed eight bytes of a double, so no size needs computing.
        size += 1 + 8;
      }
      // For each element, the codec adds a tag byte, a length prefix and the element's own size.
      // It must be the same codec WriteTo uses, or the computed size and the written bytes would
      // differ.
      size += itemDataList_.CalculateSize(_repeated_itemDataList_codec);
      if (ResonanceLevel != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(ResonanceLevel);
      }
      if (HeroArtifact != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(HeroArtifact);
      }
      if (HeroMarkingLevel != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(HeroMarkingLevel);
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
            // If field 1 appears more than once, the later data is merged into the ReqStatus
            // already held rather than replacing it.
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
            HeroLevel = input.ReadInt32();
            break;
          }
          case 33: {
            Gold = input.ReadDouble();
            break;
          }
          case 42: {
            // Each tag 42 record appends one GoodData. Nothing clears the list here, so merging
            // into a used instance adds to its old entries.
            itemDataList_.AddEntriesFrom(input, _repeated_itemDataList_codec);
            break;
          }
          case 48: {
            ResonanceLevel = input.ReadInt32();
            break;
          }
          case 56: {
            HeroArtifact = input.ReadInt32();
            break;
          }
          case 64: {
            HeroMarkingLevel = input.ReadInt32();
            break;
          }
        }
      }
    }

    /// <summary>
    /// Field 5 with wire type 2 gives (5 &lt;&lt; 3) | 2 = 42. GoodData.Parser builds each element.
    /// </summary>
    private static readonly pb::FieldCodec<global::Gamelogic.GoodData> _repeated_itemDataList_codec
        = pb::FieldCodec.ForMessage(42, global::Gamelogic.GoodData.Parser);

  }

  /// <summary>
  /// 英雄进阶
  /// </summary>
  public sealed class ReqHeroRankUp : pb::IMessage {
    private static readonly pb::MessageParser<ReqHeroRankUp> _parser = new pb::MessageParser<ReqHeroRankUp>(() => new ReqHeroRankUp());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ReqHeroRankUp> Parser { get { return _parser; } }

    public ReqHeroRankUp() {
    }

    public const int UserIdFieldNumber = 1;
    private string userId_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string UserId {
      get { return userId_; }
      set {
        userId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    public const int UserHeroIDFieldNumber = 2;
    private int userHeroID_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int UserHeroID {
      get { return userHeroID_; }
      set {
        userHeroID_ = value;
      }
    }

    /// <summary>
    /// Same layout as the level-up request minus TypeId, so level-up request bytes parse here with
    /// field 3 skipped.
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
    /// A stray tag 24 from a level-up request lands in the default branch and is dropped.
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

  /// <summary>
  /// Rank-up reply: the hero's new rank and the balances afterwards.
  /// </summary>
  public sealed class ResHeroRankUp : pb::IMessage {
    private static readonly pb::MessageParser<ResHeroRankUp> _parser = new pb::MessageParser<ResHeroRankUp>(() => new ResHeroRankUp());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ResHeroRankUp> Parser { get { return _parser; } }

    public ResHeroRankUp() {
    }

    public const int ReqStatusFieldNumber = 1;
    private global::Gamelogic.ReqStatus reqStatus_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Gamelogic.ReqStatus ReqStatus {
      get { return reqStatus_; }
      set {
        reqStatus_ = value;
      }
    }

    public const int UserHeroIDFieldNumber = 2;
    private int userHeroID_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int UserHeroID {
      get { return userHeroID_; }
      set {
        userHeroID_ = value;
      }
    }

    public const int HeroRankFieldNumber = 3;
    private int heroRank_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int HeroRank {
      get { return heroRank_; }
      set {
        heroRank_ = value;
      }
    }

    public const int GoldFieldNumber = 4;
    private double gold_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public double Gold {
      get { return gold_; }
      set {
        gold_ = value;
      }
    }

    public const int ItemDataListFieldNumber = 5;
    private readonly pbc::RepeatedField<global::Gamelogic.GoodData> itemDataList_ = new pbc::RepeatedField<global::Gamelogic.GoodData>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::Gamelogic.GoodData> ItemDataList {
      get { return itemDataList_; }
    }

    public const int ResonanceRankFieldNumber = 6;
    private int resonanceRank_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int ResonanceRank {
      get { return resonanceRank_; }
      set {
        resonanceRank_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Fields 1 to 6 reuse the level-up reply's tags 10 to 48. Bytes of this reply would
      // therefore parse as ResHeroLevelUp, with HeroRank landing in HeroLevel and ResonanceRank in
      // ResonanceLevel.
      if (reqStatus_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(ReqStatus);
      }
      if (UserHeroID != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(UserHeroID);
      }
      if (HeroRank != 0) {
        output.WriteRawTag(24);
        output.WriteInt32(HeroRank);
      }
      if (Gold != 0D) {
        output.WriteRawTag(33);
        output.WriteDouble(Gold);
      }
      itemDataList_.WriteTo(output, _repeated_itemDataList_codec);
      if (ResonanceRank != 0) {
        output.WriteRawTag(48);
        output.WriteInt32(ResonanceRank);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (reqStatus_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ReqStatus);
      }
      if (UserHeroID != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(UserHeroID);
      }
      if (HeroRank != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(HeroRank);
      }
      if (Gold != 0D) {
        // One tag byte plus eight fixed bytes for the double.
        size += 1 + 8;
      }
      size += itemDataList_.CalculateSize(_repeated_itemDataList_codec);
      if (ResonanceRank != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(ResonanceRank);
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
            // A repeated field 1 merges into the existing ReqStatus instead of replacing it.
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
            HeroRank = input.ReadInt32();
            break;
          }
          case 33: {
            Gold = input.ReadDouble();
            break;
          }
          case 42: {
            // Each record appends one element, and entries already in the list are kept.
            itemDataList_.AddEntriesFrom(input, _repeated_itemDataList_codec);
            break;
          }
          case 48: {
            ResonanceRank = input.ReadInt32();
            break;
          }
        }
      }
    }

    /// <summary>
    /// Tag 42 is field 5, length-delimited. The same value must serve WriteTo, CalculateSize and
    /// MergeFrom.
    /// </summary>
    private static readonly pb::FieldCodec<global::Gamelogic.GoodData> _repeated_itemDataList_codec
        = pb::FieldCodec.ForMessage(42, global::Gamelogic.GoodData.Parser);

  }

}

#endregion Designer generated code
