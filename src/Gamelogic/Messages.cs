/*
 * Defines the Protobuf messages exchanged for a tower battle, its floor win report and reward, its
 * store, store purchases and its ranking. Each class keeps its fields behind properties and
 * encodes itself by hand through the Google.Protobuf CodedOutputStream and CodedInputStream.
 * WriteTo emits fields in field-number order and skips any field that holds its default value:
 * null, zero, false or an empty string. CalculateSize must count exactly the same bytes, because
 * the library sizes a nested message with CalculateSize before writing its length prefix and then
 * calls WriteTo. MergeFrom reads tags until it gets 0. It overwrites scalars, appends to repeated
 * fields and merges into existing sub-messages, so two calls on one instance combine both inputs.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
#pragma warning disable 1591, 0612, 3021
namespace Gamelogic {

  #region Messages
  /// <summary>
  ///星塔攻击
  /// </summary>
  public sealed class ResStartTowerBattle : pb::IMessage {
    /// <summary>
    /// Shared parser whose factory lambda hands it a new, empty ResStartTowerBattle for each parse,
    /// so every parse starts from default values rather than from an earlier result.
    /// </summary>
    private static readonly pb::MessageParser<ResStartTowerBattle> _parser = new pb::MessageParser<ResStartTowerBattle>(() => new ResStartTowerBattle());
    public static pb::MessageParser<ResStartTowerBattle> Parser { get { return _parser; } }

    public ResStartTowerBattle() {
    }

    /// <summary>Field number for the "reqStatus" field.</summary>
    public const int ReqStatusFieldNumber = 1;
    /// <summary>
    /// Null means absent: WriteTo and CalculateSize skip it, and MergeFrom creates it the first
    /// time tag 10 arrives. The setter accepts null, which clears the field.
    /// </summary>
    private ReqStatus reqStatus_;
    public ReqStatus ReqStatus {
      get { return reqStatus_; }
      set {
        reqStatus_ = value;
      }
    }

    /// <summary>Field number for the "trainTicket" field.</summary>
    public const int TrainTicketFieldNumber = 2;
    private GoodData trainTicket_;
    public GoodData TrainTicket {
      get { return trainTicket_; }
      set {
        trainTicket_ = value;
      }
    }

    /// <summary>Field number for the "curMonsterIDList" field.</summary>
    public const int CurMonsterIDListFieldNumber = 3;
    /// <summary>
    /// Tag 26 is field 3 with wire type 2 (3 &lt;&lt; 3 | 2), so the list is written packed: one
    /// tag, one length, then the varints. For {1, 2, 300} that is 1 tag byte, 1 length byte and 1 +
    /// 1 + 2 data bytes, 6 bytes in all. An empty list writes nothing.
    /// </summary>
    private static readonly pb::FieldCodec<int> _repeated_curMonsterIDList_codec
        = pb::FieldCodec.ForInt32(26);
    /// <summary>
    /// Readonly and exposed only through a getter, so callers add or clear entries in place rather
    /// than replacing the list.
    /// </summary>
    private readonly pbc::RepeatedField<int> curMonsterIDList_ = new pbc::RepeatedField<int>();
    public pbc::RepeatedField<int> CurMonsterIDList {
      get { return curMonsterIDList_; }
    }

    /// <summary>Field number for the "curMonsterLevel" field.</summary>
    public const int CurMonsterLevelFieldNumber = 4;
    private int curMonsterLevel_;
    public int CurMonsterLevel {
      get { return curMonsterLevel_; }
      set {
        curMonsterLevel_ = value;
      }
    }

    /// <summary>Field number for the "curMonsterRank" field.</summary>
    public const int CurMonsterRankFieldNumber = 5;
    private int curMonsterRank_;
    public int CurMonsterRank {
      get { return curMonsterRank_; }
      set {
        curMonsterRank_ = value;
      }
    }

    /// <summary>Field number for the "is_boss" field.</summary>
    public const int IsBossFieldNumber = 6;
    private bool isBoss_;
    public bool IsBoss {
      get { return isBoss_; }
      set {
        isBoss_ = value;
      }
    }

    /// <summary>
    /// Each raw tag is the field number shifted left by 3, OR'd with the wire type. 10 and 18 are
    /// fields 1 and 2 as length-delimited messages; 32, 40 and 48 are fields 4 to 6 as varints. A
    /// sub-message that is non-null but empty is still written as its tag plus a zero length, so
    /// the receiver sees it as present.
    /// </summary>
    public void WriteTo(pb::CodedOutputStream output) {
      if (reqStatus_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(ReqStatus);
      }
      if (trainTicket_ != null) {
        output.WriteRawTag(18);
        output.WriteMessage(TrainTicket);
      }
      curMonsterIDList_.WriteTo(output, _repeated_curMonsterIDList_codec);
      // Zero is the default and is left out. A negative level is sign-extended to 64 bits and
      // costs ten varint bytes.
      if (CurMonsterLevel != 0) {
        output.WriteRawTag(32);
        output.WriteInt32(CurMonsterLevel);
      }
      if (CurMonsterRank != 0) {
        output.WriteRawTag(40);
        output.WriteInt32(CurMonsterRank);
      }
      if (IsBoss != false) {
        output.WriteRawTag(48);
        output.WriteBool(IsBoss);
      }
    }

    /// <summary>
    /// Must match WriteTo byte for byte, since a parent's WriteMessage uses this value as the
    /// length prefix. The leading 1 in each term is the tag, which fits in one byte because every
    /// field number here is below 16. Example: CurMonsterLevel = 5 and CurMonsterRank = 300 give 1
    /// + 1 plus 1 + 2, so 5 bytes.
    /// </summary>
    public int CalculateSize() {
      int size = 0;
      if (reqStatus_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ReqStatus);
      }
      if (trainTicket_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(TrainTicket);
      }
      size += curMonsterIDList_.CalculateSize(_repeated_curMonsterIDList_codec);
      if (CurMonsterLevel != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(CurMonsterLevel);
      }
      if (CurMonsterRank != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(CurMonsterRank);
      }
      // A true bool is one tag byte plus one value byte, so its size is a fixed 2.
      if (IsBoss != false) {
        size += 1 + 1;
      }
      return size;
    }

    /// <summary>
    /// Reads until ReadTag returns 0, which marks the end of the input or of the current nested
    /// message's length limit. Unknown tags go to SkipLastField and are dropped, so a message read
    /// and written again loses any fields this class does not know.
    /// </summary>
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 10: {
            // Reuses an existing instance, including one assigned through the setter, so a
            // repeated tag 10 merges into that object in place instead of replacing it.
            if (reqStatus_ == null) {
              reqStatus_ = new global::Gamelogic.ReqStatus();
            }
            input.ReadMessage(reqStatus_);
            break;
          }
          case 18: {
            if (trainTicket_ == null) {
              trainTicket_ = new global::Gamelogic.GoodData();
            }
            input.ReadMessage(trainTicket_);
            break;
          }
          // Accepts the packed form (26) and the unpacked varint form (24, field 3 with wire type
          // 0), so either encoding of the list can be read. Entries are appended to whatever the
          // list already holds.
          case 26:
          case 24: {
            curMonsterIDList_.AddEntriesFrom(input, _repeated_curMonsterIDList_codec);
            break;
          }
          case 32: {
            // Scalars overwrite, so when a tag appears more than once the last value read wins.
            CurMonsterLevel = input.ReadInt32();
            break;
          }
          case 40: {
            CurMonsterRank = input.ReadInt32();
            break;
          }
          case 48: {
            IsBoss = input.ReadBool();
            break;
          }
        }
      }
    }

  }

  /// <summary>
  ///时空旅社胜利上报
  /// </summary>
  public sealed class ReqTowerFloorWin : pb::IMessage {
    private static readonly pb::MessageParser<ReqTowerFloorWin> _parser = new pb::MessageParser<ReqTowerFloorWin>(() => new ReqTowerFloorWin());
    public static pb::MessageParser<ReqTowerFloorWin> Parser { get { return _parser; } }

    public ReqTowerFloorWin() {
    }

    /// <summary>Field number for the "heroAttr" field.</summary>
    public const int HeroAttrFieldNumber = 1;
    /// <summary>
    /// Written under tag 10 only when non-null. MergeFrom merges into the existing ReqCheckHeroAttr
    /// if one is already present.
    /// </summary>
    private ReqCheckHeroAttr heroAttr_;
    public ReqCheckHeroAttr HeroAttr {
      get { return heroAttr_; }
      set {
        heroAttr_ = value;
      }
    }

    /// <summary>Field number for the "curFloorId" field.</summary>
    public const int CurFloorIdFieldNumber = 2;
    private int curFloorId_;
    public int CurFloorId {
      get { return curFloorId_; }
      set {
        curFloorId_ = value;
      }
    }

    /// <summary>
    /// Writes field 1 as a length-delimited message (tag 10) and field 2 as a varint (tag 16),
    /// omitting a null HeroAttr and a CurFloorId of 0.
    /// </summary>
    public void WriteTo(pb::CodedOutputStream output) {
      if (heroAttr_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(HeroAttr);
      }
      if (CurFloorId != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(CurFloorId);
      }
    }

    /// <summary>
    /// Example: with HeroAttr null and CurFloorId = 5, the size is 1 tag byte plus 1 varint byte, 2
    /// in all. With CurFloorId = 0 and no HeroAttr it is 0, and WriteTo writes nothing.
    /// </summary>
    public int CalculateSize() {
      int size = 0;
      if (heroAttr_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(HeroAttr);
      }
      if (CurFloorId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(CurFloorId);
      }
      return size;
    }

    /// <summary>
    /// A CurFloorId of 0 read from the wire sets the property to 0, which encodes the same as the
    /// field being absent.
    /// </summary>
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 10: {
            if (heroAttr_ == null) {
              heroAttr_ = new global::Gamelogic.ReqCheckHeroAttr();
            }
            input.ReadMessage(heroAttr_);
            break;
          }
          case 16: {
            CurFloorId = input.ReadInt32();
            break;
          }
        }
      }
    }

  }

  /// <summary>
  ///时空试炼胜利返回
  /// </summary>
  public sealed class ResTowerFloorWin : pb::IMessage {
    private static readonly pb::MessageParser<ResTowerFloorWin> _parser = new pb::MessageParser<ResTowerFloorWin>(() => new ResTowerFloorWin());
    public static pb::MessageParser<ResTowerFloorWin> Parser { get { return _parser; } }

    public ResTowerFloorWin() {
    }

    /// <summary>Field number for the "reqStatus" field.</summary>
    public const int ReqStatusFieldNumber = 1;
    private ReqStatus reqStatus_;
    public ReqStatus ReqStatus {
      get { return reqStatus_; }
      set {
        reqStatus_ = value;
      }
    }

    /// <summary>Field number for the "getRewards" field.</summary>
    public const int GetRewardsFieldNumber = 2;
    /// <summary>
    /// GetRewards and GetFirstPassRewards share the GetRewardList type but sit under separate tags,
    /// 18 and 26. Each is therefore created, merged and sized on its own.
    /// </summary>
    private GetRewardList getRewards_;
    public GetRewardList GetRewards {
      get { return getRewards_; }
      set {
        getRewards_ = value;
      }
    }

    /// <summary>Field number for the "getFirstPassRewards" field.</summary>
    public const int GetFirstPassRewardsFieldNumber = 3;
    private GetRewardList getFirstPassRewards_;
    public GetRewardList GetFirstPassRewards {
      get { return getFirstPassRewards_; }
      set {
        getFirstPassRewards_ = value;
      }
    }

    /// <summary>Field number for the "curIconList" field.</summary>
    public const int CurIconListFieldNumber = 4;
    /// <summary>
    /// Tag 34 is field 4 packed (4 &lt;&lt; 3 | 2). WriteTo emits the whole list after the three
    /// message fields, which keeps field-number order.
    /// </summary>
    private static readonly pb::FieldCodec<int> _repeated_curIconList_codec
        = pb::FieldCodec.ForInt32(34);
    private readonly pbc::RepeatedField<int> curIconList_ = new pbc::RepeatedField<int>();
    public pbc::RepeatedField<int> CurIconList {
      get { return curIconList_; }
    }

    public void WriteTo(pb::CodedOutputStream output) {
      if (reqStatus_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(ReqStatus);
      }
      if (getRewards_ != null) {
        output.WriteRawTag(18);
        output.WriteMessage(GetRewards);
      }
      if (getFirstPassRewards_ != null) {
        output.WriteRawTag(26);
        output.WriteMessage(GetFirstPassRewards);
      }
      // An empty CurIconList adds nothing, so a response with no fields set serializes to zero
      // bytes.
      curIconList_.WriteTo(output, _repeated_curIconList_codec);
    }

    public int CalculateSize() {
      int size = 0;
      if (reqStatus_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ReqStatus);
      }
      if (getRewards_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(GetRewards);
      }
      if (getFirstPassRewards_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(GetFirstPassRewards);
      }
      size += curIconList_.CalculateSize(_repeated_curIconList_codec);
      return size;
    }

    /// <summary>
    /// Message fields use the same create-if-null-then-merge step, so a sub-message that arrives
    /// twice combines into one object.
    /// </summary>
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
            if (getRewards_ == null) {
              getRewards_ = new global::Gamelogic.GetRewardList();
            }
            input.ReadMessage(getRewards_);
            break;
          }
          case 26: {
            if (getFirstPassRewards_ == null) {
              getFirstPassRewards_ = new global::Gamelogic.GetRewardList();
            }
            input.ReadMessage(getFirstPassRewards_);
            break;
          }
          // 32 is field 4 as a single unpacked varint. Both forms append to CurIconList.
          case 34:
          case 32: {
            curIconList_.AddEntriesFrom(input, _repeated_curIconList_codec);
            break;
          }
        }
      }
    }

  }

  /// <summary>
  ///时空旅社商店
  /// </summary>
  public sealed class ResMysteryStoreData : pb::IMessage {
    private static readonly pb::MessageParser<ResMysteryStoreData> _parser = new pb::MessageParser<ResMysteryStoreData>(() => new ResMysteryStoreData());
    public static pb::MessageParser<ResMysteryStoreData> Parser { get { return _parser; } }

    public ResMysteryStoreData() {
    }

    /// <summary>Field number for the "reqStatus" field.</summary>
    public const int ReqStatusFieldNumber = 1;
    private ReqStatus reqStatus_;
    public ReqStatus ReqStatus {
      get { return reqStatus_; }
      set {
        reqStatus_ = value;
      }
    }

    /// <summary>Field number for the "MyTopFloor" field.</summary>
    public const int MyTopFloorFieldNumber = 2;
    /// <summary>
    /// Written under tag 16 (field 2, varint) and left out when 0.
    /// </summary>
    private int myTopFloor_;
    public int MyTopFloor {
      get { return myTopFloor_; }
      set {
        myTopFloor_ = value;
      }
    }

    /// <summary>Field number for the "commodity" field.</summary>
    public const int CommodityFieldNumber = 3;
    /// <summary>
    /// Each TowerCommodity is written as its own tag 26 entry followed by its length and bytes.
    /// Message lists are never packed, so MergeFrom has no second tag to accept for this field.
    /// </summary>
    private static readonly pb::FieldCodec<global::Gamelogic.ResMysteryStoreData.Types.TowerCommodity> _repeated_commodity_codec
        = pb::FieldCodec.ForMessage(26, global::Gamelogic.ResMysteryStoreData.Types.TowerCommodity.Parser);
    private readonly pbc::RepeatedField<global::Gamelogic.ResMysteryStoreData.Types.TowerCommodity> commodity_ = new pbc::RepeatedField<global::Gamelogic.ResMysteryStoreData.Types.TowerCommodity>();
    public pbc::RepeatedField<global::Gamelogic.ResMysteryStoreData.Types.TowerCommodity> Commodity {
      get { return commodity_; }
    }


    public void WriteTo(pb::CodedOutputStream output) {
      if (reqStatus_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(ReqStatus);
      }
      if (MyTopFloor != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(MyTopFloor);
      }
      // Commodities are written in list order, and MergeFrom appends them in the order they are
      // read, so the order survives a round trip.
      commodity_.WriteTo(output, _repeated_commodity_codec);
    }

    public int CalculateSize() {
      int size = 0;
      if (reqStatus_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ReqStatus);
      }
      if (MyTopFloor != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(MyTopFloor);
      }
      size += commodity_.CalculateSize(_repeated_commodity_codec);
      return size;
    }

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
          case 16: {
            MyTopFloor = input.ReadInt32();
            break;
          }
          // Each occurrence of tag 26 parses one TowerCommodity through that type's Parser and
          // appends it.
          case 26: {
            commodity_.AddEntriesFrom(input, _repeated_commodity_codec);
            break;
          }
        }
      }
    }

    #region Nested types
    /// <summary>Container for nested types declared in the ResMysteryStoreData message type.</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static class Types {
      /// <summary>
      /// Store entry nested under ResMysteryStoreData.Types. Its field numbers 1 to 3 are
      /// independent of the outer message's numbers, so tag 10 here means GoodData, not ReqStatus.
      /// </summary>
      public sealed class TowerCommodity : pb::IMessage {
        private static readonly pb::MessageParser<ResMysteryStoreData.Types.TowerCommodity> _parser = new pb::MessageParser<ResMysteryStoreData.Types.TowerCommodity>(() => new ResMysteryStoreData.Types.TowerCommodity());
        public static pb::MessageParser<ResMysteryStoreData.Types.TowerCommodity> Parser { get { return _parser; } }

        public TowerCommodity() {
        }

        /// <summary>Field number for the "goodData" field.</summary>
        public const int GoodDataFieldNumber = 1;
        /// <summary>
        /// The property is named GoodData but holds a CommonRewardData. This differs from
        /// TrainTicket in ResStartTowerBattle, which uses the GoodData type.
        /// </summary>
        private CommonRewardData goodData_;
        public CommonRewardData GoodData {
          get { return goodData_; }
          set {
            goodData_ = value;
          }
        }

        /// <summary>Field number for the "diamond" field.</summary>
        public const int DiamondFieldNumber = 2;
        private int diamond_;
        public int Diamond {
          get { return diamond_; }
          set {
            diamond_ = value;
          }
        }

        /// <summary>Field number for the "floor" field.</summary>
        public const int FloorFieldNumber = 3;
        private int floor_;
        public int Floor {
          get { return floor_; }
          set {
            floor_ = value;
          }
        }

        public void WriteTo(pb::CodedOutputStream output) {
          if (goodData_ != null) {
            output.WriteRawTag(10);
            output.WriteMessage(GoodData);
          }
          if (Diamond != 0) {
            output.WriteRawTag(16);
            output.WriteInt32(Diamond);
          }
          if (Floor != 0) {
            output.WriteRawTag(24);
            output.WriteInt32(Floor);
          }
        }

        /// <summary>
        /// Example: Diamond = 100 and Floor = 3 with no GoodData give 1 + 1 plus 1 + 1, 4 bytes,
        /// because values up to 127 fit in one varint byte.
        /// </summary>
        public int CalculateSize() {
          int size = 0;
          if (goodData_ != null) {
            size += 1 + pb::CodedOutputStream.ComputeMessageSize(GoodData);
          }
          if (Diamond != 0) {
            size += 1 + pb::CodedOutputStream.ComputeInt32Size(Diamond);
          }
          if (Floor != 0) {
            size += 1 + pb::CodedOutputStream.ComputeInt32Size(Floor);
          }
          return size;
        }

        /// <summary>
        /// When this runs through a parent's ReadMessage, reading is limited to the length the
        /// parent read. ReadTag then returns 0 at the commodity's boundary, and the parent goes on
        /// with its next tag.
        /// </summary>
        public void MergeFrom(pb::CodedInputStream input) {
          uint tag;
          while ((tag = input.ReadTag()) != 0) {
            switch(tag) {
              default:
                input.SkipLastField();
                break;
              case 10: {
                if (goodData_ == null) {
                  goodData_ = new global::Gamelogic.CommonRewardData();
                }
                input.ReadMessage(goodData_);
                break;
              }
              case 16: {
                Diamond = input.ReadInt32();
                break;
              }
              case 24: {
                Floor = input.ReadInt32();
                break;
              }
            }
          }
        }

      }

    }
    #endregion

  }

  /// <summary>
  ///购买时空旅社商品
  /// </summary>
  public sealed class ReqPurchaseMysteryStore : pb::IMessage {
    private static readonly pb::MessageParser<ReqPurchaseMysteryStore> _parser = new pb::MessageParser<ReqPurchaseMysteryStore>(() => new ReqPurchaseMysteryStore());
    public static pb::MessageParser<ReqPurchaseMysteryStore> Parser { get { return _parser; } }

    public ReqPurchaseMysteryStore() {
    }

    /// <summary>Field number for the "userId" field.</summary>
    public const int UserIdFieldNumber = 1;
    /// <summary>
    /// Starts as an empty string, not null, so WriteTo and CalculateSize can read UserId.Length
    /// without a null check.
    /// </summary>
    private string userId_ = "";
    public string UserId {
      get { return userId_; }
      set {
        // CheckNotNull throws ArgumentNullException for null, which keeps the non-null state that
        // WriteTo and CalculateSize rely on.
        userId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "commodityId" field.</summary>
    public const int CommodityIdFieldNumber = 2;
    private int commodityId_;
    public int CommodityId {
      get { return commodityId_; }
      set {
        commodityId_ = value;
      }
    }

    /// <summary>
    /// An empty UserId counts as unset and is not written. Otherwise it is written as a
    /// length-prefixed UTF-8 string under tag 10.
    /// </summary>
    public void WriteTo(pb::CodedOutputStream output) {
      if (UserId.Length != 0) {
        output.WriteRawTag(10);
        output.WriteString(UserId);
      }
      if (CommodityId != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(CommodityId);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (UserId.Length != 0) {
        // ComputeStringSize counts the length prefix plus the UTF-8 byte length, not the char
        // count. A 3-character ASCII id gives 1 + 1 + 3 = 5 bytes.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(UserId);
      }
      if (CommodityId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(CommodityId);
      }
      return size;
    }

    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 10: {
            // An empty string on the wire sets UserId back to empty, which then encodes the same
            // as absent.
            UserId = input.ReadString();
            break;
          }
          case 16: {
            CommodityId = input.ReadInt32();
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// Purchase reply: a status message in field 1, a commodity id as a varint in field 2 and a
  /// GetReward message in field 3.
  /// </summary>
  public sealed class ResPurchaseMysteryStore : pb::IMessage {
    private static readonly pb::MessageParser<ResPurchaseMysteryStore> _parser = new pb::MessageParser<ResPurchaseMysteryStore>(() => new ResPurchaseMysteryStore());
    public static pb::MessageParser<ResPurchaseMysteryStore> Parser { get { return _parser; } }

    public ResPurchaseMysteryStore() {
    }

    /// <summary>Field number for the "reqStatus" field.</summary>
    public const int ReqStatusFieldNumber = 1;
    private ReqStatus reqStatus_;
    public ReqStatus ReqStatus {
      get { return reqStatus_; }
      set {
        reqStatus_ = value;
      }
    }

    /// <summary>Field number for the "commodityId" field.</summary>
    public const int CommodityIdFieldNumber = 2;
    private int commodityId_;
    public int CommodityId {
      get { return commodityId_; }
      set {
        commodityId_ = value;
      }
    }

    /// <summary>Field number for the "getReward" field.</summary>
    public const int GetRewardFieldNumber = 3;
    private GetReward getReward_;
    public GetReward GetReward {
      get { return getReward_; }
      set {
        getReward_ = value;
      }
    }

    /// <summary>
    /// The varint field sits between two message fields, so the bytes go out as tag 10, then 16,
    /// then 26, each part only when set.
    /// </summary>
    public void WriteTo(pb::CodedOutputStream output) {
      if (reqStatus_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(ReqStatus);
      }
      if (CommodityId != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(CommodityId);
      }
      if (getReward_ != null) {
        output.WriteRawTag(26);
        output.WriteMessage(GetReward);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (reqStatus_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ReqStatus);
      }
      if (CommodityId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(CommodityId);
      }
      if (getReward_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(GetReward);
      }
      return size;
    }

    /// <summary>
    /// GetReward is created on the first tag 26 and merged into on later ones. CommodityId is
    /// simply overwritten.
    /// </summary>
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
          case 16: {
            CommodityId = input.ReadInt32();
            break;
          }
          case 26: {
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

  /// <summary>
  /// Ranking reply with a status, a list of RankRecordData entries and a separate MyRank entry of
  /// the same type.
  /// </summary>
  public sealed class ResTowerRank : pb::IMessage {
    private static readonly pb::MessageParser<ResTowerRank> _parser = new pb::MessageParser<ResTowerRank>(() => new ResTowerRank());
    public static pb::MessageParser<ResTowerRank> Parser { get { return _parser; } }

    public ResTowerRank() {
    }

    /// <summary>Field number for the "reqStatus" field.</summary>
    public const int ReqStatusFieldNumber = 1;
    private ReqStatus reqStatus_;
    public ReqStatus ReqStatus {
      get { return reqStatus_; }
      set {
        reqStatus_ = value;
      }
    }

    /// <summary>Field number for the "rankRecordList" field.</summary>
    public const int RankRecordListFieldNumber = 2;
    /// <summary>
    /// Tag 18 is field 2, length-delimited. Each RankRecordData is written as its own tag, length
    /// and body, and entries are appended when read.
    /// </summary>
    private static readonly pb::FieldCodec<global::Gamelogic.RankRecordData> _repeated_rankRecordList_codec
        = pb::FieldCodec.ForMessage(18, global::Gamelogic.RankRecordData.Parser);
    private readonly pbc::RepeatedField<global::Gamelogic.RankRecordData> rankRecordList_ = new pbc::RepeatedField<global::Gamelogic.RankRecordData>();
    public pbc::RepeatedField<global::Gamelogic.RankRecordData> RankRecordList {
      get { return rankRecordList_; }
    }

    /// <summary>Field number for the "myRank" field.</summary>
    public const int MyRankFieldNumber = 3;
    private RankRecordData myRank_;
    public RankRecordData MyRank {
      get { return myRank_; }
      set {
        myRank_ = value;
      }
    }

    public void WriteTo(pb::CodedOutputStream output) {
      if (reqStatus_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(ReqStatus);
      }
      // The list is written between ReqStatus and MyRank to keep field-number order. An empty list
      // contributes no bytes.
      rankRecordList_.WriteTo(output, _repeated_rankRecordList_codec);
      if (myRank_ != null) {
        output.WriteRawTag(26);
        output.WriteMessage(MyRank);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (reqStatus_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ReqStatus);
      }
      size += rankRecordList_.CalculateSize(_repeated_rankRecordList_codec);
      if (myRank_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(MyRank);
      }
      return size;
    }

    /// <summary>
    /// Unknown tags are skipped, so only fields 1 to 3 are kept from the input.
    /// </summary>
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
            rankRecordList_.AddEntriesFrom(input, _repeated_rankRecordList_codec);
            break;
          }
          case 26: {
            // MyRank is a single entry, not part of RankRecordList. A repeated tag 26 merges into
            // the same instance instead of adding a second entry.
            if (myRank_ == null) {
              myRank_ = new global::Gamelogic.RankRecordData();
            }
            input.ReadMessage(myRank_);
            break;
          }
        }
      }
    }

  }

  #endregion

}
