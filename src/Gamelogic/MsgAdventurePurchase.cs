/*
 * Each of the eight message classes keeps plain fields behind properties and serializes them
 * through Google.Protobuf's coded streams. WriteTo emits each set field as a tag followed by its
 * value, in ascending field-number order, and skips zero, empty or null values. CalculateSize adds
 * up the same fields byte for byte, so the two methods must stay in step. MergeFrom reads tags
 * until the input ends and routes each known tag to its field. It skips any tag it does not know.
 * The static Parser builds a fresh instance and fills it through MergeFrom.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
namespace Gamelogic {

#region Messages
/// <summary>
/// Request with a string user id as field 1 and an int grid id as field 2. With both empty or zero,
/// it encodes to zero bytes.
/// </summary>
public sealed class ReqPurchaseAdventureStore : pb::IMessage
{
  /// <summary>
  /// A shared parser whose factory lambda gives each parse call a new empty instance to merge into,
  /// so parsed messages never share state.
  /// </summary>
  private static readonly pb::MessageParser<ReqPurchaseAdventureStore> _parser = new pb::MessageParser<ReqPurchaseAdventureStore>(() => new ReqPurchaseAdventureStore());

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pb::MessageParser<ReqPurchaseAdventureStore> Parser { get { return _parser; } }

  /// <summary>
  /// The field number forms the wire tag as (number &lt;&lt; 3) | wire type. For this
  /// length-delimited string that is (1 &lt;&lt; 3) | 2 = 10, the value tested in WriteTo and
  /// MergeFrom.
  /// </summary>
  public const int UserIdFieldNumber = 1;
  private string userId_ = "";
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public string UserId {
    get { return userId_; }
    set {
      // CheckNotNull throws ArgumentNullException on null, so UserId is never null and the Length
      // tests in WriteTo and CalculateSize can read it without a null check.
      userId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  public const int GridIdFieldNumber = 2;
  private int gridId_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int GridId {
    get { return gridId_; }
    set {
      gridId_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void WriteTo(pb::CodedOutputStream output) {
    // An empty string is not written at all. A reader that gets no field 1 keeps the "" default,
    // so both ends see the same value.
    if (UserId.Length != 0) {
      output.WriteRawTag(10);
      output.WriteString(UserId);
    }
    if (GridId != 0) {
      // Tag 16 is field 2 with wire type 0 (varint), that is (2 << 3) | 0.
      output.WriteRawTag(16);
      output.WriteInt32(GridId);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int CalculateSize() {
    // The total must match exactly what WriteTo emits, because callers size buffers from this
    // number. Example: UserId "abc" costs 1 tag byte, 1 length byte and 3 data bytes, which is 5.
    // GridId 7 costs 1 tag byte and 1 varint byte, which is 2. The total is 7.
    int size = 0;
    if (UserId.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(UserId);
    }
    if (GridId != 0) {
      // The tag counts as one byte because every tag here is below 128. ComputeInt32Size gives 1
      // to 5 bytes for non-negative values and 10 bytes for negative ones, so GridId -1 costs 11
      // bytes in all.
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(GridId);
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    // ReadTag returns 0 once the input is exhausted, which ends the loop. A message with no fields
    // set therefore parses from zero bytes.
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          // Unknown field numbers are skipped and dropped, so re-encoding this object loses them.
          // A known field number that arrives with a different wire type also lands here, because
          // the case labels match on the whole tag.
          input.SkipLastField();
          break;
        case 10: {
          // Scalar fields are overwritten, so if field 1 appears twice the last value wins.
          UserId = input.ReadString();
          break;
        }
        case 16: {
          GridId = input.ReadInt32();
          break;
        }
      }
    }
  }

}

/// <summary>
/// Response carrying a status sub-message (1), a grid id (2), a diamond count (3) and a GetReward
/// sub-message (4).
/// </summary>
public sealed class ResPurchaseAdventureStore : pb::IMessage
{
  private static readonly pb::MessageParser<ResPurchaseAdventureStore> _parser = new pb::MessageParser<ResPurchaseAdventureStore>(() => new ResPurchaseAdventureStore());

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pb::MessageParser<ResPurchaseAdventureStore> Parser { get { return _parser; } }

  public const int ReqStatusFieldNumber = 1;
  /// <summary>
  /// A null reference means the field is absent. Presence is decided by null and not by the content
  /// of the sub-message.
  /// </summary>
  private ReqStatus reqStatus_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public ReqStatus ReqStatus {
    get { return reqStatus_; }
    set {
      reqStatus_ = value;
    }
  }

  public const int GridIdFieldNumber = 2;
  private int gridId_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int GridId {
    get { return gridId_; }
    set {
      gridId_ = value;
    }
  }

  public const int DiamondFieldNumber = 3;
  private int diamond_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int Diamond {
    get { return diamond_; }
    set {
      diamond_ = value;
    }
  }

  public const int GetRewardFieldNumber = 4;
  private GetReward getReward_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public GetReward GetReward {
    get { return getReward_; }
    set {
      getReward_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void WriteTo(pb::CodedOutputStream output) {
    // Once set, even an instance whose own encoding is empty is still written, as tag 10 with a
    // zero length byte.
    if (reqStatus_ != null) {
      output.WriteRawTag(10);
      output.WriteMessage(ReqStatus);
    }
    if (GridId != 0) {
      output.WriteRawTag(16);
      output.WriteInt32(GridId);
    }
    if (Diamond != 0) {
      output.WriteRawTag(24);
      output.WriteInt32(Diamond);
    }
    if (getReward_ != null) {
      output.WriteRawTag(34);
      output.WriteMessage(GetReward);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int CalculateSize() {
    int size = 0;
    if (reqStatus_ != null) {
      // ComputeMessageSize calls the child's CalculateSize and adds the varint length prefix. For
      // a child of 3 bytes this field costs 1 + 1 + 3 = 5.
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(ReqStatus);
    }
    if (GridId != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(GridId);
    }
    if (Diamond != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(Diamond);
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
          // An existing instance is reused rather than replaced, so a second field-1 record merges
          // into the first. Calling MergeFrom on an already filled object likewise merges into its
          // sub-messages.
          if (reqStatus_ == null) {
            reqStatus_ = new ReqStatus();
          }
          input.ReadMessage(reqStatus_);
          break;
        }
        case 16: {
          GridId = input.ReadInt32();
          break;
        }
        case 24: {
          Diamond = input.ReadInt32();
          break;
        }
        case 34: {
          // Same merge-into-existing rule as the status field, for tag 34, which is (4 << 3) | 2.
          if (getReward_ == null) {
            getReward_ = new GetReward();
          }
          input.ReadMessage(getReward_);
          break;
        }
      }
    }
  }

}

/// <summary>
/// Response pairing a status and a grid id with a list of AdventureCommodity entries as field 3.
/// </summary>
public sealed class ResGetAdventureDiscount : pb::IMessage
{
  private static readonly pb::MessageParser<ResGetAdventureDiscount> _parser = new pb::MessageParser<ResGetAdventureDiscount>(() => new ResGetAdventureDiscount());

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pb::MessageParser<ResGetAdventureDiscount> Parser { get { return _parser; } }

  public const int ReqStatusFieldNumber = 1;
  private ReqStatus reqStatus_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public ReqStatus ReqStatus {
    get { return reqStatus_; }
    set {
      reqStatus_ = value;
    }
  }

  public const int GridIdFieldNumber = 2;
  private int gridId_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int GridId {
    get { return gridId_; }
    set {
      gridId_ = value;
    }
  }

  public const int CommodityFieldNumber = 3;
  /// <summary>
  /// The codec tag 26 is (3 &lt;&lt; 3) | 2. Each list element is written as its own tag, length
  /// and body record, not as one packed block.
  /// </summary>
  private static readonly pb::FieldCodec<AdventureCommodity> _repeated_commodity_codec
      = pb::FieldCodec.ForMessage(26, AdventureCommodity.Parser);
  /// <summary>
  /// The list is readonly with no setter. Callers change it in place with Add, Clear and similar
  /// calls, and it is never null.
  /// </summary>
  private readonly pbc::RepeatedField<AdventureCommodity> commodity_ = new pbc::RepeatedField<AdventureCommodity>();
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public pbc::RepeatedField<AdventureCommodity> Commodity {
    get { return commodity_; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void WriteTo(pb::CodedOutputStream output) {
    if (reqStatus_ != null) {
      output.WriteRawTag(10);
      output.WriteMessage(ReqStatus);
    }
    if (GridId != 0) {
      output.WriteRawTag(16);
      output.WriteInt32(GridId);
    }
    // An empty list writes no bytes, so a reader cannot tell an empty list from a missing one.
    commodity_.WriteTo(output, _repeated_commodity_codec);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int CalculateSize() {
    int size = 0;
    if (reqStatus_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(ReqStatus);
    }
    if (GridId != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(GridId);
    }
    // The size is summed per element. Example: two commodities of 4 encoded bytes each add 2 × (1
    // tag + 1 length + 4) = 12 bytes.
    size += commodity_.CalculateSize(_repeated_commodity_codec);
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
        case 16: {
          GridId = input.ReadInt32();
          break;
        }
        case 26: {
          // Entries are appended and the list is not cleared first, so merging into a populated
          // instance extends the existing list.
          commodity_.AddEntriesFrom(input, _repeated_commodity_codec);
          break;
        }
      }
    }
  }

}

/// <summary>
/// Request with user id (1), grid id (2) and commodity id (3). All three follow the same
/// omit-when-default rule.
/// </summary>
public sealed class ReqPurchaseAdventureDiscount : pb::IMessage
{
  private static readonly pb::MessageParser<ReqPurchaseAdventureDiscount> _parser = new pb::MessageParser<ReqPurchaseAdventureDiscount>(() => new ReqPurchaseAdventureDiscount());

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pb::MessageParser<ReqPurchaseAdventureDiscount> Parser { get { return _parser; } }

  public const int UserIdFieldNumber = 1;
  private string userId_ = "";
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public string UserId {
    get { return userId_; }
    set {
      userId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  public const int GridIdFieldNumber = 2;
  private int gridId_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int GridId {
    get { return gridId_; }
    set {
      gridId_ = value;
    }
  }

  public const int CommodityIdFieldNumber = 3;
  private int commodityId_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int CommodityId {
    get { return commodityId_; }
    set {
      commodityId_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void WriteTo(pb::CodedOutputStream output) {
    if (UserId.Length != 0) {
      output.WriteRawTag(10);
      output.WriteString(UserId);
    }
    if (GridId != 0) {
      output.WriteRawTag(16);
      output.WriteInt32(GridId);
    }
    // A CommodityId of 0 is never sent, so the receiver sees 0 whether it was set to 0 or left
    // unset.
    if (CommodityId != 0) {
      output.WriteRawTag(24);
      output.WriteInt32(CommodityId);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int CalculateSize() {
    int size = 0;
    if (UserId.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(UserId);
    }
    if (GridId != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(GridId);
    }
    if (CommodityId != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(CommodityId);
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
          GridId = input.ReadInt32();
          break;
        }
        case 24: {
          CommodityId = input.ReadInt32();
          break;
        }
      }
    }
  }

}

/// <summary>
/// Request made only of int varint fields: hero id (1), grid id (2) and team position (3).
/// </summary>
public sealed class ReqAddAdventureFighter : pb::IMessage
{
  private static readonly pb::MessageParser<ReqAddAdventureFighter> _parser = new pb::MessageParser<ReqAddAdventureFighter>(() => new ReqAddAdventureFighter());

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pb::MessageParser<ReqAddAdventureFighter> Parser { get { return _parser; } }

  public const int UserHeroIdFieldNumber = 1;
  private int userHeroId_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int UserHeroId {
    get { return userHeroId_; }
    set {
      userHeroId_ = value;
    }
  }

  public const int GridIdFieldNumber = 2;
  private int gridId_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int GridId {
    get { return gridId_; }
    set {
      gridId_ = value;
    }
  }

  public const int NewHeroTeamPosFieldNumber = 3;
  private int newHeroTeamPos_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int NewHeroTeamPos {
    get { return newHeroTeamPos_; }
    set {
      newHeroTeamPos_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void WriteTo(pb::CodedOutputStream output) {
    if (UserHeroId != 0) {
      // Tag 8 is field 1 as a varint, (1 << 3) | 0.
      output.WriteRawTag(8);
      output.WriteInt32(UserHeroId);
    }
    if (GridId != 0) {
      output.WriteRawTag(16);
      output.WriteInt32(GridId);
    }
    // A position of 0 is indistinguishable from an unset one on the wire.
    if (NewHeroTeamPos != 0) {
      output.WriteRawTag(24);
      output.WriteInt32(NewHeroTeamPos);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int CalculateSize() {
    int size = 0;
    if (UserHeroId != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(UserHeroId);
    }
    if (GridId != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(GridId);
    }
    if (NewHeroTeamPos != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(NewHeroTeamPos);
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
        case 8: {
          UserHeroId = input.ReadInt32();
          break;
        }
        case 16: {
          GridId = input.ReadInt32();
          break;
        }
        case 24: {
          NewHeroTeamPos = input.ReadInt32();
          break;
        }
      }
    }
  }

}

/// <summary>
/// Response with a status (1) and a repeated list of ReplayUserHeroInfo entries (2).
/// </summary>
public sealed class ResAdventureFighters : pb::IMessage
{
  private static readonly pb::MessageParser<ResAdventureFighters> _parser = new pb::MessageParser<ResAdventureFighters>(() => new ResAdventureFighters());

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pb::MessageParser<ResAdventureFighters> Parser { get { return _parser; } }

  public const int ReqStatusFieldNumber = 1;
  private ReqStatus reqStatus_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public ReqStatus ReqStatus {
    get { return reqStatus_; }
    set {
      reqStatus_ = value;
    }
  }

  public const int HeroListFieldNumber = 2;
  /// <summary>
  /// Codec tag 18 is (2 &lt;&lt; 3) | 2, one length-delimited record per hero.
  /// </summary>
  private static readonly pb::FieldCodec<ReplayUserHeroInfo> _repeated_heroList_codec
      = pb::FieldCodec.ForMessage(18, ReplayUserHeroInfo.Parser);
  private readonly pbc::RepeatedField<ReplayUserHeroInfo> heroList_ = new pbc::RepeatedField<ReplayUserHeroInfo>();
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public pbc::RepeatedField<ReplayUserHeroInfo> HeroList {
    get { return heroList_; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void WriteTo(pb::CodedOutputStream output) {
    if (reqStatus_ != null) {
      output.WriteRawTag(10);
      output.WriteMessage(ReqStatus);
    }
    // The list goes after the status record, keeping ascending field order, and contributes
    // nothing when empty.
    heroList_.WriteTo(output, _repeated_heroList_codec);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int CalculateSize() {
    int size = 0;
    if (reqStatus_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(ReqStatus);
    }
    size += heroList_.CalculateSize(_repeated_heroList_codec);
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
          heroList_.AddEntriesFrom(input, _repeated_heroList_codec);
          break;
        }
      }
    }
  }

}

/// <summary>
/// Response with eight fields mixing sub-messages (1, 3, 7), int varints (2, 4, 5, 8) and a
/// repeated hero list (6). Each sub-message and the list use the presence and merge rules described
/// above.
/// </summary>
public sealed class ResOpenAdventureCommonEven : pb::IMessage
{
  private static readonly pb::MessageParser<ResOpenAdventureCommonEven> _parser = new pb::MessageParser<ResOpenAdventureCommonEven>(() => new ResOpenAdventureCommonEven());

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pb::MessageParser<ResOpenAdventureCommonEven> Parser { get { return _parser; } }

  public const int ReqStatusFieldNumber = 1;
  private ReqStatus reqStatus_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public ReqStatus ReqStatus {
    get { return reqStatus_; }
    set {
      reqStatus_ = value;
    }
  }

  public const int GridIdFieldNumber = 2;
  private int gridId_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int GridId {
    get { return gridId_; }
    set {
      gridId_ = value;
    }
  }

  public const int GetRewardsFieldNumber = 3;
  private GetRewardList getRewards_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public GetRewardList GetRewards {
    get { return getRewards_; }
    set {
      getRewards_ = value;
    }
  }

  public const int ResultIdFieldNumber = 4;
  private int resultId_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int ResultId {
    get { return resultId_; }
    set {
      resultId_ = value;
    }
  }

  public const int PunishTypeFieldNumber = 5;
  private int punishType_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int PunishType {
    get { return punishType_; }
    set {
      punishType_ = value;
    }
  }

  public const int HeroListFieldNumber = 6;
  /// <summary>
  /// Codec tag 50 is (6 &lt;&lt; 3) | 2.
  /// </summary>
  private static readonly pb::FieldCodec<ReplayUserHeroInfo> _repeated_heroList_codec
      = pb::FieldCodec.ForMessage(50, ReplayUserHeroInfo.Parser);
  private readonly pbc::RepeatedField<ReplayUserHeroInfo> heroList_ = new pbc::RepeatedField<ReplayUserHeroInfo>();
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public pbc::RepeatedField<ReplayUserHeroInfo> HeroList {
    get { return heroList_; }
  }

  /// <summary>
  /// Field 7 holds a GetReward instance separate from the GetRewardList in field 3. It is absent
  /// when null.
  /// </summary>
  public const int PuinishFieldNumber = 7;
  private GetReward puinish_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public GetReward Puinish {
    get { return puinish_; }
    set {
      puinish_ = value;
    }
  }

  public const int StaminaFieldNumber = 8;
  private int stamina_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int Stamina {
    get { return stamina_; }
    set {
      stamina_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void WriteTo(pb::CodedOutputStream output) {
    if (reqStatus_ != null) {
      output.WriteRawTag(10);
      output.WriteMessage(ReqStatus);
    }
    if (GridId != 0) {
      output.WriteRawTag(16);
      output.WriteInt32(GridId);
    }
    if (getRewards_ != null) {
      output.WriteRawTag(26);
      output.WriteMessage(GetRewards);
    }
    if (ResultId != 0) {
      output.WriteRawTag(32);
      output.WriteInt32(ResultId);
    }
    if (PunishType != 0) {
      output.WriteRawTag(40);
      output.WriteInt32(PunishType);
    }
    // The hero list sits between PunishType (5) and Puinish (7), so the output stays in ascending
    // field order. CalculateSize mirrors this position.
    heroList_.WriteTo(output, _repeated_heroList_codec);
    if (puinish_ != null) {
      output.WriteRawTag(58);
      output.WriteMessage(Puinish);
    }
    if (Stamina != 0) {
      output.WriteRawTag(64);
      output.WriteInt32(Stamina);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int CalculateSize() {
    int size = 0;
    if (reqStatus_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(ReqStatus);
    }
    if (GridId != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(GridId);
    }
    if (getRewards_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(GetRewards);
    }
    if (ResultId != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(ResultId);
    }
    if (PunishType != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(PunishType);
    }
    // Adds 0 for an empty list. Otherwise it adds each element's tag, length prefix and body.
    size += heroList_.CalculateSize(_repeated_heroList_codec);
    if (puinish_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(Puinish);
    }
    if (Stamina != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(Stamina);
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
        case 16: {
          GridId = input.ReadInt32();
          break;
        }
        case 26: {
          // A GetRewardList that is already present is merged into, not replaced.
          if (getRewards_ == null) {
            getRewards_ = new GetRewardList();
          }
          input.ReadMessage(getRewards_);
          break;
        }
        case 32: {
          ResultId = input.ReadInt32();
          break;
        }
        case 40: {
          PunishType = input.ReadInt32();
          break;
        }
        // Repeated records with tag 50 each append one hero, in the order they arrive.
        case 50: {
          heroList_.AddEntriesFrom(input, _repeated_heroList_codec);
          break;
        }
        case 58: {
          // Puinish follows the same create-once-then-merge rule as the other sub-messages.
          if (puinish_ == null) {
            puinish_ = new GetReward();
          }
          input.ReadMessage(puinish_);
          break;
        }
        case 64: {
          Stamina = input.ReadInt32();
          break;
        }
      }
    }
  }

}

/// <summary>
/// Request with two int varint fields, OldHero (1) and NewHeroId (2). It encodes to zero bytes when
/// both are 0.
/// </summary>
public sealed class ReqAlterAdventureFighter : pb::IMessage
{
  private static readonly pb::MessageParser<ReqAlterAdventureFighter> _parser = new pb::MessageParser<ReqAlterAdventureFighter>(() => new ReqAlterAdventureFighter());

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pb::MessageParser<ReqAlterAdventureFighter> Parser { get { return _parser; } }

  public const int OldHeroFieldNumber = 1;
  private int oldHero_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int OldHero {
    get { return oldHero_; }
    set {
      oldHero_ = value;
    }
  }

  public const int NewHeroIdFieldNumber = 2;
  private int newHeroId_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int NewHeroId {
    get { return newHeroId_; }
    set {
      newHeroId_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void WriteTo(pb::CodedOutputStream output) {
    // Each field is written only when non-zero, so a 0 id is sent as nothing and read back as 0.
    if (OldHero != 0) {
      output.WriteRawTag(8);
      output.WriteInt32(OldHero);
    }
    if (NewHeroId != 0) {
      output.WriteRawTag(16);
      output.WriteInt32(NewHeroId);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int CalculateSize() {
    int size = 0;
    if (OldHero != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(OldHero);
    }
    if (NewHeroId != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(NewHeroId);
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
        // Tag 8 maps to field 1, and tag 16 below maps to field 2. Any other tag is skipped by the
        // default case.
        case 8: {
          OldHero = input.ReadInt32();
          break;
        }
        case 16: {
          NewHeroId = input.ReadInt32();
          break;
        }
      }
    }
  }

}

#endregion

}

#pragma warning restore 1591, 0612, 3021
#endregion Designer generated code
