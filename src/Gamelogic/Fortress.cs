/*
 * Defines the wire messages for fortress shop items, fighter offers, goods, hero hit points and
 * rewards, each converting itself to and from the protobuf binary format. WriteTo and
 * CalculateSize walk the fields in field-number order and skip any field still at its default, so
 * the two must stay in step for the size to match the bytes written. MergeFrom reads tags until
 * the input ends, overwrites scalar fields and merges into nested messages. Some messages embed
 * others: a reward holds a good and a fighter show, a fighter offer holds a fighter show, and a
 * get-reward message holds both a reward and a good.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
namespace Gamelogic {

  /// <summary>
  /// Shop entry with five scalar fields numbered 1 to 5; a freshly built instance has every field
  /// at zero or false and serialises to zero bytes.
  /// </summary>
  public sealed class FortressCommodity : pb::IMessage {
    /// <summary>
    /// Shared parser whose factory builds an empty instance, which is then filled by MergeFrom;
    /// parsing does not depend on any prior state because each parse starts from a new object.
    /// </summary>
    private static readonly pb::MessageParser<FortressCommodity> _parser = new pb::MessageParser<FortressCommodity>(() => new FortressCommodity());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<FortressCommodity> Parser { get { return _parser; } }

    public FortressCommodity() {
    }

    /// <summary>
    /// Field numbers feed the wire tags: tag = (field number &lt;&lt; 3) | wire type, so field 1 as
    /// a varint (type 0) becomes tag 8, the value written in WriteTo and matched in MergeFrom.
    /// </summary>
    public const int UserCommondityIdFieldNumber = 1;
    private int userCommondityId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int UserCommondityId {
      get { return userCommondityId_; }
      set {
        userCommondityId_ = value;
      }
    }

    public const int TypeFieldNumber = 2;
    private int type_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Type {
      get { return type_; }
      set {
        type_ = value;
      }
    }

    public const int TypeDetailIDFieldNumber = 3;
    private int typeDetailID_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int TypeDetailID {
      get { return typeDetailID_; }
      set {
        typeDetailID_ = value;
      }
    }

    public const int CoinCostFieldNumber = 4;
    private int coinCost_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CoinCost {
      get { return coinCost_; }
      set {
        coinCost_ = value;
      }
    }

    public const int IsPurchasedFieldNumber = 5;
    private bool isPurchased_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool IsPurchased {
      get { return isPurchased_; }
      set {
        isPurchased_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // A zero value is left out entirely, so a reader sees zero for both "sent as zero" and "not
      // sent"; receivers cannot tell the two apart.
      if (UserCommondityId != 0) {
        output.WriteRawTag(8);
        output.WriteInt32(UserCommondityId);
      }
      if (Type != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(Type);
      }
      if (TypeDetailID != 0) {
        output.WriteRawTag(24);
        output.WriteInt32(TypeDetailID);
      }
      if (CoinCost != 0) {
        output.WriteRawTag(32);
        output.WriteInt32(CoinCost);
      }
      // The bool is written only when true, under tag 40 = (5 << 3) | 0.
      if (IsPurchased != false) {
        output.WriteRawTag(40);
        output.WriteBool(IsPurchased);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (UserCommondityId != 0) {
        // One byte for the tag plus the varint length of the value: for example 150 takes 2 bytes,
        // giving 3 in total, while any negative int32 is sign-extended and costs 10 bytes, giving
        // 11.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(UserCommondityId);
      }
      if (Type != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Type);
      }
      if (TypeDetailID != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(TypeDetailID);
      }
      if (CoinCost != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(CoinCost);
      }
      if (IsPurchased != false) {
        // A true bool costs one tag byte plus one value byte.
        size += 1 + 1;
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of the input, which is what ends the loop.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          // Tags for field numbers this message does not know are skipped and dropped, so
          // re-serialising the object does not carry them forward.
          default:
            input.SkipLastField();
            break;
          case 8: {
            UserCommondityId = input.ReadInt32();
            break;
          }
          case 16: {
            Type = input.ReadInt32();
            break;
          }
          case 24: {
            TypeDetailID = input.ReadInt32();
            break;
          }
          case 32: {
            CoinCost = input.ReadInt32();
            break;
          }
          case 40: {
            IsPurchased = input.ReadBool();
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// Fighter purchase offer: like the shop entry, but the type fields are replaced by an embedded
  /// fighter description under field 2.
  /// </summary>
  public sealed class FortressFighterCommodity : pb::IMessage {
    private static readonly pb::MessageParser<FortressFighterCommodity> _parser = new pb::MessageParser<FortressFighterCommodity>(() => new FortressFighterCommodity());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<FortressFighterCommodity> Parser { get { return _parser; } }

    public FortressFighterCommodity() {
    }

    public const int UserCommondityIdFieldNumber = 1;
    private int userCommondityId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int UserCommondityId {
      get { return userCommondityId_; }
      set {
        userCommondityId_ = value;
      }
    }

    public const int FighterShowFieldNumber = 2;
    /// <summary>
    /// Null until set or read; a null reference is what marks the field as absent on the wire.
    /// </summary>
    private global::Gamelogic.FortressFighterShow fighterShow_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Gamelogic.FortressFighterShow FighterShow {
      get { return fighterShow_; }
      set {
        fighterShow_ = value;
      }
    }

    /// <summary>
    /// Field number 3 is unused here, so the numbering jumps from 2 to 4; an incoming tag 24 goes
    /// to the default branch and is skipped.
    /// </summary>
    public const int CoinCostFieldNumber = 4;
    private int coinCost_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CoinCost {
      get { return coinCost_; }
      set {
        coinCost_ = value;
      }
    }

    public const int IsPurchasedFieldNumber = 5;
    private bool isPurchased_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool IsPurchased {
      get { return isPurchased_; }
      set {
        isPurchased_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (UserCommondityId != 0) {
        output.WriteRawTag(8);
        output.WriteInt32(UserCommondityId);
      }
      // The nested message is written only when a reference is present, with tag 18 = (2 << 3) | 2
      // marking a length-delimited value, followed by the nested message's length and bytes.
      if (fighterShow_ != null) {
        output.WriteRawTag(18);
        output.WriteMessage(FighterShow);
      }
      if (CoinCost != 0) {
        output.WriteRawTag(32);
        output.WriteInt32(CoinCost);
      }
      if (IsPurchased != false) {
        output.WriteRawTag(40);
        output.WriteBool(IsPurchased);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (UserCommondityId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(UserCommondityId);
      }
      if (fighterShow_ != null) {
        // The size of the nested message includes its own length prefix, so the 1 added covers
        // only the tag byte.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(FighterShow);
      }
      if (CoinCost != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(CoinCost);
      }
      if (IsPurchased != false) {
        size += 1 + 1;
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
            UserCommondityId = input.ReadInt32();
            break;
          }
          case 18: {
            // An existing instance is reused, so a second occurrence of field 2 merges into the
            // first rather than replacing it; a fresh object is created only when none exists yet.
            if (fighterShow_ == null) {
              fighterShow_ = new global::Gamelogic.FortressFighterShow();
            }
            input.ReadMessage(fighterShow_);
            break;
          }
          case 32: {
            CoinCost = input.ReadInt32();
            break;
          }
          case 40: {
            IsPurchased = input.ReadBool();
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// Good stack with a type, a detail id and an amount, all written as varints under tags 8, 16 and
  /// 24.
  /// </summary>
  public sealed class FortressGoodData : pb::IMessage {
    private static readonly pb::MessageParser<FortressGoodData> _parser = new pb::MessageParser<FortressGoodData>(() => new FortressGoodData());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<FortressGoodData> Parser { get { return _parser; } }

    public FortressGoodData() {
    }

    public const int TypeFieldNumber = 1;
    private int type_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Type {
      get { return type_; }
      set {
        type_ = value;
      }
    }

    public const int TypeDetailIdFieldNumber = 2;
    private int typeDetailId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int TypeDetailId {
      get { return typeDetailId_; }
      set {
        typeDetailId_ = value;
      }
    }

    public const int AmountFieldNumber = 3;
    private int amount_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Amount {
      get { return amount_; }
      set {
        amount_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (Type != 0) {
        output.WriteRawTag(8);
        output.WriteInt32(Type);
      }
      if (TypeDetailId != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(TypeDetailId);
      }
      // An amount of zero is not written, so a good with amount 0 reads back the same as one with
      // no amount set.
      if (Amount != 0) {
        output.WriteRawTag(24);
        output.WriteInt32(Amount);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (Type != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Type);
      }
      if (TypeDetailId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(TypeDetailId);
      }
      if (Amount != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Amount);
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
            Type = input.ReadInt32();
            break;
          }
          case 16: {
            TypeDetailId = input.ReadInt32();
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
  /// Hero display data (base id, rank and level) embedded by the fighter offer and reward messages.
  /// </summary>
  public sealed class FortressFighterShow : pb::IMessage {
    private static readonly pb::MessageParser<FortressFighterShow> _parser = new pb::MessageParser<FortressFighterShow>(() => new FortressFighterShow());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<FortressFighterShow> Parser { get { return _parser; } }

    public FortressFighterShow() {
    }

    public const int HeroBaseIdFieldNumber = 1;
    private int heroBaseId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int HeroBaseId {
      get { return heroBaseId_; }
      set {
        heroBaseId_ = value;
      }
    }

    public const int HeroRankFieldNumber = 2;
    private int heroRank_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int HeroRank {
      get { return heroRank_; }
      set {
        heroRank_ = value;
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

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (HeroBaseId != 0) {
        output.WriteRawTag(8);
        output.WriteInt32(HeroBaseId);
      }
      if (HeroRank != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(HeroRank);
      }
      if (HeroLevel != 0) {
        output.WriteRawTag(24);
        output.WriteInt32(HeroLevel);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (HeroBaseId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(HeroBaseId);
      }
      if (HeroRank != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(HeroRank);
      }
      if (HeroLevel != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(HeroLevel);
      }
      return size;
    }

    /// <summary>
    /// The same last-value-wins merge as the other messages; for example, input carrying HeroLevel
    /// 5 and then 7 leaves HeroLevel at 7.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 8: {
            HeroBaseId = input.ReadInt32();
            break;
          }
          case 16: {
            HeroRank = input.ReadInt32();
            break;
          }
          case 24: {
            HeroLevel = input.ReadInt32();
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// Pairs a hero id with remaining hit points, both plain int32 varints.
  /// </summary>
  public sealed class FortressHeroHpData : pb::IMessage {
    private static readonly pb::MessageParser<FortressHeroHpData> _parser = new pb::MessageParser<FortressHeroHpData>(() => new FortressHeroHpData());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<FortressHeroHpData> Parser { get { return _parser; } }

    public FortressHeroHpData() {
    }

    public const int HeroIdFieldNumber = 1;
    private int heroId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int HeroId {
      get { return heroId_; }
      set {
        heroId_ = value;
      }
    }

    public const int LeftHpFieldNumber = 2;
    private int leftHp_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int LeftHp {
      get { return leftHp_; }
      set {
        leftHp_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (HeroId != 0) {
        output.WriteRawTag(8);
        output.WriteInt32(HeroId);
      }
      // A hero at zero hit points produces no LeftHp bytes; the reader's default of zero yields
      // the same value.
      if (LeftHp != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(LeftHp);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (HeroId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(HeroId);
      }
      if (LeftHp != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(LeftHp);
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
            HeroId = input.ReadInt32();
            break;
          }
          case 16: {
            LeftHp = input.ReadInt32();
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// Reward entry combining a type code with an optional good and an optional hero; either, both or
  /// neither nested message may be present, and each is written only when non-null.
  /// </summary>
  public sealed class FortressRewardData : pb::IMessage {
    private static readonly pb::MessageParser<FortressRewardData> _parser = new pb::MessageParser<FortressRewardData>(() => new FortressRewardData());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<FortressRewardData> Parser { get { return _parser; } }

    public FortressRewardData() {
    }

    public const int TypeFieldNumber = 1;
    private int type_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Type {
      get { return type_; }
      set {
        type_ = value;
      }
    }

    public const int GoodFieldNumber = 2;
    private global::Gamelogic.FortressGoodData good_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Gamelogic.FortressGoodData Good {
      get { return good_; }
      set {
        good_ = value;
      }
    }

    public const int RewardHeroFieldNumber = 3;
    private global::Gamelogic.FortressFighterShow rewardHero_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Gamelogic.FortressFighterShow RewardHero {
      get { return rewardHero_; }
      set {
        rewardHero_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (Type != 0) {
        output.WriteRawTag(8);
        output.WriteInt32(Type);
      }
      if (good_ != null) {
        output.WriteRawTag(18);
        output.WriteMessage(Good);
      }
      if (rewardHero_ != null) {
        // Tag 26 = (3 << 3) | 2, a length-delimited nested message under field 3.
        output.WriteRawTag(26);
        output.WriteMessage(RewardHero);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (Type != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Type);
      }
      if (good_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Good);
      }
      if (rewardHero_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(RewardHero);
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
            Type = input.ReadInt32();
            break;
          }
          case 18: {
            // A good read under tag 18 is merged into any existing instance, in the same way as
            // the hero under tag 26 below.
            if (good_ == null) {
              good_ = new global::Gamelogic.FortressGoodData();
            }
            input.ReadMessage(good_);
            break;
          }
          case 26: {
            if (rewardHero_ == null) {
              rewardHero_ = new global::Gamelogic.FortressFighterShow();
            }
            input.ReadMessage(rewardHero_);
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// Wraps a reward entry under field 1 and a good under field 3; there is no field 2, so tag 18 is
  /// skipped on input.
  /// </summary>
  public sealed class FortressGetReward : pb::IMessage {
    private static readonly pb::MessageParser<FortressGetReward> _parser = new pb::MessageParser<FortressGetReward>(() => new FortressGetReward());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<FortressGetReward> Parser { get { return _parser; } }

    public FortressGetReward() {
    }

    public const int RewardDataFieldNumber = 1;
    private global::Gamelogic.FortressRewardData rewardData_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Gamelogic.FortressRewardData RewardData {
      get { return rewardData_; }
      set {
        rewardData_ = value;
      }
    }

    public const int ItemDataFieldNumber = 3;
    private global::Gamelogic.FortressGoodData itemData_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Gamelogic.FortressGoodData ItemData {
      get { return itemData_; }
      set {
        itemData_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (rewardData_ != null) {
        // Tag 10 = (1 << 3) | 2, the reward entry as a length-delimited nested message.
        output.WriteRawTag(10);
        output.WriteMessage(RewardData);
      }
      if (itemData_ != null) {
        output.WriteRawTag(26);
        output.WriteMessage(ItemData);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      // With both references null the message has size 0 and writes no bytes.
      if (rewardData_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(RewardData);
      }
      if (itemData_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ItemData);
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
            if (rewardData_ == null) {
              rewardData_ = new global::Gamelogic.FortressRewardData();
            }
            input.ReadMessage(rewardData_);
            break;
          }
          case 26: {
            if (itemData_ == null) {
              itemData_ = new global::Gamelogic.FortressGoodData();
            }
            input.ReadMessage(itemData_);
            break;
          }
        }
      }
    }

  }

}
#endregion Designer generated code
