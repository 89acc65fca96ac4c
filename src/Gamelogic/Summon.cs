/*
 * Holds wire messages for summon data: request-style messages carrying a user id string, a model
 * detail id and a type, and response-style messages carrying a nested ReqStatus plus heroes,
 * rewards, costs, counters and timers. Each class keeps its data in private backing fields and
 * exposes a static Parser that builds a fresh instance and fills it through MergeFrom. WriteTo
 * serializes the fields, and CalculateSize predicts exactly how many bytes WriteTo will emit. A
 * parent message asks a child for its size before writing the child's bytes, so those two methods
 * must test the same conditions. Zero scalars, empty strings, null sub-messages and empty lists
 * are never written, and they read back as zero, empty, null or empty.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;

#region Designer generated code
namespace Gamelogic {

    #region Messages
    /// <summary>
    /// Has three fields: a nested ReqStatus at field 1, a nested UserHeroInfo at field 2 and an
    /// int32 at field 3. A new instance has both nested fields null and the count at zero.
    /// </summary>
    public sealed class ResSummonRedeem : pb::IMessage {
      /// <summary>
      /// The factory lambda gives each parse its own empty instance, so two parsed results never
      /// share nested objects.
      /// </summary>
      private static readonly pb::MessageParser<ResSummonRedeem> _parser = new pb::MessageParser<ResSummonRedeem>(() => new ResSummonRedeem());
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public static pb::MessageParser<ResSummonRedeem> Parser { get { return _parser; } }

      /// <summary>Field number for the "req_status" field.</summary>
      public const int ReqStatusFieldNumber = 1;
      /// <summary>
      /// Stays null until a caller sets it or MergeFrom meets a field-1 record. WriteTo and
      /// CalculateSize test this backing field for presence.
      /// </summary>
      private global::Gamelogic.ReqStatus reqStatus_;
      /// <summary>
      ///请求状态
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public global::Gamelogic.ReqStatus ReqStatus {
        get { return reqStatus_; }
        set {
          // The setter accepts null, which makes WriteTo leave field 1 out entirely.
          reqStatus_ = value;
        }
      }

      /// <summary>Field number for the "userhero_info" field.</summary>
      public const int UserheroInfoFieldNumber = 2;
      /// <summary>
      /// Null means no field-2 record is written, and after parsing it means none was received.
      /// </summary>
      private global::Gamelogic.UserHeroInfo userheroInfo_;
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public global::Gamelogic.UserHeroInfo UserheroInfo {
        get { return userheroInfo_; }
        set {
          userheroInfo_ = value;
        }
      }

      /// <summary>Field number for the "summon_point" field.</summary>
      public const int SummonPointFieldNumber = 3;
      /// <summary>
      /// Zero is the proto3 default and is not put on the wire, so a receiver cannot tell an
      /// explicit zero from an absent field.
      /// </summary>
      private int summonPoint_;
      /// <summary>
      ///增加的抽奖数量
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public int SummonPoint {
        get { return summonPoint_; }
        set {
          summonPoint_ = value;
        }
      }

      /// <summary>
      /// Writes present fields in ascending field order. Each tag byte is (field number &lt;&lt; 3)
      /// | wire type: 10 = (1 &lt;&lt; 3) | 2 for field 1 length-delimited, 18 = (2 &lt;&lt; 3) |
      /// 2, and 24 = (3 &lt;&lt; 3) | 0 for field 3 as a varint.
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public void WriteTo(pb::CodedOutputStream output) {
        if (reqStatus_ != null) {
          output.WriteRawTag(10);
          // WriteMessage writes the child's length as a varint before its bytes, and it gets that
          // length from the child's CalculateSize.
          output.WriteMessage(ReqStatus);
        }
        if (userheroInfo_ != null) {
          output.WriteRawTag(18);
          output.WriteMessage(UserheroInfo);
        }
        // A negative count is still written, as a 10-byte varint, because int32 varints
        // sign-extend negatives to 64 bits.
        if (SummonPoint != 0) {
          output.WriteRawTag(24);
          output.WriteInt32(SummonPoint);
        }
      }

      /// <summary>
      /// Follows WriteTo condition for condition. Each present field adds one tag byte plus its
      /// payload. Every field number here is below 16, so each tag fits in one byte. Example:
      /// SummonPoint = 300 encodes as two varint bytes, so that field adds 1 + 2 = 3.
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public int CalculateSize() {
        int size = 0;
        if (reqStatus_ != null) {
          // ComputeMessageSize counts the child's length prefix as well as its body. A 5-byte
          // child costs 1 + 1 + 5 = 7 bytes here.
          size += 1 + pb::CodedOutputStream.ComputeMessageSize(ReqStatus);
        }
        if (userheroInfo_ != null) {
          size += 1 + pb::CodedOutputStream.ComputeMessageSize(UserheroInfo);
        }
        if (SummonPoint != 0) {
          size += 1 + pb::CodedOutputStream.ComputeInt32Size(SummonPoint);
        }
        return size;
      }

      /// <summary>
      /// Reads tag after tag until ReadTag returns 0 at the end of input. Fields may arrive in any
      /// order, and repeated scalar records are applied in sequence, so the last value wins.
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public void MergeFrom(pb::CodedInputStream input) {
        uint tag;
        while ((tag = input.ReadTag()) != 0) {
          switch(tag) {
            default:
              // Unknown tags, and known fields sent with an unexpected wire type, are skipped and
              // not stored. For example, field 3 sent length-delimited arrives as tag 26 and lands
              // here, so re-serializing this object drops it.
              input.SkipLastField();
              break;
            case 10: {
              // Merges into an existing child rather than replacing it. A second MergeFrom on a
              // filled object combines the nested fields instead of resetting them.
              if (reqStatus_ == null) {
                reqStatus_ = new global::Gamelogic.ReqStatus();
              }
              // ReadMessage reads the length prefix and limits the child's parse to that many
              // bytes.
              input.ReadMessage(reqStatus_);
              break;
            }
            case 18: {
              if (userheroInfo_ == null) {
                userheroInfo_ = new global::Gamelogic.UserHeroInfo();
              }
              input.ReadMessage(userheroInfo_);
              break;
            }
            case 24: {
              SummonPoint = input.ReadInt32();
              break;
            }
          }
        }
      }

    }

    /// <summary>
    /// Holds a list of LimitSummonCost entries at field 2, int32 values at fields 3 to 5, an int64
    /// at field 6 and a string at field 7. No field 1 is defined, so a field-1 record falls to
    /// MergeFrom's default branch and is skipped.
    /// </summary>
    public sealed class LimitSummonOnePageData : pb::IMessage {
      /// <summary>
      /// Tag 18 = (2 &lt;&lt; 3) | 2 for field 2 length-delimited. The same codec writes and reads
      /// the elements, so this number must match CostFieldNumber and the case label in MergeFrom.
      /// </summary>
      private static readonly pb::FieldCodec<global::Gamelogic.LimitSummonCost> _repeated_cost_codec = pb::FieldCodec.ForMessage(18, global::Gamelogic.LimitSummonCost.Parser);
      /// <summary>
      /// Created once and readonly. Callers add to or clear the list through Cost but cannot
      /// replace it, so it is never null.
      /// </summary>
      private readonly pbc::RepeatedField<global::Gamelogic.LimitSummonCost> cost_ = new pbc::RepeatedField<global::Gamelogic.LimitSummonCost>();
      private static readonly pb::MessageParser<LimitSummonOnePageData> _parser = new pb::MessageParser<LimitSummonOnePageData>(() => new LimitSummonOnePageData());
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public static pb::MessageParser<LimitSummonOnePageData> Parser { get { return _parser; } }

      /// <summary>Field number for the "cost" field.</summary>
      public const int CostFieldNumber = 2;
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public pbc::RepeatedField<global::Gamelogic.LimitSummonCost> Cost {
        get { return cost_; }
      }

      /// <summary>Field number for the "modelDetailId" field.</summary>
      public const int ModelDetailIdFieldNumber = 3;
      private int modelDetailId_;
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public int ModelDetailId {
        get { return modelDetailId_; }
        set {
          modelDetailId_ = value;
        }
      }

      /// <summary>Field number for the "activityID" field.</summary>
      public const int ActivityIDFieldNumber = 4;
      private int activityID_;
      /// <summary>
      ///活动ID
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public int ActivityID {
        get { return activityID_; }
        set {
          activityID_ = value;
        }
      }

      /// <summary>Field number for the "iconId" field.</summary>
      public const int IconIdFieldNumber = 5;
      private int iconId_;
      /// <summary>
      //券图片
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public int IconId {
        get { return iconId_; }
        set {
          iconId_ = value;
        }
      }

      /// <summary>Field number for the "leftTime" field.</summary>
      public const int LeftTimeFieldNumber = 6;
      /// <summary>
      /// Written as an int64 varint under tag 48. Zero is omitted and a negative value takes 10
      /// bytes.
      /// </summary>
      private long leftTime_;
      /// <summary>
      ///剩余时间
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public long LeftTime {
        get { return leftTime_; }
        set {
          leftTime_ = value;
        }
      }

      /// <summary>Field number for the "descirbe" field.</summary>
      public const int DescirbeFieldNumber = 7;
      /// <summary>
      /// Starts as a non-null string, and the setter refuses null, so Descirbe.Length in WriteTo
      /// and CalculateSize does not meet a null reference.
      /// </summary>
      private string descirbe_ = "";
      /// <summary>
      //描述文本
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public string Descirbe {
        get { return descirbe_; }
        set {
          // CheckNotNull throws ArgumentNullException on null, keeping the non-null rule the write
          // path depends on.
          descirbe_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
        }
      }

      /// <summary>
      /// The list goes first because field 2 is the lowest number present, and an empty list writes
      /// nothing. Tags 24, 32, 40 and 48 are fields 3 to 6 as varints (for example (4 &lt;&lt; 3) |
      /// 0 = 32). Tag 58 is field 7 length-delimited ((7 &lt;&lt; 3) | 2).
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public void WriteTo(pb::CodedOutputStream output) {
        // Writes one tag-18 record per element, each a length-prefixed LimitSummonCost.
        cost_.WriteTo(output, _repeated_cost_codec);
        if (ModelDetailId != 0) {
          output.WriteRawTag(24);
          output.WriteInt32(ModelDetailId);
        }
        if (ActivityID != 0) {
          output.WriteRawTag(32);
          output.WriteInt32(ActivityID);
        }
        if (IconId != 0) {
          output.WriteRawTag(40);
          output.WriteInt32(IconId);
        }
        if (LeftTime != 0L) {
          output.WriteRawTag(48);
          output.WriteInt64(LeftTime);
        }
        // Length here counts UTF-16 chars and only decides presence. WriteString uses the UTF-8
        // byte count as the prefix.
        if (Descirbe.Length != 0) {
          output.WriteRawTag(58);
          output.WriteString(Descirbe);
        }
      }

      /// <summary>
      /// Example: one cost entry with a 4-byte body, ModelDetailId = 7 and every other field
      /// default gives (1 + 1 + 4) + (1 + 1) = 8 bytes.
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public int CalculateSize() {
        int size = 0;
        size += cost_.CalculateSize(_repeated_cost_codec);
        if (ModelDetailId != 0) {
          size += 1 + pb::CodedOutputStream.ComputeInt32Size(ModelDetailId);
        }
        if (ActivityID != 0) {
          size += 1 + pb::CodedOutputStream.ComputeInt32Size(ActivityID);
        }
        if (IconId != 0) {
          size += 1 + pb::CodedOutputStream.ComputeInt32Size(IconId);
        }
        if (LeftTime != 0L) {
          size += 1 + pb::CodedOutputStream.ComputeInt64Size(LeftTime);
        }
        if (Descirbe.Length != 0) {
          // ComputeStringSize counts UTF-8 bytes plus their length prefix, so a non-ASCII
          // description costs more bytes than its Length suggests.
          size += 1 + pb::CodedOutputStream.ComputeStringSize(Descirbe);
        }
        return size;
      }

      /// <summary>
      /// Field-2 records accumulate in the list. Merging two inputs appends both sets of cost
      /// entries rather than replacing the first.
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public void MergeFrom(pb::CodedInputStream input) {
        uint tag;
        while ((tag = input.ReadTag()) != 0) {
          switch(tag) {
            default:
              input.SkipLastField();
              break;
            case 18: {
              // Each element arrives as its own tag-18 record. It is parsed with
              // LimitSummonCost.Parser and appended.
              cost_.AddEntriesFrom(input, _repeated_cost_codec);
              break;
            }
            case 24: {
              ModelDetailId = input.ReadInt32();
              break;
            }
            case 32: {
              ActivityID = input.ReadInt32();
              break;
            }
            case 40: {
              IconId = input.ReadInt32();
              break;
            }
            case 48: {
              LeftTime = input.ReadInt64();
              break;
            }
            case 58: {
              Descirbe = input.ReadString();
              break;
            }
          }
        }
      }

    }

    /// <summary>
    /// Pairs a ReqStatus at field 1 with a list of LimitSummonOnePageData at field 2, so one
    /// response can carry several page entries, each with its own cost list.
    /// </summary>
    public sealed class ResLimitSummonPageData : pb::IMessage {
      /// <summary>
      /// Tag 18 again means field 2 length-delimited. It matches the tag inside
      /// LimitSummonOnePageData only by coincidence of numbering, because each message numbers its
      /// fields on its own.
      /// </summary>
      private static readonly pb::FieldCodec<global::Gamelogic.LimitSummonOnePageData> _repeated_dataList_codec = pb::FieldCodec.ForMessage(18, global::Gamelogic.LimitSummonOnePageData.Parser);
      private readonly pbc::RepeatedField<global::Gamelogic.LimitSummonOnePageData> dataList_ = new pbc::RepeatedField<global::Gamelogic.LimitSummonOnePageData>();
      private static readonly pb::MessageParser<ResLimitSummonPageData> _parser = new pb::MessageParser<ResLimitSummonPageData>(() => new ResLimitSummonPageData());
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public static pb::MessageParser<ResLimitSummonPageData> Parser { get { return _parser; } }

      /// <summary>Field number for the "req_status" field.</summary>
      public const int ReqStatusFieldNumber = 1;
      /// <summary>
      /// Null unless set or read, so readers must check it before use.
      /// </summary>
      private global::Gamelogic.ReqStatus reqStatus_;
      /// <summary>
      ///请求状态
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public global::Gamelogic.ReqStatus ReqStatus {
        get { return reqStatus_; }
        set {
          reqStatus_ = value;
        }
      }

      /// <summary>Field number for the "dataList" field.</summary>
      public const int DataListFieldNumber = 2;
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public pbc::RepeatedField<global::Gamelogic.LimitSummonOnePageData> DataList {
        get { return dataList_; }
      }

      /// <summary>
      /// An object with a null status and an empty list writes zero bytes. Parsing zero bytes gives
      /// back ReqStatus null and an empty DataList.
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public void WriteTo(pb::CodedOutputStream output) {
        if (reqStatus_ != null) {
          output.WriteRawTag(10);
          output.WriteMessage(ReqStatus);
        }
        dataList_.WriteTo(output, _repeated_dataList_codec);
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public int CalculateSize() {
        int size = 0;
        if (reqStatus_ != null) {
          size += 1 + pb::CodedOutputStream.ComputeMessageSize(ReqStatus);
        }
        // Each entry adds its tag byte, its length prefix and its body. For example, entries of 10
        // and 200 bytes cost (1 + 1 + 10) + (1 + 2 + 200) = 215, because 200 needs a two-byte
        // length varint.
        size += dataList_.CalculateSize(_repeated_dataList_codec);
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
              // Appends every received page entry in arrival order.
              dataList_.AddEntriesFrom(input, _repeated_dataList_codec);
              break;
            }
          }
        }
      }

    }

    /// <summary>
    /// Carries a string at field 1 and int32 values at fields 2 and 3, with no nested messages, so
    /// no property can return null.
    /// </summary>
    public sealed class ReqLimitSummonLottery : pb::IMessage {
      private static readonly pb::MessageParser<ReqLimitSummonLottery> _parser = new pb::MessageParser<ReqLimitSummonLottery>(() => new ReqLimitSummonLottery());
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public static pb::MessageParser<ReqLimitSummonLottery> Parser { get { return _parser; } }

      /// <summary>Field number for the "userId" field.</summary>
      public const int UserIdFieldNumber = 1;
      /// <summary>
      /// An empty UserId is omitted on write, so the receiver sees the same value it would for a
      /// missing field.
      /// </summary>
      private string userId_ = "";
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public string UserId {
        get { return userId_; }
        set {
          // Rejects null with ArgumentNullException, since WriteTo reads UserId.Length unguarded.
          userId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
        }
      }

      /// <summary>Field number for the "modelDetailId" field.</summary>
      public const int ModelDetailIdFieldNumber = 2;
      private int modelDetailId_;
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public int ModelDetailId {
        get { return modelDetailId_; }
        set {
          modelDetailId_ = value;
        }
      }

      /// <summary>Field number for the "type" field.</summary>
      public const int TypeFieldNumber = 3;
      private int type_;
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public int Type {
        get { return type_; }
        set {
          type_ = value;
        }
      }

      /// <summary>
      /// Field numbers here differ from the page messages. ModelDetailId is field 2 (tag 16 = (2
      /// &lt;&lt; 3) | 0) and Type is field 3 (tag 24), so raw bytes must be read against this
      /// class's constants.
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public void WriteTo(pb::CodedOutputStream output) {
        if (UserId.Length != 0) {
          output.WriteRawTag(10);
          output.WriteString(UserId);
        }
        if (ModelDetailId != 0) {
          output.WriteRawTag(16);
          output.WriteInt32(ModelDetailId);
        }
        if (Type != 0) {
          output.WriteRawTag(24);
          output.WriteInt32(Type);
        }
      }

      /// <summary>
      /// Example: a 12-character ASCII UserId, ModelDetailId = 5 and Type = 1 give (1 + 1 + 12) + 2
      /// + 2 = 18 bytes.
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public int CalculateSize() {
        int size = 0;
        if (UserId.Length != 0) {
          size += 1 + pb::CodedOutputStream.ComputeStringSize(UserId);
        }
        if (ModelDetailId != 0) {
          size += 1 + pb::CodedOutputStream.ComputeInt32Size(ModelDetailId);
        }
        if (Type != 0) {
          size += 1 + pb::CodedOutputStream.ComputeInt32Size(Type);
        }
        return size;
      }

      /// <summary>
      /// A Type sent with wire type 2 would be tag 26, which misses case 24 and is skipped, leaving
      /// Type at its previous value.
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
              ModelDetailId = input.ReadInt32();
              break;
            }
            case 24: {
              Type = input.ReadInt32();
              break;
            }
          }
        }
      }

    }

    /// <summary>
    /// Has a status at field 1, int32 values at fields 2 and 3, a list of UserHeroInfo at field 4,
    /// a nested GetRewardList at field 5, an int32 at field 6 and a nested GoodData at field 7.
    /// Fields 1, 5 and 7 stay null until set or read.
    /// </summary>
    public sealed class ResLimitSummonLottery : pb::IMessage {
      /// <summary>
      /// Tag 34 = (4 &lt;&lt; 3) | 2, which matches UserheroInfoListFieldNumber and case 34 in
      /// MergeFrom.
      /// </summary>
      private static readonly pb::FieldCodec<global::Gamelogic.UserHeroInfo> _repeated_userheroInfoList_codec = pb::FieldCodec.ForMessage(34, global::Gamelogic.UserHeroInfo.Parser);
      /// <summary>
      /// Readonly and never null. Callers fill it through UserheroInfoList.Add rather than by
      /// assignment.
      /// </summary>
      private readonly pbc::RepeatedField<global::Gamelogic.UserHeroInfo> userheroInfoList_ = new pbc::RepeatedField<global::Gamelogic.UserHeroInfo>();
      private static readonly pb::MessageParser<ResLimitSummonLottery> _parser = new pb::MessageParser<ResLimitSummonLottery>(() => new ResLimitSummonLottery());
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public static pb::MessageParser<ResLimitSummonLottery> Parser { get { return _parser; } }

      /// <summary>Field number for the "req_status" field.</summary>
      public const int ReqStatusFieldNumber = 1;
      private global::Gamelogic.ReqStatus reqStatus_;
      /// <summary>
      ///请求状态
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public global::Gamelogic.ReqStatus ReqStatus {
        get { return reqStatus_; }
        set {
          reqStatus_ = value;
        }
      }

      /// <summary>Field number for the "modelDetailId" field.</summary>
      public const int ModelDetailIdFieldNumber = 2;
      private int modelDetailId_;
      /// <summary>
      ///modelDetaildId
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public int ModelDetailId {
        get { return modelDetailId_; }
        set {
          modelDetailId_ = value;
        }
      }

      /// <summary>Field number for the "type" field.</summary>
      public const int TypeFieldNumber = 3;
      private int type_;
      /// <summary>
      ///抽奖类型
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public int Type {
        get { return type_; }
        set {
          type_ = value;
        }
      }

      /// <summary>Field number for the "userhero_infoList" field.</summary>
      public const int UserheroInfoListFieldNumber = 4;
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public pbc::RepeatedField<global::Gamelogic.UserHeroInfo> UserheroInfoList {
        get { return userheroInfoList_; }
      }

      /// <summary>Field number for the "getRewards" field.</summary>
      public const int GetRewardsFieldNumber = 5;
      /// <summary>
      /// Null when no field-5 record was received, so walking the rewards needs a null check first.
      /// </summary>
      private global::Gamelogic.GetRewardList getRewards_;
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public global::Gamelogic.GetRewardList GetRewards {
        get { return getRewards_; }
        set {
          getRewards_ = value;
        }
      }

      /// <summary>Field number for the "diamond" field.</summary>
      public const int DiamondFieldNumber = 6;
      /// <summary>
      /// Zero is not written, so an absent field and an explicit zero look the same after parsing.
      /// </summary>
      private int diamond_;
      /// <summary>
      ///获取的钻石数量，当背包满了的时候会给这个数值
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public int Diamond {
        get { return diamond_; }
        set {
          diamond_ = value;
        }
      }

      /// <summary>Field number for the "costItemData" field.</summary>
      public const int CostItemDataFieldNumber = 7;
      /// <summary>
      /// Null unless set or read. Setting it to null removes field 7 from the output.
      /// </summary>
      private global::Gamelogic.GoodData costItemData_;
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public global::Gamelogic.GoodData CostItemData {
        get { return costItemData_; }
        set {
          costItemData_ = value;
        }
      }

      /// <summary>
      /// The list is written between fields 3 and 5 to keep ascending order: 10, 16, 24, then one
      /// 34 record per hero, then 42, 48 and 58.
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public void WriteTo(pb::CodedOutputStream output) {
        if (reqStatus_ != null) {
          output.WriteRawTag(10);
          output.WriteMessage(ReqStatus);
        }
        if (ModelDetailId != 0) {
          output.WriteRawTag(16);
          output.WriteInt32(ModelDetailId);
        }
        if (Type != 0) {
          output.WriteRawTag(24);
          output.WriteInt32(Type);
        }
        userheroInfoList_.WriteTo(output, _repeated_userheroInfoList_codec);
        if (getRewards_ != null) {
          output.WriteRawTag(42);
          output.WriteMessage(GetRewards);
        }
        if (Diamond != 0) {
          output.WriteRawTag(48);
          output.WriteInt32(Diamond);
        }
        if (costItemData_ != null) {
          output.WriteRawTag(58);
          output.WriteMessage(CostItemData);
        }
      }

      /// <summary>
      /// Example: a 3-byte status, ModelDetailId = 1, Type = 1 and one 20-byte hero give (1 + 1 +
      /// 3) + 2 + 2 + (1 + 1 + 20) = 31 bytes.
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public int CalculateSize() {
        int size = 0;
        if (reqStatus_ != null) {
          size += 1 + pb::CodedOutputStream.ComputeMessageSize(ReqStatus);
        }
        if (ModelDetailId != 0) {
          size += 1 + pb::CodedOutputStream.ComputeInt32Size(ModelDetailId);
        }
        if (Type != 0) {
          size += 1 + pb::CodedOutputStream.ComputeInt32Size(Type);
        }
        size += userheroInfoList_.CalculateSize(_repeated_userheroInfoList_codec);
        if (getRewards_ != null) {
          size += 1 + pb::CodedOutputStream.ComputeMessageSize(GetRewards);
        }
        if (Diamond != 0) {
          size += 1 + pb::CodedOutputStream.ComputeInt32Size(Diamond);
        }
        if (costItemData_ != null) {
          size += 1 + pb::CodedOutputStream.ComputeMessageSize(CostItemData);
        }
        return size;
      }

      /// <summary>
      /// The three nested fields are each created on first sight and merged into afterwards. The
      /// hero list appends, so repeated merges grow it.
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
              if (reqStatus_ == null) {
                reqStatus_ = new global::Gamelogic.ReqStatus();
              }
              input.ReadMessage(reqStatus_);
              break;
            }
            case 16: {
              ModelDetailId = input.ReadInt32();
              break;
            }
            case 24: {
              Type = input.ReadInt32();
              break;
            }
            case 34: {
              // Each field-4 record is parsed with UserHeroInfo.Parser and appended after any
              // heroes already in the list.
              userheroInfoList_.AddEntriesFrom(input, _repeated_userheroInfoList_codec);
              break;
            }
            case 42: {
              if (getRewards_ == null) {
                getRewards_ = new global::Gamelogic.GetRewardList();
              }
              input.ReadMessage(getRewards_);
              break;
            }
            case 48: {
              Diamond = input.ReadInt32();
              break;
            }
            case 58: {
              // Creating GoodData only when the tag appears keeps CostItemData null for responses
              // that lack field 7.
              if (costItemData_ == null) {
                costItemData_ = new global::Gamelogic.GoodData();
              }
              input.ReadMessage(costItemData_);
              break;
            }
          }
        }
      }

    }

    /// <summary>
    /// Combines a status at field 1 with a cost list at field 2, int32 values at fields 3 to 5, an
    /// int64 at field 6, a string at field 7 and an int64 at field 8. Its list holds SummonCost
    /// rather than LimitSummonCost.
    /// </summary>
    public sealed class ResTargetSummonPageData : pb::IMessage {
      /// <summary>
      /// Uses tag 18 for field 2, but its elements parse with SummonCost.Parser.
      /// </summary>
      private static readonly pb::FieldCodec<global::Gamelogic.SummonCost> _repeated_cost_codec = pb::FieldCodec.ForMessage(18, global::Gamelogic.SummonCost.Parser);
      private readonly pbc::RepeatedField<global::Gamelogic.SummonCost> cost_ = new pbc::RepeatedField<global::Gamelogic.SummonCost>();
      private static readonly pb::MessageParser<ResTargetSummonPageData> _parser = new pb::MessageParser<ResTargetSummonPageData>(() => new ResTargetSummonPageData());
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public static pb::MessageParser<ResTargetSummonPageData> Parser { get { return _parser; } }

      /// <summary>Field number for the "req_status" field.</summary>
      public const int ReqStatusFieldNumber = 1;
      private global::Gamelogic.ReqStatus reqStatus_;
      /// <summary>
      ///请求状态
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public global::Gamelogic.ReqStatus ReqStatus {
        get { return reqStatus_; }
        set {
          reqStatus_ = value;
        }
      }

      /// <summary>Field number for the "cost" field.</summary>
      public const int CostFieldNumber = 2;
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public pbc::RepeatedField<global::Gamelogic.SummonCost> Cost {
        get { return cost_; }
      }

      /// <summary>Field number for the "modelDetailId" field.</summary>
      public const int ModelDetailIdFieldNumber = 3;
      private int modelDetailId_;
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public int ModelDetailId {
        get { return modelDetailId_; }
        set {
          modelDetailId_ = value;
        }
      }

      /// <summary>Field number for the "activityID" field.</summary>
      public const int ActivityIDFieldNumber = 4;
      private int activityID_;
      /// <summary>
      ///活动ID
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public int ActivityID {
        get { return activityID_; }
        set {
          activityID_ = value;
        }
      }

      /// <summary>Field number for the "iconId" field.</summary>
      public const int IconIdFieldNumber = 5;
      private int iconId_;
      /// <summary>
      //图片ID
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public int IconId {
        get { return iconId_; }
        set {
          iconId_ = value;
        }
      }

      /// <summary>Field number for the "turnLeftTime" field.</summary>
      public const int TurnLeftTimeFieldNumber = 6;
      /// <summary>
      /// Stored as a 64-bit value and written as an int64 varint under tag 48. Zero is omitted.
      /// </summary>
      private long turnLeftTime_;
      /// <summary>
      ///剩余次数
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public long TurnLeftTime {
        get { return turnLeftTime_; }
        set {
          turnLeftTime_ = value;
        }
      }

      /// <summary>Field number for the "descirbe" field.</summary>
      public const int DescirbeFieldNumber = 7;
      /// <summary>
      /// Starts non-null, and the setter below guards it, so the Length checks in WriteTo and
      /// CalculateSize are safe from null.
      /// </summary>
      private string descirbe_ = "";
      /// <summary>
      ///描述
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public string Descirbe {
        get { return descirbe_; }
        set {
          descirbe_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
        }
      }

      /// <summary>Field number for the "activityLeftTime" field.</summary>
      public const int ActivityLeftTimeFieldNumber = 8;
      /// <summary>
      /// Field 8 gives tag 64 = (8 &lt;&lt; 3) | 0. It still fits in one tag byte, since every
      /// field number up to 15 does.
      /// </summary>
      private long activityLeftTime_;
      /// <summary>
      ///活动剩余时间
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public long ActivityLeftTime {
        get { return activityLeftTime_; }
        set {
          activityLeftTime_ = value;
        }
      }

      /// <summary>
      /// Writes fields 1 to 8 in order, with the cost list as one tag-18 record per element in the
      /// second slot.
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public void WriteTo(pb::CodedOutputStream output) {
        if (reqStatus_ != null) {
          output.WriteRawTag(10);
          output.WriteMessage(ReqStatus);
        }
        cost_.WriteTo(output, _repeated_cost_codec);
        if (ModelDetailId != 0) {
          output.WriteRawTag(24);
          output.WriteInt32(ModelDetailId);
        }
        if (ActivityID != 0) {
          output.WriteRawTag(32);
          output.WriteInt32(ActivityID);
        }
        if (IconId != 0) {
          output.WriteRawTag(40);
          output.WriteInt32(IconId);
        }
        if (TurnLeftTime != 0L) {
          output.WriteRawTag(48);
          output.WriteInt64(TurnLeftTime);
        }
        if (Descirbe.Length != 0) {
          output.WriteRawTag(58);
          output.WriteString(Descirbe);
        }
        if (ActivityLeftTime != 0L) {
          output.WriteRawTag(64);
          output.WriteInt64(ActivityLeftTime);
        }
      }

      /// <summary>
      /// Example: ActivityLeftTime = 3600 needs two varint bytes, since 3600 is above 127 and below
      /// 16384, so that field adds 1 + 2 = 3.
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public int CalculateSize() {
        int size = 0;
        if (reqStatus_ != null) {
          size += 1 + pb::CodedOutputStream.ComputeMessageSize(ReqStatus);
        }
        size += cost_.CalculateSize(_repeated_cost_codec);
        if (ModelDetailId != 0) {
          size += 1 + pb::CodedOutputStream.ComputeInt32Size(ModelDetailId);
        }
        if (ActivityID != 0) {
          size += 1 + pb::CodedOutputStream.ComputeInt32Size(ActivityID);
        }
        if (IconId != 0) {
          size += 1 + pb::CodedOutputStream.ComputeInt32Size(IconId);
        }
        if (TurnLeftTime != 0L) {
          size += 1 + pb::CodedOutputStream.ComputeInt64Size(TurnLeftTime);
        }
        if (Descirbe.Length != 0) {
          size += 1 + pb::CodedOutputStream.ComputeStringSize(Descirbe);
        }
        if (ActivityLeftTime != 0L) {
          size += 1 + pb::CodedOutputStream.ComputeInt64Size(ActivityLeftTime);
        }
        return size;
      }

      /// <summary>
      /// Adding a field means a new case here, a new WriteTo branch and a new CalculateSize term,
      /// all using the same tag.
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
              if (reqStatus_ == null) {
                reqStatus_ = new global::Gamelogic.ReqStatus();
              }
              input.ReadMessage(reqStatus_);
              break;
            }
            case 18: {
              // Appends SummonCost entries. Previously read entries stay in the list.
              cost_.AddEntriesFrom(input, _repeated_cost_codec);
              break;
            }
            case 24: {
              ModelDetailId = input.ReadInt32();
              break;
            }
            case 32: {
              ActivityID = input.ReadInt32();
              break;
            }
            case 40: {
              IconId = input.ReadInt32();
              break;
            }
            case 48: {
              TurnLeftTime = input.ReadInt64();
              break;
            }
            case 58: {
              Descirbe = input.ReadString();
              break;
            }
            case 64: {
              // The last record read wins when field 8 appears more than once.
              ActivityLeftTime = input.ReadInt64();
              break;
            }
          }
        }
      }

    }

    /// <summary>
    /// Has the same field types and numbers as ReqLimitSummonLottery, so the two encode identically
    /// on the wire and only the C# type tells them apart.
    /// </summary>
    public sealed class ReqTargetSummonLottery : pb::IMessage {
      private static readonly pb::MessageParser<ReqTargetSummonLottery> _parser = new pb::MessageParser<ReqTargetSummonLottery>(() => new ReqTargetSummonLottery());
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public static pb::MessageParser<ReqTargetSummonLottery> Parser { get { return _parser; } }

      /// <summary>Field number for the "userId" field.</summary>
      public const int UserIdFieldNumber = 1;
      private string userId_ = "";
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public string UserId {
        get { return userId_; }
        set {
          // Null is rejected here because WriteTo and CalculateSize read UserId.Length without a
          // check.
          userId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
        }
      }

      /// <summary>Field number for the "modelDetailId" field.</summary>
      public const int ModelDetailIdFieldNumber = 2;
      private int modelDetailId_;
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public int ModelDetailId {
        get { return modelDetailId_; }
        set {
          modelDetailId_ = value;
        }
      }

      /// <summary>Field number for the "type" field.</summary>
      public const int TypeFieldNumber = 3;
      private int type_;
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public int Type {
        get { return type_; }
        set {
          type_ = value;
        }
      }

      /// <summary>
      /// Emits at most three records, with tags 10, 16 and 24. A default instance writes nothing.
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public void WriteTo(pb::CodedOutputStream output) {
        if (UserId.Length != 0) {
          output.WriteRawTag(10);
          output.WriteString(UserId);
        }
        if (ModelDetailId != 0) {
          output.WriteRawTag(16);
          output.WriteInt32(ModelDetailId);
        }
        if (Type != 0) {
          output.WriteRawTag(24);
          output.WriteInt32(Type);
        }
      }

      /// <summary>
      /// Each present field costs one tag byte plus its payload. A negative ModelDetailId or Type
      /// costs 1 + 10 bytes.
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public int CalculateSize() {
        int size = 0;
        if (UserId.Length != 0) {
          size += 1 + pb::CodedOutputStream.ComputeStringSize(UserId);
        }
        if (ModelDetailId != 0) {
          size += 1 + pb::CodedOutputStream.ComputeInt32Size(ModelDetailId);
        }
        if (Type != 0) {
          size += 1 + pb::CodedOutputStream.ComputeInt32Size(Type);
        }
        return size;
      }

      /// <summary>
      /// Unknown tags are skipped, so only fields 1 to 3 survive a parse and later
      /// re-serialization.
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
              ModelDetailId = input.ReadInt32();
              break;
            }
            case 24: {
              Type = input.ReadInt32();
              break;
            }
          }
        }
      }

    }

    #endregion

}

#endregion Designer generated code
