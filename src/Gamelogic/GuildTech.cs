/*
 * Holds five protobuf messages. One is a page response with a status and a list of TechRecord
 * entries. One pair sends a string user id with two int ids and answers with a status, the same
 * two ids, a level, a double and a nested GoodData. A second pair sends a user id with one int id
 * and answers with a status and an int. Each type's static Parser creates an empty instance for
 * MergeFrom. WriteTo and CalculateSize visit the same fields in the same order with the same
 * default tests, so the size matches the bytes. Nested messages merge on read and list entries
 * append.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;

namespace Gamelogic {

  #region Messages
  public sealed class ResGuildTechPage : pb::IMessage {
    /// <summary>
    /// Each parse starts from a new empty instance made by this factory.
    /// </summary>
    private static readonly pb::MessageParser<ResGuildTechPage> _parser = new pb::MessageParser<ResGuildTechPage>(() => new ResGuildTechPage());
    /// <summary>
    /// Codec for the list: every element is written with tag 18 (field 2, length-delimited) and
    /// decoded with TechRecord.Parser.
    /// </summary>
    private static readonly pb::FieldCodec<global::Gamelogic.TechRecord> _repeated_guildTechList_codec
        = pb::FieldCodec.ForMessage(18, global::Gamelogic.TechRecord.Parser);
    /// <summary>
    /// Readonly and reachable only through the getter, so callers change this list in place instead
    /// of assigning a new one.
    /// </summary>
    private readonly pbc::RepeatedField<global::Gamelogic.TechRecord> guildTechList_ = new pbc::RepeatedField<global::Gamelogic.TechRecord>();

    /// <summary>Field number for the "ReqStatus" field.</summary>
    public const int ReqStatusFieldNumber = 1;
    private global::Gamelogic.ReqStatus reqStatus_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Gamelogic.ReqStatus ReqStatus {
      get { return reqStatus_; }
      set {
        reqStatus_ = value;
      }
    }

    /// <summary>Field number for the "GuildTechList" field.</summary>
    public const int GuildTechListFieldNumber = 2;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::Gamelogic.TechRecord> GuildTechList {
      get { return guildTechList_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ResGuildTechPage> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Tag 10 is field 1, length-delimited. A null status writes nothing, and the reader's field
      // stays null.
      if (reqStatus_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(ReqStatus);
      }
      // One tag-18 entry per element in list order; an empty list writes no bytes.
      guildTechList_.WriteTo(output, _repeated_guildTechList_codec);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (reqStatus_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ReqStatus);
      }
      // Adds tag, length prefix and body size for every element, the same bytes WriteTo produces.
      size += guildTechList_.CalculateSize(_repeated_guildTechList_codec);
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
            // A status already present is merged into, so repeated tag-10 entries combine.
            if (reqStatus_ == null) {
              reqStatus_ = new global::Gamelogic.ReqStatus();
            }
            input.ReadMessage(reqStatus_);
            break;
          }
          case 18: {
            // Appends to whatever the list already holds; merging two inputs into one instance
            // keeps entries from both.
            guildTechList_.AddEntriesFrom(input, _repeated_guildTechList_codec);
            break;
          }
        }
      }
    }

  }

  /// <summary>
  ///请求升级帮派科技
  /// </summary>
  public sealed class ReqGuildTechLevelUp : pb::IMessage {
    /// <summary>
    /// Shared parser; each call builds a fresh request through the factory.
    /// </summary>
    private static readonly pb::MessageParser<ReqGuildTechLevelUp> _parser = new pb::MessageParser<ReqGuildTechLevelUp>(() => new ReqGuildTechLevelUp());

    /// <summary>Field number for the "UserId" field.</summary>
    public const int UserIdFieldNumber = 1;
    private string userId_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string UserId {
      get { return userId_; }
      set {
        // CheckNotNull rejects null with ArgumentNullException, so Length can be read without a
        // null check.
        userId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "TechTypeID" field.</summary>
    public const int TechTypeIDFieldNumber = 2;
    private int techTypeID_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int TechTypeID {
      get { return techTypeID_; }
      set {
        techTypeID_ = value;
      }
    }

    /// <summary>Field number for the "TechJobID" field.</summary>
    public const int TechJobIDFieldNumber = 3;
    private int techJobID_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int TechJobID {
      get { return techJobID_; }
      set {
        techJobID_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ReqGuildTechLevelUp> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Tag 10 is field 1, length-delimited; an empty id is left out.
      if (UserId.Length != 0) {
        output.WriteRawTag(10);
        output.WriteString(UserId);
      }
      // Tag 16 is (2 << 3) | 0 and tag 24 is (3 << 3) | 0. Both ids are varints, and 0 is omitted,
      // so 0 cannot be told apart from absent.
      if (TechTypeID != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(TechTypeID);
      }
      if (TechJobID != 0) {
        output.WriteRawTag(24);
        output.WriteInt32(TechJobID);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (UserId.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(UserId);
      }
      if (TechTypeID != 0) {
        // One byte covers 0 to 127; 200 takes 2 bytes, so the field costs 3. A negative value
        // takes 10 bytes.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(TechTypeID);
      }
      if (TechJobID != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(TechJobID);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag yields 0 at end of input. Each case assigns by tag, so a later duplicate wins, and
      // unknown tags are dropped.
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
            TechTypeID = input.ReadInt32();
            break;
          }
          case 24: {
            TechJobID = input.ReadInt32();
            break;
          }
        }
      }
    }

  }

  /// <summary>
  ///返回升级帮派科技
  /// </summary>
  public sealed class ResGuildTechLevelUp : pb::IMessage {
    /// <summary>
    /// Factory-backed parser for the level-up response.
    /// </summary>
    private static readonly pb::MessageParser<ResGuildTechLevelUp> _parser = new pb::MessageParser<ResGuildTechLevelUp>(() => new ResGuildTechLevelUp());

    /// <summary>Field number for the "ReqStatus" field.</summary>
    public const int ReqStatusFieldNumber = 1;
    private global::Gamelogic.ReqStatus reqStatus_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Gamelogic.ReqStatus ReqStatus {
      get { return reqStatus_; }
      set {
        reqStatus_ = value;
      }
    }

    /// <summary>Field number for the "TechTypeID" field.</summary>
    public const int TechTypeIDFieldNumber = 2;
    private int techTypeID_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int TechTypeID {
      get { return techTypeID_; }
      set {
        techTypeID_ = value;
      }
    }

    /// <summary>Field number for the "TechJobID" field.</summary>
    public const int TechJobIDFieldNumber = 3;
    private int techJobID_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int TechJobID {
      get { return techJobID_; }
      set {
        techJobID_ = value;
      }
    }

    /// <summary>Field number for the "Level" field.</summary>
    public const int LevelFieldNumber = 4;
    private int level_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Level {
      get { return level_; }
      set {
        level_ = value;
      }
    }

    /// <summary>Field number for the "Gold" field.</summary>
    public const int GoldFieldNumber = 5;
    private double gold_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public double Gold {
      get { return gold_; }
      set {
        gold_ = value;
      }
    }

    /// <summary>Field number for the "GuildGoid" field.</summary>
    public const int GuildGoidFieldNumber = 6;
    private global::Gamelogic.GoodData guildGoid_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Gamelogic.GoodData GuildGoid {
      get { return guildGoid_; }
      set {
        guildGoid_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ResGuildTechLevelUp> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Status goes first as tag 10, and only when an instance is set.
      if (reqStatus_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(ReqStatus);
      }
      // Tags 16, 24 and 32 are fields 2, 3 and 4 as varints, skipped when 0.
      if (TechTypeID != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(TechTypeID);
      }
      if (TechJobID != 0) {
        output.WriteRawTag(24);
        output.WriteInt32(TechJobID);
      }
      if (Level != 0) {
        output.WriteRawTag(32);
        output.WriteInt32(Level);
      }
      // Tag 41 is (5 << 3) | 1; wire type 1 is a fixed 8-byte value. The test against 0D still
      // writes NaN, while -0.0 compares equal to 0 and is dropped.
      if (Gold != 0D) {
        output.WriteRawTag(41);
        output.WriteDouble(Gold);
      }
      // Tag 50 is (6 << 3) | 2: GoodData goes in as a length-delimited sub-message, and only when
      // it is non-null.
      if (guildGoid_ != null) {
        output.WriteRawTag(50);
        output.WriteMessage(GuildGoid);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (reqStatus_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ReqStatus);
      }
      if (TechTypeID != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(TechTypeID);
      }
      if (TechJobID != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(TechJobID);
      }
      if (Level != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Level);
      }
      if (Gold != 0D) {
        // A double always takes 8 bytes on the wire, so the size is the constant 1 tag byte + 8.
        size += 1 + 8;
      }
      if (guildGoid_ != null) {
        // The nested size includes GoodData's own CalculateSize plus the varint length prefix.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(GuildGoid);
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
            // The status is created on first sight, then merged into on any later tag-10 entry.
            if (reqStatus_ == null) {
              reqStatus_ = new global::Gamelogic.ReqStatus();
            }
            input.ReadMessage(reqStatus_);
            break;
          }
          case 16: {
            TechTypeID = input.ReadInt32();
            break;
          }
          case 24: {
            TechJobID = input.ReadInt32();
            break;
          }
          case 32: {
            Level = input.ReadInt32();
            break;
          }
          case 41: {
            Gold = input.ReadDouble();
            break;
          }
          case 50: {
            // GoodData is merged into an existing instance rather than replaced, so fields set
            // before MergeFrom survive unless the input overrides them.
            if (guildGoid_ == null) {
              guildGoid_ = new global::Gamelogic.GoodData();
            }
            input.ReadMessage(guildGoid_);
            break;
          }
        }
      }
    }

  }

  /// <summary>
  ///请求获取帮派科技职业额外的消耗
  /// </summary>
  public sealed class ReqGuildTechResetCostInfo : pb::IMessage {
    /// <summary>
    /// Shared parser for the cost-info request; each parse gets its own instance.
    /// </summary>
    private static readonly pb::MessageParser<ReqGuildTechResetCostInfo> _parser = new pb::MessageParser<ReqGuildTechResetCostInfo>(() => new ReqGuildTechResetCostInfo());

    /// <summary>Field number for the "UserId" field.</summary>
    public const int UserIdFieldNumber = 1;
    private string userId_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string UserId {
      get { return userId_; }
      set {
        // Null is refused here, keeping the Length checks in WriteTo and CalculateSize valid.
        userId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "TechJobID" field.</summary>
    public const int TechJobIDFieldNumber = 2;
    private int techJobID_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int TechJobID {
      get { return techJobID_; }
      set {
        techJobID_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ReqGuildTechResetCostInfo> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Tag 10 is field 1, length-delimited, omitted when empty.
      if (UserId.Length != 0) {
        output.WriteRawTag(10);
        output.WriteString(UserId);
      }
      // Here the int id is field 2, so its tag is 16 ((2 << 3) | 0), unlike the level-up request
      // where that name sits at field 3 with tag 24.
      if (TechJobID != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(TechJobID);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (UserId.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(UserId);
      }
      if (TechJobID != 0) {
        // A varint id: 1 tag byte plus 1 to 5 value bytes for non-negative values, or 10 bytes for
        // negative ones.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(TechJobID);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // Loops until ReadTag returns 0 at end of input; the last value seen for a field wins.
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
            TechJobID = input.ReadInt32();
            break;
          }
        }
      }
    }

  }

  /// <summary>
  ///返回获取帮派科技职业额外的消耗 
  /// </summary>
  public sealed class ResGuildTechResetCostInfo : pb::IMessage {
    /// <summary>
    /// Factory-backed parser for the cost-info response.
    /// </summary>
    private static readonly pb::MessageParser<ResGuildTechResetCostInfo> _parser = new pb::MessageParser<ResGuildTechResetCostInfo>(() => new ResGuildTechResetCostInfo());

    /// <summary>Field number for the "ReqStatus" field.</summary>
    public const int ReqStatusFieldNumber = 1;
    private global::Gamelogic.ReqStatus reqStatus_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Gamelogic.ReqStatus ReqStatus {
      get { return reqStatus_; }
      set {
        reqStatus_ = value;
      }
    }

    /// <summary>Field number for the "CostDiamond" field.</summary>
    public const int CostDiamondFieldNumber = 2;
    private int costDiamond_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CostDiamond {
      get { return costDiamond_; }
      set {
        costDiamond_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ResGuildTechResetCostInfo> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // A null status is skipped on write, and the reader's field then stays null.
      if (reqStatus_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(ReqStatus);
      }
      // Tag 16 is field 2 as a varint; a cost of 0 is not sent and reads back as 0.
      if (CostDiamond != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(CostDiamond);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (reqStatus_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ReqStatus);
      }
      if (CostDiamond != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(CostDiamond);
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
            // The status is created on first use, then merged into on later tag-10 entries.
            if (reqStatus_ == null) {
              reqStatus_ = new global::Gamelogic.ReqStatus();
            }
            input.ReadMessage(reqStatus_);
            break;
          }
          case 16: {
            // Reads a varint into an int; unknown tags fall to the default case and are dropped.
            CostDiamond = input.ReadInt32();
            break;
          }
        }
      }
    }

  }

  #endregion

}
