/*
 * Serializes and parses a set of Protocol Buffers messages with Google.Protobuf. Each class keeps
 * its fields in private members and writes the non-default ones in ascending field-number order in
 * WriteTo. CalculateSize returns the matching byte count, and MergeFrom reads the fields back by
 * switching on the wire tag. Nested messages are encoded through their own classes' WriteTo and
 * CalculateSize, via CodedOutputStream.WriteMessage and ComputeMessageSize. Repeated message
 * fields go through static FieldCodec instances, whose tag must equal the MergeFrom case label.
 * Each static Parser creates an empty instance and merges the input into it, so WriteTo and
 * CalculateSize must stay in step.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
#region Messages
namespace Gamelogic {

  /// <summary>
  /// 闯塔-首次通关记录和奖励(re52)
  /// </summary>
  public sealed class ResTowerFirstPassRecords : pb::IMessage {
    /// <summary>
    /// The factory lambda gives the parser a fresh empty instance for every parse, and MergeFrom
    /// then fills it, so parsed messages never share state.
    /// </summary>
    private static readonly pb::MessageParser<ResTowerFirstPassRecords> _parser = new pb::MessageParser<ResTowerFirstPassRecords>(() => new ResTowerFirstPassRecords());
    /// <summary>
    /// The list is readonly, so callers can add or clear entries but cannot swap the collection.
    /// MergeFrom appends to it, so parsing into an instance that already has entries keeps the old
    /// ones and adds the new ones after them.
    /// </summary>
    private readonly pbc::RepeatedField<global::Gamelogic.RankRecordData> rankRecordList_ = new pbc::RepeatedField<global::Gamelogic.RankRecordData>();
    private readonly pbc::RepeatedField<global::Gamelogic.ResTowerFirstPassRecords.Types.Rewards> rewards_ = new pbc::RepeatedField<global::Gamelogic.ResTowerFirstPassRecords.Types.Rewards>();

    /// <summary>Field number for the "rankRecordList" field.</summary>
    public const int RankRecordListFieldNumber = 2;
    /// <summary>
    /// Tag 18 is field 2 shifted left by 3, OR wire type 2 (length-delimited). Each RankRecordData
    /// element is written with its own tag and length prefix, and the MergeFrom case for this field
    /// must use this same value.
    /// </summary>
    private static readonly pb::FieldCodec<global::Gamelogic.RankRecordData> _repeated_rankRecordList_codec
        = pb::FieldCodec.ForMessage(18, global::Gamelogic.RankRecordData.Parser);
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::Gamelogic.RankRecordData> RankRecordList {
      get { return rankRecordList_; }
    }

    /// <summary>Field number for the "rewards" field.</summary>
    public const int RewardsFieldNumber = 3;
    /// <summary>
    /// Tag 26 is field 3 with wire type 2, and its elements are nested Types.Rewards messages
    /// encoded through that class's own methods.
    /// </summary>
    private static readonly pb::FieldCodec<global::Gamelogic.ResTowerFirstPassRecords.Types.Rewards> _repeated_rewards_codec
        = pb::FieldCodec.ForMessage(26, global::Gamelogic.ResTowerFirstPassRecords.Types.Rewards.Parser);
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::Gamelogic.ResTowerFirstPassRecords.Types.Rewards> Rewards {
      get { return rewards_; }
    }

    /// <summary>Field number for the "reqStatus" field.</summary>
    public const int ReqStatusFieldNumber = 1;
    /// <summary>
    /// Null means the field is absent: WriteTo and CalculateSize skip it, and MergeFrom creates an
    /// instance the first time tag 10 arrives.
    /// </summary>
    private global::Gamelogic.ReqStatus reqStatus_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Gamelogic.ReqStatus ReqStatus {
      get { return reqStatus_; }
      set {
        // The setter accepts null, which removes the field from the next serialization.
        reqStatus_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ResTowerFirstPassRecords> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ResTowerFirstPassRecords() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Fields are written in field-number order 1, 2, 3. Tag 10 is field 1 with wire type 2, and
      // WriteMessage writes a length prefix taken from ReqStatus.CalculateSize before the body.
      if (reqStatus_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(ReqStatus);
      }
      // An empty RepeatedField writes no bytes, so an empty list and an unset list look the same
      // on the wire.
      rankRecordList_.WriteTo(output, _repeated_rankRecordList_codec);
      rewards_.WriteTo(output, _repeated_rewards_codec);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      // Each term counts one tag byte, plus the value with any length prefix. The single tag byte
      // holds because every field number here is below 16. For example, with ReqStatus null and
      // one RankRecordData whose body is 4 bytes, the list adds 1 + 1 + 4 = 6 and the result is 6.
      int size = 0;
      if (reqStatus_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ReqStatus);
      }
      size += rankRecordList_.CalculateSize(_repeated_rankRecordList_codec);
      size += rewards_.CalculateSize(_repeated_rewards_codec);
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of the input, or at the end of the current nested message's
      // length, and that ends the loop.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Unknown tags are skipped, so input that carries fields this class does not declare
            // still parses, but those fields are dropped and WriteTo will not emit them.
            input.SkipLastField();
            break;
          case 10: {
            // If tag 10 appears more than once, the later data is merged into the existing
            // ReqStatus instead of replacing it.
            if (reqStatus_ == null) {
              reqStatus_ = new global::Gamelogic.ReqStatus();
            }
            input.ReadMessage(reqStatus_);
            break;
          }
          case 18: {
            // Each occurrence of tag 18 appends one element, so elements spread across the stream
            // collect in the order they are read.
            rankRecordList_.AddEntriesFrom(input, _repeated_rankRecordList_codec);
            break;
          }
          case 26: {
            rewards_.AddEntriesFrom(input, _repeated_rewards_codec);
            break;
          }
        }
      }
    }

    #region Nested types
    /// <summary>Container for nested types declared in the ResTowerFirstPassRecords message type.</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static class Types {
      /// <summary>
      /// 奖励
      /// </summary>
      public sealed class Rewards : pb::IMessage {
        /// <summary>
        /// This parser produces the nested Rewards entries that the outer codec with tag 26 reads
        /// and writes.
        /// </summary>
        private static readonly pb::MessageParser<Rewards> _parser = new pb::MessageParser<Rewards>(() => new Rewards());
        private readonly pbc::RepeatedField<global::Gamelogic.CommonRewardData> rewards_ = new pbc::RepeatedField<global::Gamelogic.CommonRewardData>();

        /// <summary>Field number for the "floor" field.</summary>
        public const int FloorFieldNumber = 1;
        /// <summary>
        /// A Floor of 0 is the default and is never written, so a reader cannot tell floor 0 apart
        /// from a floor that was not sent.
        /// </summary>
        private int floor_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int Floor {
          get { return floor_; }
          set {
            floor_ = value;
          }
        }

        /// <summary>Field number for the "rewards" field.</summary>
        public const int Rewards_FieldNumber = 2;
        /// <summary>
        /// Tag 18 here is field 2 of Rewards. It has the same value as the outer rankRecordList
        /// tag, but a tag only has meaning inside the message currently being read.
        /// </summary>
        private static readonly pb::FieldCodec<global::Gamelogic.CommonRewardData> _repeated_rewards_codec
            = pb::FieldCodec.ForMessage(18, global::Gamelogic.CommonRewardData.Parser);
        /// <summary>
        /// The property is named Rewards_ because C# does not allow a member to share the name of
        /// its enclosing type Rewards. Rewards_FieldNumber carries the underscore for the same
        /// reason.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public pbc::RepeatedField<global::Gamelogic.CommonRewardData> Rewards_ {
          get { return rewards_; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public static pb::MessageParser<Rewards> Parser { get { return _parser; } }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public Rewards() {
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void WriteTo(pb::CodedOutputStream output) {
          // For example, Floor = 5 with no reward entries writes the bytes 08 05, and
          // CalculateSize returns 1 + 1 = 2. A negative Floor is written as a ten-byte varint, so
          // its term grows to 11.
          if (Floor != 0) {
            output.WriteRawTag(8);
            output.WriteInt32(Floor);
          }
          // Reward entries follow Floor to keep field order, and each entry is written with tag 18
          // and a length prefix.
          rewards_.WriteTo(output, _repeated_rewards_codec);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int CalculateSize() {
          int size = 0;
          if (Floor != 0) {
            size += 1 + pb::CodedOutputStream.ComputeInt32Size(Floor);
          }
          size += rewards_.CalculateSize(_repeated_rewards_codec);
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
                // For a scalar field, a later occurrence of tag 8 overwrites an earlier one
                // instead of adding to it.
                Floor = input.ReadInt32();
                break;
              }
              case 18: {
                rewards_.AddEntriesFrom(input, _repeated_rewards_codec);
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
  /// 服务器->客户端 寻宝总积分和对应消耗积分
  /// </summary>
  public sealed class SummonCost : pb::IMessage {
    /// <summary>
    /// SummonCost is used both as the repeated Cost list in ResSummonPageData and as the single
    /// Cost field in ResSummonLottery.
    /// </summary>
    private static readonly pb::MessageParser<SummonCost> _parser = new pb::MessageParser<SummonCost>(() => new SummonCost());

    /// <summary>Field number for the "type" field.</summary>
    public const int TypeFieldNumber = 1;
    private int type_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Type {
      get { return type_; }
      set {
        type_ = value;
      }
    }

    /// <summary>Field number for the "cost" field.</summary>
    public const int CostFieldNumber = 2;
    /// <summary>
    /// No range check is applied, and any int, including a negative one, is stored and serialized
    /// as given.
    /// </summary>
    private int cost_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Cost {
      get { return cost_; }
      set {
        cost_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<SummonCost> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public SummonCost() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // For example, Type = 3 and Cost = 200 write 08 03 10 C8 01. Cost 200 needs two varint bytes
      // because it is at least 128, so CalculateSize gives 2 + 3 = 5.
      if (Type != 0) {
        output.WriteRawTag(8);
        output.WriteInt32(Type);
      }
      if (Cost != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(Cost);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      // The zero checks must mirror WriteTo exactly. If a field were counted here but not written,
      // the length prefix of any enclosing message would be wrong.
      int size = 0;
      if (Type != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Type);
      }
      if (Cost != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Cost);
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
            // Tag 8 means field 1 as a varint. If field 1 arrives with a different wire type, for
            // example tag 10, it falls to default and is skipped instead of read.
            Type = input.ReadInt32();
            break;
          }
          case 16: {
            Cost = input.ReadInt32();
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// 限时寻宝单个计算项和消耗
  /// </summary>
  public sealed class LimitSummonCost : pb::IMessage {
    /// <summary>
    /// The layout is the same as SummonCost, plus BaseCost as field 3, which is a varint with tag
    /// 24.
    /// </summary>
    private static readonly pb::MessageParser<LimitSummonCost> _parser = new pb::MessageParser<LimitSummonCost>(() => new LimitSummonCost());

    /// <summary>Field number for the "type" field.</summary>
    public const int TypeFieldNumber = 1;
    private int type_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Type {
      get { return type_; }
      set {
        type_ = value;
      }
    }

    /// <summary>Field number for the "cost" field.</summary>
    public const int CostFieldNumber = 2;
    private int cost_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Cost {
      get { return cost_; }
      set {
        cost_ = value;
      }
    }

    /// <summary>Field number for the "baseCost" field.</summary>
    public const int BaseCostFieldNumber = 3;
    private int baseCost_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int BaseCost {
      get { return baseCost_; }
      set {
        baseCost_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<LimitSummonCost> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public LimitSummonCost() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Each of the three fields is omitted when it is 0. For example, Type = 1, Cost = 0 and
      // BaseCost = 50 write 08 01 18 32, which is 4 bytes.
      if (Type != 0) {
        output.WriteRawTag(8);
        output.WriteInt32(Type);
      }
      if (Cost != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(Cost);
      }
      if (BaseCost != 0) {
        output.WriteRawTag(24);
        output.WriteInt32(BaseCost);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (Type != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Type);
      }
      if (Cost != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Cost);
      }
      if (BaseCost != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(BaseCost);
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
            Cost = input.ReadInt32();
            break;
          }
          // Tag 24 is field 3 with wire type 0. The switch reads fields in any order they arrive,
          // not only in the order WriteTo uses.
          case 24: {
            BaseCost = input.ReadInt32();
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// (s2c)请求寻宝页面数据 158
  /// </summary>
  public sealed class ResSummonPageData : pb::IMessage {
    private static readonly pb::MessageParser<ResSummonPageData> _parser = new pb::MessageParser<ResSummonPageData>(() => new ResSummonPageData());
    /// <summary>
    /// This list holds the SummonCost entries sent as field 3. Like the other repeated fields, it
    /// is filled by appending during MergeFrom.
    /// </summary>
    private readonly pbc::RepeatedField<global::Gamelogic.SummonCost> cost_ = new pbc::RepeatedField<global::Gamelogic.SummonCost>();

    /// <summary>Field number for the "reqStatus" field.</summary>
    public const int ReqStatusFieldNumber = 1;
    private global::Gamelogic.ReqStatus reqStatus_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Gamelogic.ReqStatus ReqStatus {
      get { return reqStatus_; }
      set {
        reqStatus_ = value;
      }
    }

    /// <summary>Field number for the "summonPoint" field.</summary>
    public const int SummonPointFieldNumber = 2;
    private int summonPoint_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int SummonPoint {
      get { return summonPoint_; }
      set {
        summonPoint_ = value;
      }
    }

    /// <summary>Field number for the "cost" field.</summary>
    public const int CostFieldNumber = 3;
    /// <summary>
    /// Tag 26 is field 3, length-delimited, and each SummonCost element is framed with its own
    /// length prefix.
    /// </summary>
    private static readonly pb::FieldCodec<global::Gamelogic.SummonCost> _repeated_cost_codec
        = pb::FieldCodec.ForMessage(26, global::Gamelogic.SummonCost.Parser);
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::Gamelogic.SummonCost> Cost {
      get { return cost_; }
    }

    /// <summary>Field number for the "heroLimitSummonOpen" field.</summary>
    public const int HeroLimitSummonOpenFieldNumber = 4;
    /// <summary>
    /// The field is an int, not a bool, so any nonzero value, including a negative one, is written
    /// and read back unchanged.
    /// </summary>
    private int heroLimitSummonOpen_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int HeroLimitSummonOpen {
      get { return heroLimitSummonOpen_; }
      set {
        heroLimitSummonOpen_ = value;
      }
    }

    /// <summary>Field number for the "isTargetSummonOpen" field.</summary>
    public const int IsTargetSummonOpenFieldNumber = 5;
    /// <summary>
    /// False is the default and is not written, so only true appears on the wire.
    /// </summary>
    private bool isTargetSummonOpen_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool IsTargetSummonOpen {
      get { return isTargetSummonOpen_; }
      set {
        isTargetSummonOpen_ = value;
      }
    }

    /// <summary>Field number for the "leftTime" field.</summary>
    public const int LeftTimeFieldNumber = 6;
    /// <summary>
    /// This is a 64-bit varint. The code attaches no unit to it, and a value of 0L is omitted.
    /// </summary>
    private long leftTime_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long LeftTime {
      get { return leftTime_; }
      set {
        leftTime_ = value;
      }
    }

    /// <summary>Field number for the "isNewHeroShowOpen" field.</summary>
    public const int IsNewHeroShowOpenFieldNumber = 7;
    private bool isNewHeroShowOpen_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool IsNewHeroShowOpen {
      get { return isNewHeroShowOpen_; }
      set {
        isNewHeroShowOpen_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ResSummonPageData> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ResSummonPageData() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (reqStatus_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(ReqStatus);
      }
      if (SummonPoint != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(SummonPoint);
      }
      // The cost list is written between field 2 and field 4 so the output stays in field-number
      // order.
      cost_.WriteTo(output, _repeated_cost_codec);
      if (HeroLimitSummonOpen != 0) {
        output.WriteRawTag(32);
        output.WriteInt32(HeroLimitSummonOpen);
      }
      if (IsTargetSummonOpen != false) {
        output.WriteRawTag(40);
        output.WriteBool(IsTargetSummonOpen);
      }
      if (LeftTime != 0L) {
        output.WriteRawTag(48);
        output.WriteInt64(LeftTime);
      }
      if (IsNewHeroShowOpen != false) {
        output.WriteRawTag(56);
        output.WriteBool(IsNewHeroShowOpen);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (reqStatus_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ReqStatus);
      }
      if (SummonPoint != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(SummonPoint);
      }
      size += cost_.CalculateSize(_repeated_cost_codec);
      if (HeroLimitSummonOpen != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(HeroLimitSummonOpen);
      }
      if (IsTargetSummonOpen != false) {
        // A bool is encoded as a one-byte varint, so the size is one tag byte plus one value byte.
        size += 1 + 1;
      }
      if (LeftTime != 0L) {
        // For example, LeftTime = 300 needs a two-byte varint because it lies between 128 and
        // 16383, so this term adds 3.
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(LeftTime);
      }
      if (IsNewHeroShowOpen != false) {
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
          case 10: {
            if (reqStatus_ == null) {
              reqStatus_ = new global::Gamelogic.ReqStatus();
            }
            input.ReadMessage(reqStatus_);
            break;
          }
          case 16: {
            SummonPoint = input.ReadInt32();
            break;
          }
          case 26: {
            cost_.AddEntriesFrom(input, _repeated_cost_codec);
            break;
          }
          case 32: {
            HeroLimitSummonOpen = input.ReadInt32();
            break;
          }
          case 40: {
            // ReadBool treats any nonzero varint as true, so a value such as 2 on the wire becomes
            // true here.
            IsTargetSummonOpen = input.ReadBool();
            break;
          }
          case 48: {
            LeftTime = input.ReadInt64();
            break;
          }
          case 56: {
            IsNewHeroShowOpen = input.ReadBool();
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// (c2s)寻宝一次请求 159
  /// </summary>
  public sealed class ReqSummonLottery : pb::IMessage {
    private static readonly pb::MessageParser<ReqSummonLottery> _parser = new pb::MessageParser<ReqSummonLottery>(() => new ReqSummonLottery());

    /// <summary>Field number for the "userId" field.</summary>
    public const int UserIdFieldNumber = 1;
    /// <summary>
    /// The field starts as an empty string rather than null, so the UserId.Length checks in WriteTo
    /// and CalculateSize never meet a null.
    /// </summary>
    private string userId_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string UserId {
      get { return userId_; }
      set {
        // CheckNotNull throws ArgumentNullException for a null value, which keeps userId_ non-null
        // for the life of the object.
        userId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "type" field.</summary>
    public const int TypeFieldNumber = 2;
    private int type_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Type {
      get { return type_; }
      set {
        type_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ReqSummonLottery> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ReqSummonLottery() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // A zero-length UserId is omitted. Otherwise the string is written as a length-prefixed
      // UTF-8 value, so a three-byte UTF-8 string takes 1 + 1 + 3 = 5 bytes in total.
      if (UserId.Length != 0) {
        output.WriteRawTag(10);
        output.WriteString(UserId);
      }
      if (Type != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(Type);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (UserId.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(UserId);
      }
      if (Type != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Type);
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
            // The value passes through the UserId setter, so the non-null rule also holds after
            // parsing.
            UserId = input.ReadString();
            break;
          }
          case 16: {
            Type = input.ReadInt32();
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// (s2c)寻宝一次结果返回 160
  /// </summary>
  public sealed class ResSummonLottery : pb::IMessage {
    private static readonly pb::MessageParser<ResSummonLottery> _parser = new pb::MessageParser<ResSummonLottery>(() => new ResSummonLottery());
    /// <summary>
    /// This list holds the UserHeroInfo entries for field 3 (tag 26). It is appended to during
    /// MergeFrom and is never replaced.
    /// </summary>
    private readonly pbc::RepeatedField<global::Gamelogic.UserHeroInfo> userheroInfoList_ = new pbc::RepeatedField<global::Gamelogic.UserHeroInfo>();

    /// <summary>Field number for the "reqStatus" field.</summary>
    public const int ReqStatusFieldNumber = 1;
    private global::Gamelogic.ReqStatus reqStatus_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Gamelogic.ReqStatus ReqStatus {
      get { return reqStatus_; }
      set {
        reqStatus_ = value;
      }
    }

    /// <summary>Field number for the "type" field.</summary>
    public const int TypeFieldNumber = 2;
    private int type_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Type {
      get { return type_; }
      set {
        type_ = value;
      }
    }

    /// <summary>Field number for the "userheroInfoList" field.</summary>
    public const int UserheroInfoListFieldNumber = 3;
    private static readonly pb::FieldCodec<global::Gamelogic.UserHeroInfo> _repeated_userheroInfoList_codec
        = pb::FieldCodec.ForMessage(26, global::Gamelogic.UserHeroInfo.Parser);
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::Gamelogic.UserHeroInfo> UserheroInfoList {
      get { return userheroInfoList_; }
    }

    /// <summary>Field number for the "costItemData" field.</summary>
    public const int CostItemDataFieldNumber = 4;
    /// <summary>
    /// This is a nested GoodData message. Null leaves it out of WriteTo and CalculateSize, and
    /// MergeFrom creates it when tag 34 arrives.
    /// </summary>
    private global::Gamelogic.GoodData costItemData_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Gamelogic.GoodData CostItemData {
      get { return costItemData_; }
      set {
        costItemData_ = value;
      }
    }

    /// <summary>Field number for the "summonPoint" field.</summary>
    public const int SummonPointFieldNumber = 5;
    private int summonPoint_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int SummonPoint {
      get { return summonPoint_; }
      set {
        summonPoint_ = value;
      }
    }

    /// <summary>Field number for the "diamond" field.</summary>
    public const int DiamondFieldNumber = 6;
    private int diamond_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Diamond {
      get { return diamond_; }
      set {
        diamond_ = value;
      }
    }

    /// <summary>Field number for the "cost" field.</summary>
    public const int CostFieldNumber = 7;
    /// <summary>
    /// Here Cost is one SummonCost message, unlike the repeated Cost list in ResSummonPageData, and
    /// it is framed with tag 58.
    /// </summary>
    private global::Gamelogic.SummonCost cost_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Gamelogic.SummonCost Cost {
      get { return cost_; }
      set {
        cost_ = value;
      }
    }

    /// <summary>Field number for the "redDot" field.</summary>
    public const int RedDotFieldNumber = 8;
    private global::Gamelogic.RedDot redDot_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Gamelogic.RedDot RedDot {
      get { return redDot_; }
      set {
        redDot_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ResSummonLottery> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ResSummonLottery() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Fields are written in order 1 through 8. The message fields 1, 4, 7 and 8 use
      // length-delimited tags 10, 34, 58 and 66, and the int fields 2, 5 and 6 use varint tags 16,
      // 40 and 48.
      if (reqStatus_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(ReqStatus);
      }
      if (Type != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(Type);
      }
      userheroInfoList_.WriteTo(output, _repeated_userheroInfoList_codec);
      if (costItemData_ != null) {
        output.WriteRawTag(34);
        output.WriteMessage(CostItemData);
      }
      if (SummonPoint != 0) {
        output.WriteRawTag(40);
        output.WriteInt32(SummonPoint);
      }
      if (Diamond != 0) {
        output.WriteRawTag(48);
        output.WriteInt32(Diamond);
      }
      if (cost_ != null) {
        output.WriteRawTag(58);
        output.WriteMessage(Cost);
      }
      if (redDot_ != null) {
        output.WriteRawTag(66);
        output.WriteMessage(RedDot);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      // For example, with Type = 1, SummonPoint = 10, Diamond = 0, an empty hero list and every
      // message field null, the size is 2 + 2 = 4.
      int size = 0;
      if (reqStatus_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ReqStatus);
      }
      if (Type != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Type);
      }
      size += userheroInfoList_.CalculateSize(_repeated_userheroInfoList_codec);
      if (costItemData_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(CostItemData);
      }
      if (SummonPoint != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(SummonPoint);
      }
      if (Diamond != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Diamond);
      }
      if (cost_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Cost);
      }
      if (redDot_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(RedDot);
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
              reqStatus_ = new global::Gamelogic.ReqStatus();
            }
            input.ReadMessage(reqStatus_);
            break;
          }
          case 16: {
            Type = input.ReadInt32();
            break;
          }
          case 26: {
            // Each tag-26 occurrence appends one hero entry, so all entries in the stream end up
            // in the list in order.
            userheroInfoList_.AddEntriesFrom(input, _repeated_userheroInfoList_codec);
            break;
          }
          case 34: {
            // If the message already holds a GoodData instance, the incoming data merges into it
            // instead of replacing it.
            if (costItemData_ == null) {
              costItemData_ = new global::Gamelogic.GoodData();
            }
            input.ReadMessage(costItemData_);
            break;
          }
          case 40: {
            SummonPoint = input.ReadInt32();
            break;
          }
          case 48: {
            Diamond = input.ReadInt32();
            break;
          }
          case 58: {
            // As with the other message fields, the SummonCost is created lazily and then merged
            // into by any further tag-58 occurrences.
            if (cost_ == null) {
              cost_ = new global::Gamelogic.SummonCost();
            }
            input.ReadMessage(cost_);
            break;
          }
          case 66: {
            if (redDot_ == null) {
              redDot_ = new global::Gamelogic.RedDot();
            }
            input.ReadMessage(redDot_);
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// (c2s)积分兑换 161
  /// </summary>
  public sealed class ReqSummonRedeem : pb::IMessage {
    /// <summary>
    /// This request carries only the UserId string as field 1, so an instance with an empty UserId
    /// serializes to zero bytes.
    /// </summary>
    private static readonly pb::MessageParser<ReqSummonRedeem> _parser = new pb::MessageParser<ReqSummonRedeem>(() => new ReqSummonRedeem());

    /// <summary>Field number for the "userId" field.</summary>
    public const int UserIdFieldNumber = 1;
    private string userId_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string UserId {
      get { return userId_; }
      set {
        userId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ReqSummonRedeem> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ReqSummonRedeem() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Tag 10 is field 1 with wire type 2, and the string is written as a UTF-8 byte length
      // followed by the bytes.
      if (UserId.Length != 0) {
        output.WriteRawTag(10);
        output.WriteString(UserId);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (UserId.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(UserId);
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
            // Assigning through the setter keeps userId_ non-null, and a repeated tag 10 replaces
            // the earlier value.
            UserId = input.ReadString();
            break;
          }
        }
      }
    }

  }

}
#endregion


#endregion Designer generated code
