/*
 * Serializes and parses a set of request and response messages in the protobuf binary format,
 * using the CodedOutputStream and CodedInputStream from Google.Protobuf. Every class follows one
 * pattern: private backing fields paired with field-number constants, and a static Parser whose
 * factory builds an empty instance for parsing to fill. WriteTo emits only fields that hold
 * non-default values, in field-number order, and CalculateSize must count exactly those bytes.
 * MergeFrom reads tags until the input ends, dispatching on the combined field number and wire
 * type. Embedded messages are written through WriteMessage, which prefixes the child's
 * CalculateSize as a length, so WriteTo and CalculateSize in a class must change together.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;

namespace Gamelogic
{
    /// <summary>
    /// Holds two embedded messages and no scalars; either may be null, and a null one is left out
    /// of the output entirely rather than written as an empty record.
    /// </summary>
    public sealed class ResEquipExchangeMake : pb::IMessage {
    /// <summary>
    /// Stays null until it is assigned or until MergeFrom meets tag 10; null means field 1 is
    /// absent on the wire.
    /// </summary>
    private ReqStatus reqStatus_;
    /// <summary>Field number for the "ReqStatus" field.</summary>
    public const int ReqStatusFieldNumber = 1;
    /// <summary>
    /// Null until assigned or until tag 18 is read; only a non-null value is serialized as field 2.
    /// </summary>
    private EquipUserData newEquip_;
    /// <summary>Field number for the "NewEquip" field.装备打造</summary>
    public const int NewEquipFieldNumber = 2;
    /// <summary>
    /// Shared by all callers; its factory returns a fresh empty instance that parsing then fills
    /// through MergeFrom, so a parsed message starts from defaults.
    /// </summary>
    private static readonly pb::MessageParser<ResEquipExchangeMake> _parser = new pb::MessageParser<ResEquipExchangeMake>(() => new ResEquipExchangeMake());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ResEquipExchangeMake> Parser {
      get { return _parser; }
    }
    /// <summary>Field number for the "ReqStatus" field.</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ReqStatus ReqStatus {
      get { return reqStatus_; }
      // Stores the reference as given, so the caller and this message share one ReqStatus
      // instance; assigning null drops field 1 from the output.
      set { reqStatus_ = value; }
    }
    /// <summary>Field number for the "NewEquip" field.装备打造</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public EquipUserData NewEquip {
      get { return newEquip_; }
      set { newEquip_ = value; }
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Tag 10 is (1 << 3) | 2: field 1 with wire type 2, the length-delimited form used for every
      // embedded message.
      if (reqStatus_ != null) {
        output.WriteRawTag(10);
        // WriteMessage writes the nested message's byte length as a varint, then its bytes, so the
        // nested CalculateSize has to agree with its own WriteTo.
        output.WriteMessage(ReqStatus);
      }
      if (newEquip_ != null) {
        // Tag 18 is (2 << 3) | 2, field 2 as a length-delimited record.
        output.WriteRawTag(18);
        output.WriteMessage(NewEquip);
      }
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      // Must total exactly the bytes WriteTo emits, because a parent that embeds this message uses
      // the result as its length prefix.
      int size = 0;
      if (reqStatus_ != null) {
        // The 1 is the tag byte, since a field number up to 15 fits its tag in one varint byte;
        // ComputeMessageSize adds the length prefix and the nested size, so a 5-byte ReqStatus
        // adds 1 + 1 + 5 = 7.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ReqStatus);
      }
      if (newEquip_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(NewEquip);
      }
      return size;
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of the input, or at the limit set for a nested message being
      // read, which ends the loop.
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            // Any tag without a case is skipped and not stored, including a known field number
            // that arrives with a different wire type, such as field 1 as a varint (tag 8).
            input.SkipLastField();
            break;
          case 10: {
            // Creating the instance only when it is absent makes a second occurrence of field 1
            // merge into the first instead of replacing it; without the check ReadMessage would
            // have no target to fill.
            if (reqStatus_ == null) {
              ReqStatus = new global::Gamelogic.ReqStatus();
            }
            input.ReadMessage(ReqStatus);
            break;
          }
          case 18: {
            // Same merge rule as field 1: later records of field 2 update the EquipUserData
            // already held.
            if (newEquip_ == null) {
              NewEquip = new global::Gamelogic.EquipUserData();
            }
            input.ReadMessage(NewEquip);
            break;
          }
        }
      }
    }
  }
  /// <summary>
  ///装备置换兑换
  /// </summary>
  public sealed class ResEquipRedeemPage : pb::IMessage {
    /// <summary>
    /// Pairs an embedded status with two numeric fields; no field number 2 is declared, so a record
    /// with tag 16 or 18 reaches the default branch in MergeFrom and is skipped.
    /// </summary>
    private ReqStatus reqStatus_;
    /// <summary>Field number for the "ReqStatus" field.通用状态信息</summary>
    public const int ReqStatusFieldNumber = 1;
    /// <summary>
    /// Zero is the default and is never written, so a reader cannot tell an explicit zero from an
    /// absent field.
    /// </summary>
    private long nextFreeRefreshLeftSec_;
    /// <summary>Field number for the "NextFreeRefreshLeftSec" field.下一次刷新的剩余时间 单位:ms</summary>
    public const int NextFreeRefreshLeftSecFieldNumber = 3;
    /// <summary>
    /// Plain int, defaulting to 0; like the field above it, zero is omitted on the wire.
    /// </summary>
    private int remainTicket_;
    /// <summary>Field number for the "RemainTicket" field.剩余的兑换券数量 用于逻辑处理</summary>
    public const int RemainTicketFieldNumber = 4;
    private static readonly pb::MessageParser<ResEquipRedeemPage> _parser = new pb::MessageParser<ResEquipRedeemPage>(() => new ResEquipRedeemPage());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ResEquipRedeemPage> Parser {
      get { return _parser; }
    }
    /// <summary>Field number for the "ReqStatus" field.通用状态信息</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ReqStatus ReqStatus {
      get { return reqStatus_; }
      set { reqStatus_ = value; }
    }
    /// <summary>Field number for the "NextFreeRefreshLeftSec" field.下一次刷新的剩余时间 单位:ms</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long NextFreeRefreshLeftSec {
      get { return nextFreeRefreshLeftSec_; }
      set { nextFreeRefreshLeftSec_ = value; }
    }
    /// <summary>Field number for the "RemainTicket" field.剩余的兑换券数量 用于逻辑处理</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int RemainTicket {
      get { return remainTicket_; }
      set { remainTicket_ = value; }
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (reqStatus_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(ReqStatus);
      }
      // Scalars are compared against their default rather than null; tag 24 is (3 << 3) | 0, field
      // 3 as a varint.
      if (NextFreeRefreshLeftSec != 0L) {
        output.WriteRawTag(24);
        // WriteInt64 writes a plain varint: 1000 takes two bytes, while any negative value takes
        // ten.
        output.WriteInt64(NextFreeRefreshLeftSec);
      }
      if (RemainTicket != 0) {
        // Tag 32 is (4 << 3) | 0, field 4 as a varint.
        output.WriteRawTag(32);
        // WriteInt32 sign-extends a negative number to 64 bits, so a negative count costs ten
        // bytes rather than five.
        output.WriteInt32(RemainTicket);
      }
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (reqStatus_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ReqStatus);
      }
      if (NextFreeRefreshLeftSec != 0L) {
        // For NextFreeRefreshLeftSec = 60000 the value needs 16 bits, which fit in three 7-bit
        // varint groups, so this adds 1 + 3 = 4.
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(NextFreeRefreshLeftSec);
      }
      if (RemainTicket != 0) {
        // For RemainTicket = 300 the varint is 0xAC 0x02, two bytes, so the field costs 3.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(RemainTicket);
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
              ReqStatus = new global::Gamelogic.ReqStatus();
            }
            input.ReadMessage(ReqStatus);
            break;
          }
          case 24: {
            // Scalars are overwritten, so if tag 24 appears more than once the last value read is
            // kept.
            NextFreeRefreshLeftSec = input.ReadInt64();
            break;
          }
          case 32: {
            RemainTicket = input.ReadInt32();
            break;
          }
        }
      }
    }
  }
  /// <summary>
  /// Carries one string and one integer; the string starts as empty rather than null, which lets
  /// WriteTo and CalculateSize read its Length without a null check.
  /// </summary>
  public sealed class ReqEquipRedeemMake : pb::IMessage {
    private string userId_ = "";
    /// <summary>Field number for the "UserId" field.唯一id</summary>
    public const int UserIdFieldNumber = 1;
    private int commodityId_;
    /// <summary>Field number for the "CommodityId" field.兑换的装备的id</summary>
    public const int CommodityIdFieldNumber = 2;
    private static readonly pb::MessageParser<ReqEquipRedeemMake> _parser = new pb::MessageParser<ReqEquipRedeemMake>(() => new ReqEquipRedeemMake());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ReqEquipRedeemMake> Parser {
      get { return _parser; }
    }
    /// <summary>Field number for the "UserId" field.唯一id</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string UserId {
      get { return userId_; }
      set {
        // CheckNotNull throws ArgumentNullException on null, keeping the non-null invariant that
        // WriteTo relies on; clearing the field means assigning an empty string.
        userId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }
    /// <summary>Field number for the "CommodityId" field.兑换的装备的id</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CommodityId {
      get { return commodityId_; }
      set { commodityId_ = value; }
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // An empty string counts as absent and is not written, so "" and an unset value look the
      // same to a reader.
      if (UserId.Length != 0) {
        output.WriteRawTag(10);
        // WriteString writes the UTF-8 byte count as a varint followed by the bytes; tag 10 marks
        // field 1 as length-delimited.
        output.WriteString(UserId);
      }
      if (CommodityId != 0) {
        // Tag 16 is (2 << 3) | 0, field 2 as a varint.
        output.WriteRawTag(16);
        output.WriteInt32(CommodityId);
      }
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (UserId.Length != 0) {
        // ComputeStringSize counts UTF-8 bytes plus their length prefix, not characters: a
        // 6-character ASCII id costs 1 + 1 + 6 = 8, while each non-ASCII character takes 2 to 4
        // bytes.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(UserId);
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
            // Assigning through the property rather than the field keeps the setter's null check
            // on the parsed value.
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
  /// Handles field numbers 1, 4, 5 and 6, so records for 2 and 3 are skipped on read; three of its
  /// fields are embedded messages, each of which may be null on its own.
  /// </summary>
  public sealed class ResEquipRedeemMake : pb::IMessage {
    private ReqStatus reqStatus_;
    /// <summary>Field number for the "ReqStatus" field.状态信息</summary>
    public const int ReqStatusFieldNumber = 1;
    /// <summary>
    /// Null until assigned or read from tag 34; a null value leaves field 4 out of the output.
    /// </summary>
    private GoodData costItemData_;
    /// <summary>Field number for the "CostItemData" field.扣除的道具</summary>
    public const int CostItemDataFieldNumber = 4;
    /// <summary>
    /// Null until assigned or read from tag 42; a null value leaves field 5 out of the output.
    /// </summary>
    private PurchasedGood purchasedGood_;
    /// <summary>Field number for the "PurchasedGood" field.兑换完购买的装备(消息结构和商店的一致)</summary>
    public const int PurchasedGoodFieldNumber = 5;
    private int remainTicket_;
    /// <summary>Field number for the "RemainTicket" field.剩余的兑换券数量 用于逻辑处理</summary>
    public const int RemainTicketFieldNumber = 6;
    private static readonly pb::MessageParser<ResEquipRedeemMake> _parser = new pb::MessageParser<ResEquipRedeemMake>(() => new ResEquipRedeemMake());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ResEquipRedeemMake> Parser {
      get { return _parser; }
    }
    /// <summary>Field number for the "ReqStatus" field.状态信息</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ReqStatus ReqStatus {
      get { return reqStatus_; }
      set { reqStatus_ = value; }
    }
    /// <summary>Field number for the "CostItemData" field.扣除的道具</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public GoodData CostItemData {
      get { return costItemData_; }
      set { costItemData_ = value; }
    }
    /// <summary>Field number for the "PurchasedGood" field.兑换完购买的装备(消息结构和商店的一致)</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public PurchasedGood PurchasedGood {
      get { return purchasedGood_; }
      set { purchasedGood_ = value; }
    }
    /// <summary>Field number for the "RemainTicket" field.剩余的兑换券数量 用于逻辑处理</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int RemainTicket {
      get { return remainTicket_; }
      set { remainTicket_ = value; }
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (reqStatus_ != null) {
        // Fields are written in ascending field-number order, 1, 4, 5 and then 6, matching the
        // order CalculateSize sums them.
        output.WriteRawTag(10);
        output.WriteMessage(ReqStatus);
      }
      if (costItemData_ != null) {
        // Tag 34 is (4 << 3) | 2, field 4 as a length-delimited record.
        output.WriteRawTag(34);
        output.WriteMessage(CostItemData);
      }
      if (purchasedGood_ != null) {
        // Tag 42 is (5 << 3) | 2, field 5 as a length-delimited record.
        output.WriteRawTag(42);
        output.WriteMessage(PurchasedGood);
      }
      if (RemainTicket != 0) {
        // Tag 48 is (6 << 3) | 0, field 6 as a varint; zero is not written.
        output.WriteRawTag(48);
        output.WriteInt32(RemainTicket);
      }
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (reqStatus_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ReqStatus);
      }
      if (costItemData_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(CostItemData);
      }
      if (purchasedGood_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(PurchasedGood);
      }
      if (RemainTicket != 0) {
        // Tag 48 still fits in one byte, so the field costs 1 plus the varint length, for example
        // 1 + 1 = 2 for a count of 5.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(RemainTicket);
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
              ReqStatus = new global::Gamelogic.ReqStatus();
            }
            input.ReadMessage(ReqStatus);
            break;
          }
          case 34: {
            if (costItemData_ == null) {
              CostItemData = new global::Gamelogic.GoodData();
            }
            input.ReadMessage(CostItemData);
            break;
          }
          case 42: {
            // As with the other embedded fields, the PurchasedGood instance is created only once,
            // and repeated tag-42 records merge into it.
            if (purchasedGood_ == null) {
              PurchasedGood = new global::Gamelogic.PurchasedGood();
            }
            input.ReadMessage(PurchasedGood);
            break;
          }
          case 48: {
            RemainTicket = input.ReadInt32();
            break;
          }
        }
      }
    }
  }
  /// <summary>
  /// Request with one string and two integers, written as fields 1, 2 and 3; a zero or empty value
  /// is omitted, so an all-default message serializes to zero bytes.
  /// </summary>
  public sealed class ReqHeroFragmentConvert : pb::IMessage {
    private string userId_ = "";
    /// <summary>Field number for the "UserId" field.唯一id</summary>
    public const int UserIdFieldNumber = 1;
    private int heroFragmentId_;
    /// <summary>Field number for the "HeroFragmentId" field.英雄碎片id</summary>
    public const int HeroFragmentIdFieldNumber = 2;
    private int amount_;
    /// <summary>Field number for the "Amount" field.兑换数量</summary>
    public const int AmountFieldNumber = 3;
    private static readonly pb::MessageParser<ReqHeroFragmentConvert> _parser = new pb::MessageParser<ReqHeroFragmentConvert>(() => new ReqHeroFragmentConvert());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ReqHeroFragmentConvert> Parser {
      get { return _parser; }
    }
    /// <summary>Field number for the "UserId" field.唯一id</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string UserId {
      get { return userId_; }
      set {
        // Rejects null with ArgumentNullException, so the Length checks in WriteTo and
        // CalculateSize never see a null.
        userId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }
    /// <summary>Field number for the "HeroFragmentId" field.英雄碎片id</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int HeroFragmentId {
      get { return heroFragmentId_; }
      set { heroFragmentId_ = value; }
    }
    /// <summary>Field number for the "Amount" field.兑换数量</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Amount {
      get { return amount_; }
      set { amount_ = value; }
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (UserId.Length != 0) {
        output.WriteRawTag(10);
        output.WriteString(UserId);
      }
      if (HeroFragmentId != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(HeroFragmentId);
      }
      if (Amount != 0) {
        // Tag 24 is (3 << 3) | 0, field 3 as a varint.
        output.WriteRawTag(24);
        output.WriteInt32(Amount);
      }
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (UserId.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(UserId);
      }
      if (HeroFragmentId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(HeroFragmentId);
      }
      if (Amount != 0) {
        // Amount = 10 needs one varint byte, so this adds 2; with UserId "abc", HeroFragmentId 5
        // and Amount 10 the message totals 5 + 2 + 2 = 9 bytes.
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
          case 10: {
            UserId = input.ReadString();
            break;
          }
          case 16: {
            HeroFragmentId = input.ReadInt32();
            break;
          }
          case 24: {
            // Read as a signed 32-bit varint; a negative value arrives as ten bytes and is
            // truncated back to int.
            Amount = input.ReadInt32();
            break;
          }
        }
      }
    }
  }
  /// <summary>
  /// Response with an embedded status, a list of embedded messages and one more optional embedded
  /// message; the list is field 2 and is never null.
  /// </summary>
  public sealed class ResHeroFragmentConvert : pb::IMessage {
    private ReqStatus reqStatus_;
    /// <summary>Field number for the "ReqStatus" field.状态碼，返回的提示ID</summary>
    public const int ReqStatusFieldNumber = 1;
    /// <summary>
    /// Readonly and created up front, so the list is never null and is exposed without a setter;
    /// callers add or clear entries on this instance itself.
    /// </summary>
    private readonly pbc::RepeatedField<UserHeroInfo> userHeroInfoList_ = new pbc::RepeatedField<UserHeroInfo>();
    private GoodData goodData_;
    /// <summary>Field number for the "UserHeroInfoList" field.英雄列表,碎片转英雄则返回该值</summary>
    public const int UserHeroInfoListFieldNumber = 2;
    /// <summary>Field number for the "GoodData" field.碎片转换成钻石，则返回钻石</summary>
    public const int GoodDataFieldNumber = 3;
    private static readonly pb::MessageParser<ResHeroFragmentConvert> _parser = new pb::MessageParser<ResHeroFragmentConvert>(() => new ResHeroFragmentConvert());
    /// <summary>
    /// The codec carries tag 18, so each list element is written as its own field-2 record, and the
    /// case 18 in MergeFrom has to match that tag.
    /// </summary>
    private static readonly pb::FieldCodec<global::Gamelogic.UserHeroInfo> _repeated_userHeroInfoList_codec
        = pb::FieldCodec.ForMessage(18, global::Gamelogic.UserHeroInfo.Parser);
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ResHeroFragmentConvert> Parser {
      get { return _parser; }
    }
    /// <summary>Field number for the "ReqStatus" field.状态碼，返回的提示ID</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ReqStatus ReqStatus {
      get { return reqStatus_; }
      set { reqStatus_ = value; }
    }
    /// <summary>Field number for the "UserHeroInfoList" field.英雄列表,碎片转英雄则返回该值</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<UserHeroInfo> UserHeroInfoList {
      get { return userHeroInfoList_; }
    }
    /// <summary>Field number for the "GoodData" field.碎片转换成钻石，则返回钻石</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public GoodData GoodData {
      get { return goodData_; }
      set { goodData_ = value; }
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (reqStatus_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(ReqStatus);
      }
      // Writes one tag-18, length-prefixed record per element in list order, and nothing at all
      // for an empty list; it sits between fields 1 and 3 to keep field-number order.
      userHeroInfoList_.WriteTo(output, _repeated_userHeroInfoList_codec);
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
      // Sums a tag byte, a length prefix and the element size for each entry, so two 10-byte
      // elements add 2 × (1 + 1 + 10) = 24.
      size += userHeroInfoList_.CalculateSize(_repeated_userHeroInfoList_codec);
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
            if (reqStatus_ == null) {
              ReqStatus = new global::Gamelogic.ReqStatus();
            }
            input.ReadMessage(ReqStatus);
            break;
          }
          case 18: {
            // Each record appends to the list, and nothing clears it first, so elements pile up
            // across repeated records and across repeated MergeFrom calls on one instance.
            userHeroInfoList_.AddEntriesFrom(input, _repeated_userHeroInfoList_codec);
            break;
          }
          case 26: {
            // Created only when absent, so repeated tag-26 records merge into one GoodData.
            if (goodData_ == null) {
              GoodData = new global::Gamelogic.GoodData();
            }
            input.ReadMessage(GoodData);
            break;
          }
        }
      }
    }
  }
  /// <summary>
  ///返回金币置换界面(充值的时候服务器发)
  /// </summary>
  public sealed class ResGetRedeemGoldPageData : pb::IMessage {
    /// <summary>
    /// Response carrying a status, a list of nested RedeemGoldData entries as field 2, and an Int64
    /// as field 3.
    /// </summary>
    private ReqStatus reqStatus_;
    /// <summary>Field number for the "ReqStatus" field.状态信息</summary>
    public const int ReqStatusFieldNumber = 1;
    /// <summary>
    /// Never null and has no setter, like other repeated fields; its element type is declared in
    /// the nested Types class below.
    /// </summary>
    private readonly pbc::RepeatedField<ResGetRedeemGoldPageData.Types.RedeemGoldData> redeemGoldData_ = new pbc::RepeatedField<ResGetRedeemGoldPageData.Types.RedeemGoldData>();
    /// <summary>Field number for the "RedeemGoldData" field.金流置换数据</summary>
    public const int RedeemGoldDataFieldNumber = 2;
    private long nextRefreshLeftSec_;
    /// <summary>Field number for the "NextRefreshLeftSec" field.下一次刷新的剩余时间 单位:ms</summary>
    public const int NextRefreshLeftSecFieldNumber = 3;
    private static readonly pb::MessageParser<ResGetRedeemGoldPageData> _parser = new pb::MessageParser<ResGetRedeemGoldPageData>(() => new ResGetRedeemGoldPageData());
    /// <summary>
    /// Tag 18 in the codec must stay equal to the case 18 in MergeFrom, or list entries would be
    /// skipped as unknown.
    /// </summary>
    private static readonly pb::FieldCodec<global::Gamelogic.ResGetRedeemGoldPageData.Types.RedeemGoldData> _repeated_redeemGoldData_codec
        = pb::FieldCodec.ForMessage(18, global::Gamelogic.ResGetRedeemGoldPageData.Types.RedeemGoldData.Parser);
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ResGetRedeemGoldPageData> Parser {
      get { return _parser; }
    }
    /// <summary>Field number for the "ReqStatus" field.状态信息</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ReqStatus ReqStatus {
      get { return reqStatus_; }
      set { reqStatus_ = value; }
    }
    /// <summary>Field number for the "RedeemGoldData" field.金流置换数据</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<ResGetRedeemGoldPageData.Types.RedeemGoldData> RedeemGoldData {
      get { return redeemGoldData_; }
    }
    /// <summary>Field number for the "NextRefreshLeftSec" field.下一次刷新的剩余时间 单位:ms</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long NextRefreshLeftSec {
      get { return nextRefreshLeftSec_; }
      set { nextRefreshLeftSec_ = value; }
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (reqStatus_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(ReqStatus);
      }
      // Three entries produce three separate tag-18 records; an empty list contributes no bytes.
      redeemGoldData_.WriteTo(output, _repeated_redeemGoldData_codec);
      if (NextRefreshLeftSec != 0L) {
        output.WriteRawTag(24);
        output.WriteInt64(NextRefreshLeftSec);
      }
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (reqStatus_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ReqStatus);
      }
      size += redeemGoldData_.CalculateSize(_repeated_redeemGoldData_codec);
      // Zero is omitted; 86400000 would take 4 varint bytes, adding 5 here.
      if (NextRefreshLeftSec != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(NextRefreshLeftSec);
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
              ReqStatus = new global::Gamelogic.ReqStatus();
            }
            input.ReadMessage(ReqStatus);
            break;
          }
          case 18: {
            // Appends the decoded entry, so the list only grows during parsing.
            redeemGoldData_.AddEntriesFrom(input, _repeated_redeemGoldData_codec);
            break;
          }
          case 24: {
            NextRefreshLeftSec = input.ReadInt64();
            break;
          }
        }
      }
    }
    #region Nested types
    /// <summary>Container for nested types declared in the ResGetRedeemGoldPageData message type.</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static class Types {
      /// <summary>
      /// Three scalar fields, all varints, with tags 8, 16 and 24 for field numbers 1 to 3; it
      /// embeds no messages, so its size needs no nested computation.
      /// </summary>
      public sealed class RedeemGoldData : pb::IMessage {
        private int cost_;
        /// <summary>Field number for the "Cost" field.花费钻石</summary>
        public const int CostFieldNumber = 1;
        private int getGold_;
        /// <summary>Field number for the "GetGold" field.得到金币数量</summary>
        public const int GetGoldFieldNumber = 2;
        private bool isComplete_;
        /// <summary>Field number for the "IsComplete" field.是否完成</summary>
        public const int IsCompleteFieldNumber = 3;
        private static readonly pb::MessageParser<ResGetRedeemGoldPageData.Types.RedeemGoldData> _parser = new pb::MessageParser<ResGetRedeemGoldPageData.Types.RedeemGoldData>(() => new ResGetRedeemGoldPageData.Types.RedeemGoldData());
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public static pb::MessageParser<ResGetRedeemGoldPageData.Types.RedeemGoldData> Parser {
          get { return _parser; }
        }
        /// <summary>Field number for the "Cost" field.花费钻石</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int Cost {
          get { return cost_; }
          set { cost_ = value; }
        }
        /// <summary>Field number for the "GetGold" field.得到金币数量</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int GetGold {
          get { return getGold_; }
          set { getGold_ = value; }
        }
        /// <summary>Field number for the "IsComplete" field.是否完成</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public bool IsComplete {
          get { return isComplete_; }
          set { isComplete_ = value; }
        }
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void WriteTo(pb::CodedOutputStream output) {
          if (Cost != 0) {
            // Tag 8 is (1 << 3) | 0, field 1 as a varint.
            output.WriteRawTag(8);
            output.WriteInt32(Cost);
          }
          if (GetGold != 0) {
            output.WriteRawTag(16);
            output.WriteInt32(GetGold);
          }
          // false is the default and is left out; only true is written.
          if (IsComplete != false) {
            output.WriteRawTag(24);
            output.WriteBool(IsComplete);
          }
        }
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int CalculateSize() {
          int size = 0;
          if (Cost != 0) {
            size += 1 + pb::CodedOutputStream.ComputeInt32Size(Cost);
          }
          if (GetGold != 0) {
            size += 1 + pb::CodedOutputStream.ComputeInt32Size(GetGold);
          }
          if (IsComplete != false) {
            // A bool is always encoded as a single varint byte, so it costs one tag byte plus one
            // value byte.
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
                Cost = input.ReadInt32();
                break;
              }
              case 16: {
                GetGold = input.ReadInt32();
                break;
              }
              case 24: {
                // ReadBool treats any nonzero varint as true.
                IsComplete = input.ReadBool();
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
  /// Request with one string and one integer as fields 1 and 2, laid out the same way as the other
  /// request messages here.
  /// </summary>
  public sealed class ReqRedeemGold : pb::IMessage {
    private string userID_ = "";
    /// <summary>Field number for the "UserID" field.用户id</summary>
    public const int UserIDFieldNumber = 1;
    private int redeemType_;
    /// <summary>Field number for the "RedeemType" field.置换的类型</summary>
    public const int RedeemTypeFieldNumber = 2;
    private static readonly pb::MessageParser<ReqRedeemGold> _parser = new pb::MessageParser<ReqRedeemGold>(() => new ReqRedeemGold());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ReqRedeemGold> Parser {
      get { return _parser; }
    }
    /// <summary>Field number for the "UserID" field.用户id</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string UserID {
      get { return userID_; }
      set {
        // Throws ArgumentNullException on null, so UserID is at worst the empty string.
        userID_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }
    /// <summary>Field number for the "RedeemType" field.置换的类型</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int RedeemType {
      get { return redeemType_; }
      set { redeemType_ = value; }
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (UserID.Length != 0) {
        output.WriteRawTag(10);
        output.WriteString(UserID);
      }
      if (RedeemType != 0) {
        // Tag 16 is (2 << 3) | 0; with UserID "u1" and RedeemType 3 the message is 4 + 2 = 6
        // bytes.
        output.WriteRawTag(16);
        output.WriteInt32(RedeemType);
      }
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (UserID.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(UserID);
      }
      if (RedeemType != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(RedeemType);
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
            // Goes through the setter, which rejects null.
            UserID = input.ReadString();
            break;
          }
          case 16: {
            RedeemType = input.ReadInt32();
            break;
          }
        }
      }
    }
  }
}
