/*
 * Defines several guild and hero-recommendation messages, each encoded and decoded in the protobuf
 * binary wire format. Every class follows the same pattern: private backing fields behind public
 * properties, a static Parser that builds an empty instance and fills it through MergeFrom, a
 * CalculateSize that predicts the encoded byte count, and a WriteTo that emits tag and value pairs
 * in ascending field-number order. Some messages nest others: GuildDetailInfo holds a
 * GuildShowData, and ResGuildDetailInfo holds a list of GuildLog entries. When a message is
 * written inside another, CodedOutputStream.WriteMessage writes the nested CalculateSize result as
 * a length prefix before calling its WriteTo, so each class's two methods must always agree.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
namespace Gamelogic {

  /// <summary>
  /// 请求推荐
  /// </summary>
  public sealed partial class ResHeroRecommendOperationOne : pb::IMessage {
    /// <summary>
    /// Holds four fields: a ReqStatus submessage (field 1), two int32 values (fields 2 and 3), and
    /// a RecommendRecord submessage (field 4). Decoding goes through Parser, which calls MergeFrom
    /// on a fresh instance.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ResHeroRecommendOperationOne> Parser { get { return _parser; } }

    /// <summary>
    /// The factory lambda gives each parse its own new instance, so decoded messages share no state
    /// through the parser.
    /// </summary>
    private static readonly pb::MessageParser<ResHeroRecommendOperationOne> _parser = new pb::MessageParser<ResHeroRecommendOperationOne>(() => new ResHeroRecommendOperationOne());
    /// <summary>
    /// Each field number constant must match the tag used in WriteTo and MergeFrom, where tag =
    /// (number &lt;&lt; 3) | wire type; for example, field 1 as a length-delimited message gives 1
    /// &lt;&lt; 3 | 2 = 10.
    /// </summary>
    public const int ReqStatusFieldNumber = 1;
    private ReqStatus reqStatus_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ReqStatus ReqStatus {
      get { return reqStatus_; }
      set {
        reqStatus_ = value;
      }
    }
    public const int HeroBaseIdFieldNumber = 2;
    private int heroBaseId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int HeroBaseId {
      get { return heroBaseId_; }
      set {
        heroBaseId_ = value;
      }
    }
    public const int RecordIDFieldNumber = 3;
    private int recordID_;
    /// <summary>
    ///推荐的id
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int RecordID {
      get { return recordID_; }
      set {
        recordID_ = value;
      }
    }
    public const int RecordFieldNumber = 4;
    private RecommendRecord record_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public RecommendRecord Record {
      get { return record_; }
      set {
        record_ = value;
      }
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // A null submessage is omitted entirely. Tag 10 marks field 1 with wire type 2, so
      // WriteMessage writes the nested length and then the nested body.
      if (reqStatus_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(ReqStatus);
      }
      // Zero is the proto3 default, so it is not written. A reader that sees no field 2 leaves
      // HeroBaseId at 0, which matches. Tag 16 = 2 << 3 | 0, a varint.
      if (HeroBaseId != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(HeroBaseId);
      }
      // Tag 24 = 3 << 3 | 0, a varint for field 3.
      if (RecordID != 0) {
        output.WriteRawTag(24);
        output.WriteInt32(RecordID);
      }
      // Tag 34 = 4 << 3 | 2, a length-delimited message for field 4.
      if (record_ != null) {
        output.WriteRawTag(34);
        output.WriteMessage(Record);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      // The conditions here must match WriteTo exactly, or the length prefix of an enclosing
      // message will disagree with the bytes actually written. The leading 1 is the tag byte; it
      // is one byte because every field number here is below 16, so the tag stays under 128.
      int size = 0;
      if (reqStatus_ != null) {
        // ComputeMessageSize counts the nested length prefix plus the nested CalculateSize result.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ReqStatus);
      }
      if (HeroBaseId != 0) {
        // Example: HeroBaseId = 300 needs a two-byte varint, so this adds 1 + 2 = 3. A negative
        // int32 is sign-extended to ten varint bytes, so -1 adds 11.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(HeroBaseId);
      }
      if (RecordID != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(RecordID);
      }
      if (record_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Record);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of the input, or at the end of the current length limit when
      // this message is nested, which stops the loop. A tag not listed below, including a known
      // field number with an unexpected wire type, falls to default and is skipped, so extra
      // fields do not stop decoding.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 10: {
            // If the submessage already exists, from an earlier occurrence in the stream or from a
            // value set before MergeFrom, ReadMessage merges into it instead of replacing it. This
            // follows the protobuf rule that repeated occurrences of a message field combine.
            if (reqStatus_ == null) {
              reqStatus_ = new ReqStatus();
            }
            input.ReadMessage(reqStatus_);
            break;
          }
          case 16: {
            // For scalar fields the last occurrence in the stream wins, overwriting any earlier or
            // preset value.
            HeroBaseId = input.ReadInt32();
            break;
          }
          case 24: {
            RecordID = input.ReadInt32();
            break;
          }
          case 34: {
            if (record_ == null) {
              record_ = new RecommendRecord();
            }
            input.ReadMessage(record_);
            break;
          }
        }
      }
    }

  }

  public sealed partial class GuildShowData : pb::IMessage {
    /// <summary>
    /// A flat record of ten scalar fields: two int64 values, a string, and seven int32 values.
    /// GuildDetailInfo embeds it as its field 1.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<GuildShowData> Parser { get { return _parser; } }

    private static readonly pb::MessageParser<GuildShowData> _parser = new pb::MessageParser<GuildShowData>(() => new GuildShowData());
    public const int GuildIdFieldNumber = 1;
    private long guildId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long GuildId {
      get { return guildId_; }
      set {
        guildId_ = value;
      }
    }
    public const int IconIdFieldNumber = 2;
    private int iconId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int IconId {
      get { return iconId_; }
      set {
        iconId_ = value;
      }
    }
    public const int NameFieldNumber = 3;
    /// <summary>
    /// Starting at the empty string keeps name_ non-null, so WriteTo and CalculateSize can read
    /// Name.Length without a null check. The setter's CheckNotNull throws ArgumentNullException on
    /// null to keep that true.
    /// </summary>
    private string name_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string Name {
      get { return name_; }
      set {
        name_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }
    public const int LevelFieldNumber = 4;
    private int level_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Level {
      get { return level_; }
      set {
        level_ = value;
      }
    }
    public const int CurMemberFieldNumber = 5;
    private int curMember_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CurMember {
      get { return curMember_; }
      set {
        curMember_ = value;
      }
    }
    public const int MaxMemberFieldNumber = 6;
    private int maxMember_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int MaxMember {
      get { return maxMember_; }
      set {
        maxMember_ = value;
      }
    }
    public const int TotalPowerFieldNumber = 7;
    private long totalPower_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long TotalPower {
      get { return totalPower_; }
      set {
        totalPower_ = value;
      }
    }
    public const int OrderFieldNumber = 8;
    private int order_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Order {
      get { return order_; }
      set {
        order_ = value;
      }
    }
    public const int GuildJoinTypeFieldNumber = 9;
    private int guildJoinType_;
    /// <summary>
    ///加入方式
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int GuildJoinType {
      get { return guildJoinType_; }
      set {
        guildJoinType_ = value;
      }
    }
    public const int GuildJoinLimitFieldNumber = 10;
    private int guildJoinLimit_;
    /// <summary>
    ///加入条件
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int GuildJoinLimit {
      get { return guildJoinLimit_; }
      set {
        guildJoinLimit_ = value;
      }
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Tag 8 = 1 << 3 | 0. An int64 is written as a varint, and the default 0L is skipped.
      if (GuildId != 0L) {
        output.WriteRawTag(8);
        output.WriteInt64(GuildId);
      }
      if (IconId != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(IconId);
      }
      // An empty string is the default and is not sent. Tag 26 = 3 << 3 | 2; WriteString writes
      // the UTF-8 byte length followed by the bytes.
      if (Name.Length != 0) {
        output.WriteRawTag(26);
        output.WriteString(Name);
      }
      if (Level != 0) {
        output.WriteRawTag(32);
        output.WriteInt32(Level);
      }
      if (CurMember != 0) {
        output.WriteRawTag(40);
        output.WriteInt32(CurMember);
      }
      if (MaxMember != 0) {
        output.WriteRawTag(48);
        output.WriteInt32(MaxMember);
      }
      if (TotalPower != 0L) {
        output.WriteRawTag(56);
        output.WriteInt64(TotalPower);
      }
      if (Order != 0) {
        output.WriteRawTag(64);
        output.WriteInt32(Order);
      }
      if (GuildJoinType != 0) {
        output.WriteRawTag(72);
        output.WriteInt32(GuildJoinType);
      }
      // Tag 80 = 10 << 3 | 0, still a single byte because field 10 is below 16.
      if (GuildJoinLimit != 0) {
        output.WriteRawTag(80);
        output.WriteInt32(GuildJoinLimit);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (GuildId != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(GuildId);
      }
      if (IconId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(IconId);
      }
      if (Name.Length != 0) {
        // ComputeStringSize counts UTF-8 bytes, not characters, plus the length prefix. A
        // three-character name of common CJK characters is 9 bytes, so this adds 1 + 1 + 9 = 11.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Name);
      }
      if (Level != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Level);
      }
      if (CurMember != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(CurMember);
      }
      if (MaxMember != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(MaxMember);
      }
      if (TotalPower != 0L) {
        // An int64 varint can take up to ten bytes, for large or negative values.
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(TotalPower);
      }
      if (Order != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Order);
      }
      if (GuildJoinType != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(GuildJoinType);
      }
      if (GuildJoinLimit != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(GuildJoinLimit);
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
            GuildId = input.ReadInt64();
            break;
          }
          case 16: {
            IconId = input.ReadInt32();
            break;
          }
          case 26: {
            // ReadString decodes UTF-8 and assigns through the property, so the non-null check on
            // Name still applies.
            Name = input.ReadString();
            break;
          }
          case 32: {
            Level = input.ReadInt32();
            break;
          }
          case 40: {
            CurMember = input.ReadInt32();
            break;
          }
          case 48: {
            MaxMember = input.ReadInt32();
            break;
          }
          case 56: {
            TotalPower = input.ReadInt64();
            break;
          }
          case 64: {
            Order = input.ReadInt32();
            break;
          }
          case 72: {
            GuildJoinType = input.ReadInt32();
            break;
          }
          case 80: {
            GuildJoinLimit = input.ReadInt32();
            break;
          }
        }
      }
    }

  }

  public sealed partial class GuildDetailInfo : pb::IMessage {
    /// <summary>
    /// Wraps a GuildShowData submessage with two int32 values for field numbers 2 and 3.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<GuildDetailInfo> Parser { get { return _parser; } }

    private static readonly pb::MessageParser<GuildDetailInfo> _parser = new pb::MessageParser<GuildDetailInfo>(() => new GuildDetailInfo());
    public const int GuildShowDataFieldNumber = 1;
    private GuildShowData guildShowData_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public GuildShowData GuildShowData {
      get { return guildShowData_; }
      set {
        guildShowData_ = value;
      }
    }
    public const int ExpFieldNumber = 2;
    private int exp_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Exp {
      get { return exp_; }
      set {
        exp_ = value;
      }
    }
    public const int LevelUpExpFieldNumber = 3;
    private int levelUpExp_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int LevelUpExp {
      get { return levelUpExp_; }
      set {
        levelUpExp_ = value;
      }
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Only a null reference is skipped. A non-null GuildShowData whose fields are all default is
      // still written as tag 10 plus a zero length, two bytes in total, and a reader will then
      // create an empty instance for it.
      if (guildShowData_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(GuildShowData);
      }
      if (Exp != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(Exp);
      }
      if (LevelUpExp != 0) {
        output.WriteRawTag(24);
        output.WriteInt32(LevelUpExp);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (guildShowData_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(GuildShowData);
      }
      if (Exp != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Exp);
      }
      if (LevelUpExp != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(LevelUpExp);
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
            // As with other submessages, an existing guildShowData_ is merged into rather than
            // replaced.
            if (guildShowData_ == null) {
              guildShowData_ = new GuildShowData();
            }
            input.ReadMessage(guildShowData_);
            break;
          }
          case 16: {
            Exp = input.ReadInt32();
            break;
          }
          case 24: {
            LevelUpExp = input.ReadInt32();
            break;
          }
        }
      }
    }

  }

  public sealed partial class GuildLog : pb::IMessage {
    /// <summary>
    /// Two fields: a string (field 1) and an int32 (field 2). ResGuildDetailInfo carries these as
    /// repeated entries.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<GuildLog> Parser { get { return _parser; } }

    private static readonly pb::MessageParser<GuildLog> _parser = new pb::MessageParser<GuildLog>(() => new GuildLog());
    public const int MemberNameFieldNumber = 1;
    private string memberName_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string MemberName {
      get { return memberName_; }
      set {
        memberName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }
    public const int OperateTypeFieldNumber = 2;
    private int operateType_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int OperateType {
      get { return operateType_; }
      set {
        operateType_ = value;
      }
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Tag 10 marks the string as field 1, length-delimited. An empty name is not written.
      if (MemberName.Length != 0) {
        output.WriteRawTag(10);
        output.WriteString(MemberName);
      }
      if (OperateType != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(OperateType);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (MemberName.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(MemberName);
      }
      if (OperateType != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(OperateType);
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
            MemberName = input.ReadString();
            break;
          }
          case 16: {
            OperateType = input.ReadInt32();
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// 获取帮会详细
  /// </summary>
  public sealed partial class ResGuildDetailInfo : pb::IMessage {
    /// <summary>
    /// Combines a ReqStatus submessage, a string (field 2), and a repeated list of GuildLog
    /// messages (field 3).
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ResGuildDetailInfo> Parser { get { return _parser; } }

    private static readonly pb::MessageParser<ResGuildDetailInfo> _parser = new pb::MessageParser<ResGuildDetailInfo>(() => new ResGuildDetailInfo());
    public const int ReqStatusFieldNumber = 1;
    private ReqStatus reqStatus_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ReqStatus ReqStatus {
      get { return reqStatus_; }
      set {
        reqStatus_ = value;
      }
    }
    public const int GuildDesFieldNumber = 2;
    private string guildDes_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string GuildDes {
      get { return guildDes_; }
      set {
        guildDes_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }
    public const int GuildLogListFieldNumber = 3;
    /// <summary>
    /// The codec's tag 26 = 3 &lt;&lt; 3 | 2 is used both to write each list element and to
    /// recognise elements while reading, so it must stay in step with GuildLogListFieldNumber.
    /// </summary>
    private static readonly pb::FieldCodec<global::Gamelogic.GuildLog> _repeated_guildLogList_codec
        = pb::FieldCodec.ForMessage(26, global::Gamelogic.GuildLog.Parser);
    /// <summary>
    /// The list is created once, is readonly, and has no setter, so it is never null. Callers
    /// change it through the collection itself, and an empty list adds nothing to the output.
    /// </summary>
    private readonly pbc::RepeatedField<global::Gamelogic.GuildLog> guildLogList_ = new pbc::RepeatedField<global::Gamelogic.GuildLog>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::Gamelogic.GuildLog> GuildLogList {
      get { return guildLogList_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (reqStatus_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(ReqStatus);
      }
      if (GuildDes.Length != 0) {
        output.WriteRawTag(18);
        output.WriteString(GuildDes);
      }
      // Each element is written with its own tag 26 and length prefix, one after another, after
      // the scalar fields.
      guildLogList_.WriteTo(output, _repeated_guildLogList_codec);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (reqStatus_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ReqStatus);
      }
      if (GuildDes.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(GuildDes);
      }
      // Adds, for each element, one tag byte, its length prefix, and its body. Example: two logs
      // with 5-byte bodies add 2 × (1 + 1 + 5) = 14.
      size += guildLogList_.CalculateSize(_repeated_guildLogList_codec);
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
            // GuildDes is field 2, length-delimited, so its tag is 2 << 3 | 2 = 18.
            GuildDes = input.ReadString();
            break;
          }
          case 26: {
            // AddEntriesFrom appends the element at the current position, plus any directly
            // following elements with the same tag. Entries already in the list are kept, so
            // merging into a message that has logs extends the list rather than replacing it.
            guildLogList_.AddEntriesFrom(input, _repeated_guildLogList_codec);
            break;
          }
        }
      }
    }

  }

  public sealed partial class ResGuildSign : pb::IMessage {
    /// <summary>
    /// Holds a ReqStatus submessage, two GoodData submessages (fields 2 and 3), and three int32
    /// values (fields 4 to 6).
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ResGuildSign> Parser { get { return _parser; } }

    private static readonly pb::MessageParser<ResGuildSign> _parser = new pb::MessageParser<ResGuildSign>(() => new ResGuildSign());
    public const int ReqStatusFieldNumber = 1;
    private ReqStatus reqStatus_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ReqStatus ReqStatus {
      get { return reqStatus_; }
      set {
        reqStatus_ = value;
      }
    }
    public const int SignRewardFieldNumber = 2;
    private GoodData signReward_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public GoodData SignReward {
      get { return signReward_; }
      set {
        signReward_ = value;
      }
    }
    public const int ItemDataFieldNumber = 3;
    private GoodData itemData_;
    /// <summary>
    ///物品
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public GoodData ItemData {
      get { return itemData_; }
      set {
        itemData_ = value;
      }
    }
    public const int ExpFieldNumber = 4;
    private int exp_;
    /// <summary>
    /// 当前经验值
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Exp {
      get { return exp_; }
      set {
        exp_ = value;
      }
    }
    public const int LevelUpExpFieldNumber = 5;
    private int levelUpExp_;
    /// <summary>
    /// 帮会升级所需经验
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int LevelUpExp {
      get { return levelUpExp_; }
      set {
        levelUpExp_ = value;
      }
    }
    public const int LevelFieldNumber = 6;
    private int level_;
    /// <summary>
    /// 帮会等级
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Level {
      get { return level_; }
      set {
        level_ = value;
      }
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (reqStatus_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(ReqStatus);
      }
      // Tag 18 = 2 << 3 | 2. SignReward and ItemData share a type but use separate fields and
      // tags, so each is written and sized on its own.
      if (signReward_ != null) {
        output.WriteRawTag(18);
        output.WriteMessage(SignReward);
      }
      if (itemData_ != null) {
        output.WriteRawTag(26);
        output.WriteMessage(ItemData);
      }
      if (Exp != 0) {
        output.WriteRawTag(32);
        output.WriteInt32(Exp);
      }
      if (LevelUpExp != 0) {
        output.WriteRawTag(40);
        output.WriteInt32(LevelUpExp);
      }
      // Tag 48 = 6 << 3 | 0. As with the other ints, a level of 0 is not sent.
      if (Level != 0) {
        output.WriteRawTag(48);
        output.WriteInt32(Level);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (reqStatus_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ReqStatus);
      }
      if (signReward_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(SignReward);
      }
      if (itemData_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ItemData);
      }
      if (Exp != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Exp);
      }
      if (LevelUpExp != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(LevelUpExp);
      }
      if (Level != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Level);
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
          case 18: {
            // Each GoodData field has its own backing instance, so data for tag 18 never merges
            // into the object used for tag 26.
            if (signReward_ == null) {
              signReward_ = new GoodData();
            }
            input.ReadMessage(signReward_);
            break;
          }
          case 26: {
            if (itemData_ == null) {
              itemData_ = new GoodData();
            }
            input.ReadMessage(itemData_);
            break;
          }
          case 32: {
            Exp = input.ReadInt32();
            break;
          }
          case 40: {
            LevelUpExp = input.ReadInt32();
            break;
          }
          case 48: {
            Level = input.ReadInt32();
            break;
          }
        }
      }
    }

  }

  public sealed partial class ReqGuildBuild : pb::IMessage {
    /// <summary>
    /// Carries three strings (fields 1, 2, and 6) and three int32 values (fields 3 to 5). Every
    /// string starts as "" and rejects null through CheckNotNull.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ReqGuildBuild> Parser { get { return _parser; } }

    private static readonly pb::MessageParser<ReqGuildBuild> _parser = new pb::MessageParser<ReqGuildBuild>(() => new ReqGuildBuild());
    public const int UserIdFieldNumber = 1;
    private string userId_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string UserId {
      get { return userId_; }
      set {
        userId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }
    public const int GuildNameFieldNumber = 2;
    private string guildName_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string GuildName {
      get { return guildName_; }
      set {
        guildName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }
    public const int IconIdFieldNumber = 3;
    private int iconId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int IconId {
      get { return iconId_; }
      set {
        iconId_ = value;
      }
    }
    public const int JoinLimitTypeFieldNumber = 4;
    private int joinLimitType_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int JoinLimitType {
      get { return joinLimitType_; }
      set {
        joinLimitType_ = value;
      }
    }
    public const int JoinLimitValueFieldNumber = 5;
    private int joinLimitValue_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int JoinLimitValue {
      get { return joinLimitValue_; }
      set {
        joinLimitValue_ = value;
      }
    }
    public const int GuildDesFieldNumber = 6;
    private string guildDes_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string GuildDes {
      get { return guildDes_; }
      set {
        guildDes_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Tag 10 = field 1, length-delimited. An empty UserId is omitted, and a reader then keeps
      // its own default of "".
      if (UserId.Length != 0) {
        output.WriteRawTag(10);
        output.WriteString(UserId);
      }
      if (GuildName.Length != 0) {
        output.WriteRawTag(18);
        output.WriteString(GuildName);
      }
      if (IconId != 0) {
        output.WriteRawTag(24);
        output.WriteInt32(IconId);
      }
      if (JoinLimitType != 0) {
        output.WriteRawTag(32);
        output.WriteInt32(JoinLimitType);
      }
      if (JoinLimitValue != 0) {
        output.WriteRawTag(40);
        output.WriteInt32(JoinLimitValue);
      }
      // Tag 50 = 6 << 3 | 2. Field 6 is written last because output follows field-number order,
      // not the order of the declarations above.
      if (GuildDes.Length != 0) {
        output.WriteRawTag(50);
        output.WriteString(GuildDes);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (UserId.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(UserId);
      }
      if (GuildName.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(GuildName);
      }
      if (IconId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(IconId);
      }
      if (JoinLimitType != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(JoinLimitType);
      }
      if (JoinLimitValue != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(JoinLimitValue);
      }
      if (GuildDes.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(GuildDes);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // Reading does not depend on that order: each tag is dispatched on its own value, so fields
      // may arrive in any sequence and still land in the right property.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 10: {
            UserId = input.ReadString();
            break;
          }
          case 18: {
            GuildName = input.ReadString();
            break;
          }
          case 24: {
            IconId = input.ReadInt32();
            break;
          }
          case 32: {
            JoinLimitType = input.ReadInt32();
            break;
          }
          case 40: {
            JoinLimitValue = input.ReadInt32();
            break;
          }
          case 50: {
            GuildDes = input.ReadString();
            break;
          }
        }
      }
    }

  }

}

#endregion Designer generated code
