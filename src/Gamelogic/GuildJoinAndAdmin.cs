/*
 * Defines the wire messages for listing, searching, joining and configuring guilds and for kicking
 * members and changing admins, each serializing itself through Google.Protobuf coded streams in
 * proto3 style. Every class pairs a shared static parser with typed properties, a WriteTo that
 * emits only non-default fields in field-number order, a CalculateSize that must count exactly the
 * bytes WriteTo emits, and a MergeFrom that reads tags until the input ends. The six request types
 * start with a string UserId in field 1, and the three response types start with a nested
 * ReqStatus message in field 1, followed by their payload. If a field is added to WriteTo but not
 * to CalculateSize, or the reverse, a writer that sizes its buffer with one and fills it with the
 * other produces a size mismatch.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
namespace Gamelogic {

  /// <summary>
  /// 公会列表; an empty name lists recommended guilds.
  /// </summary>
  public sealed class ReqGuildList : pb::IMessage {
    /// <summary>
    /// The parser builds a fresh instance through this factory for each parse and then fills it
    /// with MergeFrom, so parsed messages never share state with one another.
    /// </summary>
    private static readonly pb::MessageParser<ReqGuildList> _parser = new pb::MessageParser<ReqGuildList>(() => new ReqGuildList());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ReqGuildList> Parser { get { return _parser; } }

    public ReqGuildList() {
    }

    /// <summary>
    /// Field number 1 with the length-delimited wire type gives the raw tag 10 that WriteTo and
    /// MergeFrom use: (1 &lt;&lt; 3) | 2.
    /// </summary>
    public const int UserIdFieldNumber = 1;
    /// <summary>
    /// Starts as "" rather than null, so the Length checks in WriteTo and CalculateSize never see a
    /// null reference.
    /// </summary>
    private string userId_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string UserId {
      get { return userId_; }
      set {
        // CheckNotNull throws ArgumentNullException for null, which keeps the non-null rule that
        // the serializers depend on; clear the field by assigning "" instead.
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

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // An empty string is skipped entirely, so on the receiving side an empty UserId and a
      // missing one both read back as "".
      if (UserId.Length != 0) {
        output.WriteRawTag(10);
        output.WriteString(UserId);
      }
      if (GuildName.Length != 0) {
        // 18 is (2 << 3) | 2: field 2, length-delimited.
        output.WriteRawTag(18);
        output.WriteString(GuildName);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (UserId.Length != 0) {
        // One byte for the tag, because field numbers below 16 fit in a single varint byte, plus
        // ComputeStringSize, which counts the length prefix and the UTF-8 bytes; for "ab" that is
        // 1 + 1 + 2 = 4.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(UserId);
      }
      if (GuildName.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(GuildName);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of the input, or at the end of the length limit when this
      // runs inside a nested ReadMessage, and that ends the loop.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Unrecognized tags are skipped instead of failing the parse, but their bytes are not
            // kept, so writing the message back out drops them.
            input.SkipLastField();
            break;
          case 10: {
            // If the same tag appears more than once, each later value overwrites the earlier one,
            // so the last value wins.
            UserId = input.ReadString();
            break;
          }
          case 18: {
            GuildName = input.ReadString();
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// Carries a status, an int32 BuildCost and any number of GuildShowData entries in field 3.
  /// </summary>
  public sealed class ResGetGuildList : pb::IMessage {
    private static readonly pb::MessageParser<ResGetGuildList> _parser = new pb::MessageParser<ResGetGuildList>(() => new ResGetGuildList());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ResGetGuildList> Parser { get { return _parser; } }

    public ResGetGuildList() {
    }

    public const int ReqStatusFieldNumber = 1;
    /// <summary>
    /// Null until set or parsed; while it is null, WriteTo and CalculateSize leave field 1 out.
    /// </summary>
    private global::Gamelogic.ReqStatus reqStatus_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Gamelogic.ReqStatus ReqStatus {
      get { return reqStatus_; }
      set {
        // Unlike the string properties, this setter accepts null, which clears the field so that
        // it is not written.
        reqStatus_ = value;
      }
    }

    public const int BuildCostFieldNumber = 2;
    private int buildCost_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int BuildCost {
      get { return buildCost_; }
      set {
        buildCost_ = value;
      }
    }

    public const int GuildShowDataFieldNumber = 3;
    /// <summary>
    /// Read-only with no setter: callers fill the list in place, and because the same instance
    /// survives MergeFrom, parsed entries add to whatever is already there.
    /// </summary>
    private readonly pbc::RepeatedField<global::Gamelogic.GuildShowData> guildShowData_ = new pbc::RepeatedField<global::Gamelogic.GuildShowData>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::Gamelogic.GuildShowData> GuildShowData {
      get { return guildShowData_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (reqStatus_ != null) {
        output.WriteRawTag(10);
        // WriteMessage writes the nested message's length prefix, taken from its own
        // CalculateSize, and then its bytes.
        output.WriteMessage(ReqStatus);
      }
      if (BuildCost != 0) {
        // 16 is (2 << 3) | 0: field 2, varint.
        output.WriteRawTag(16);
        // A negative int32 is sign-extended to a 10-byte varint, so a BuildCost of -1 costs 11
        // bytes with its tag.
        output.WriteInt32(BuildCost);
      }
      // The codec writes every entry as its own tag 26, a length prefix and the entry's bytes; an
      // empty list writes nothing.
      guildShowData_.WriteTo(output, _repeated_guildShowData_codec);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (reqStatus_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ReqStatus);
      }
      if (BuildCost != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(BuildCost);
      }
      // Adds each entry's tag byte, length prefix and body, matching what the codec writes in
      // WriteTo.
      size += guildShowData_.CalculateSize(_repeated_guildShowData_codec);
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
            // The nested message is created only once; if field 1 appears twice, the second
            // occurrence merges into the existing instance instead of replacing it.
            if (reqStatus_ == null) {
              reqStatus_ = new global::Gamelogic.ReqStatus();
            }
            input.ReadMessage(reqStatus_);
            break;
          }
          case 16: {
            BuildCost = input.ReadInt32();
            break;
          }
          case 26: {
            // Each tag-26 occurrence appends one entry, so calling MergeFrom on a message that
            // already holds entries extends the list.
            guildShowData_.AddEntriesFrom(input, _repeated_guildShowData_codec);
            break;
          }
        }
      }
    }

    /// <summary>
    /// One static codec shared by WriteTo, CalculateSize and MergeFrom, so all three agree on tag
    /// 26, which is (3 &lt;&lt; 3) | 2, and on how entries are parsed.
    /// </summary>
    private static readonly pb::FieldCodec<global::Gamelogic.GuildShowData> _repeated_guildShowData_codec
        = pb::FieldCodec.ForMessage(26, global::Gamelogic.GuildShowData.Parser);

  }

  /// <summary>
  /// 加入公会
  /// </summary>
  public sealed class ReqJoinGuild : pb::IMessage {
    private static readonly pb::MessageParser<ReqJoinGuild> _parser = new pb::MessageParser<ReqJoinGuild>(() => new ReqJoinGuild());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ReqJoinGuild> Parser { get { return _parser; } }

    public ReqJoinGuild() {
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

    public const int GuildIdFieldNumber = 2;
    /// <summary>
    /// Zero is the default and is never written, so a GuildId of 0 cannot be told apart from a
    /// missing one on the receiving side.
    /// </summary>
    private long guildId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long GuildId {
      get { return guildId_; }
      set {
        guildId_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (UserId.Length != 0) {
        output.WriteRawTag(10);
        output.WriteString(UserId);
      }
      if (GuildId != 0L) {
        output.WriteRawTag(16);
        // Written as a plain varint of 1 to 10 bytes; 300, for example, takes 2 bytes.
        output.WriteInt64(GuildId);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (UserId.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(UserId);
      }
      if (GuildId != 0L) {
        // For GuildId 300, ComputeInt64Size returns 2, so the field adds 3 bytes in total with its
        // tag.
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(GuildId);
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
            GuildId = input.ReadInt64();
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// The player's guild page; also the reply to building and joining a guild.
  /// </summary>
  public sealed class ResGuildPageData : pb::IMessage {
    /// <summary>
    /// Shared parser for the page message; parsing starts from an instance whose nested messages
    /// are both null.
    /// </summary>
    private static readonly pb::MessageParser<ResGuildPageData> _parser = new pb::MessageParser<ResGuildPageData>(() => new ResGuildPageData());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ResGuildPageData> Parser { get { return _parser; } }

    public ResGuildPageData() {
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

    public const int GuildDetailInfoFieldNumber = 2;
    /// <summary>
    /// Null means no detail block; WriteTo then omits field 2, and the receiver gets null back.
    /// </summary>
    private global::Gamelogic.GuildDetailInfo guildDetailInfo_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Gamelogic.GuildDetailInfo GuildDetailInfo {
      get { return guildDetailInfo_; }
      set {
        guildDetailInfo_ = value;
      }
    }

    public const int PositionFieldNumber = 3;
    /// <summary>
    /// An int32 where 0 means the same as not sent, since zero values are never written.
    /// </summary>
    private int position_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Position {
      get { return position_; }
      set {
        position_ = value;
      }
    }

    public const int IsSignedUpFieldNumber = 4;
    /// <summary>
    /// False is the default and is not written, so only true values appear on the wire.
    /// </summary>
    private bool isSignedUp_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool IsSignedUp {
      get { return isSignedUp_; }
      set {
        isSignedUp_ = value;
      }
    }

    public const int BossRemainderFieldNumber = 5;
    private int bossRemainder_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int BossRemainder {
      get { return bossRemainder_; }
      set {
        bossRemainder_ = value;
      }
    }

    public const int IsGuildBattleApplingFieldNumber = 6;
    private bool isGuildBattleAppling_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool IsGuildBattleAppling {
      get { return isGuildBattleAppling_; }
      set {
        isGuildBattleAppling_ = value;
      }
    }

    public const int IsBattleFighterFieldNumber = 7;
    private bool isBattleFighter_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool IsBattleFighter {
      get { return isBattleFighter_; }
      set {
        isBattleFighter_ = value;
      }
    }

    public const int DiamondFieldNumber = 8;
    private int diamond_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Diamond {
      get { return diamond_; }
      set {
        diamond_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (reqStatus_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(ReqStatus);
      }
      // 18 here is field 2 carrying a nested message; the wire type is the same one strings use,
      // so only the field number tells them apart.
      if (guildDetailInfo_ != null) {
        output.WriteRawTag(18);
        output.WriteMessage(GuildDetailInfo);
      }
      if (Position != 0) {
        // 24 is (3 << 3) | 0: field 3, varint.
        output.WriteRawTag(24);
        output.WriteInt32(Position);
      }
      if (IsSignedUp != false) {
        // 32 is field 4, varint; the bool is sent as the single byte 1.
        output.WriteRawTag(32);
        output.WriteBool(IsSignedUp);
      }
      if (BossRemainder != 0) {
        output.WriteRawTag(40);
        output.WriteInt32(BossRemainder);
      }
      if (IsGuildBattleAppling != false) {
        // 48 is field 6, varint.
        output.WriteRawTag(48);
        output.WriteBool(IsGuildBattleAppling);
      }
      if (IsBattleFighter != false) {
        // 56 is field 7, varint.
        output.WriteRawTag(56);
        output.WriteBool(IsBattleFighter);
      }
      if (Diamond != 0) {
        // 64 is field 8, varint; a negative Diamond value costs 10 bytes, as with any int32.
        output.WriteRawTag(64);
        output.WriteInt32(Diamond);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      // For example, with only Position = 5 and IsSignedUp = true set, the size is (1 + 1) + (1 +
      // 1) = 4 bytes.
      int size = 0;
      if (reqStatus_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ReqStatus);
      }
      if (guildDetailInfo_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(GuildDetailInfo);
      }
      if (Position != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Position);
      }
      if (IsSignedUp != false) {
        // One tag byte plus one value byte, because true always encodes as the single byte 1;
        // three true flags add 6 bytes.
        size += 1 + 1;
      }
      if (BossRemainder != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(BossRemainder);
      }
      if (IsGuildBattleAppling != false) {
        size += 1 + 1;
      }
      if (IsBattleFighter != false) {
        size += 1 + 1;
      }
      if (Diamond != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Diamond);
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
          case 18: {
            // Like ReqStatus, the detail message is created on first sight and merged into after
            // that.
            if (guildDetailInfo_ == null) {
              guildDetailInfo_ = new global::Gamelogic.GuildDetailInfo();
            }
            input.ReadMessage(guildDetailInfo_);
            break;
          }
          case 24: {
            Position = input.ReadInt32();
            break;
          }
          case 32: {
            // ReadBool reads a varint and treats any nonzero value as true.
            IsSignedUp = input.ReadBool();
            break;
          }
          case 40: {
            BossRemainder = input.ReadInt32();
            break;
          }
          case 48: {
            IsGuildBattleAppling = input.ReadBool();
            break;
          }
          case 56: {
            IsBattleFighter = input.ReadBool();
            break;
          }
          case 64: {
            Diamond = input.ReadInt32();
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// Uses the same wire layout as ReqJoinGuild, a string in field 1 and an int64 in field 2, so the
  /// bytes of one parse cleanly as the other; only the handler that receives them tells the two
  /// apart.
  /// </summary>
  public sealed class ReqGuildSearchData : pb::IMessage {
    private static readonly pb::MessageParser<ReqGuildSearchData> _parser = new pb::MessageParser<ReqGuildSearchData>(() => new ReqGuildSearchData());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ReqGuildSearchData> Parser { get { return _parser; } }

    public ReqGuildSearchData() {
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

    public const int GuildIdFieldNumber = 2;
    private long guildId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long GuildId {
      get { return guildId_; }
      set {
        guildId_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (UserId.Length != 0) {
        output.WriteRawTag(10);
        output.WriteString(UserId);
      }
      if (GuildId != 0L) {
        output.WriteRawTag(16);
        output.WriteInt64(GuildId);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (UserId.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(UserId);
      }
      if (GuildId != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(GuildId);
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
            GuildId = input.ReadInt64();
            break;
          }
        }
      }
    }

  }

  public sealed class ResGuildSearchData : pb::IMessage {
    private static readonly pb::MessageParser<ResGuildSearchData> _parser = new pb::MessageParser<ResGuildSearchData>(() => new ResGuildSearchData());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ResGuildSearchData> Parser { get { return _parser; } }

    public ResGuildSearchData() {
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

    public const int GuildShowDataFieldNumber = 2;
    /// <summary>
    /// A single nested GuildShowData in field 2, unlike the repeated list that ResGetGuildList
    /// keeps in field 3.
    /// </summary>
    private global::Gamelogic.GuildShowData guildShowData_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Gamelogic.GuildShowData GuildShowData {
      get { return guildShowData_; }
      set {
        guildShowData_ = value;
      }
    }

    public const int GuildDesFieldNumber = 3;
    /// <summary>
    /// Defaults to "" and goes through the same non-null setter check as the id strings.
    /// </summary>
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
      if (reqStatus_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(ReqStatus);
      }
      if (guildShowData_ != null) {
        output.WriteRawTag(18);
        output.WriteMessage(GuildShowData);
      }
      if (GuildDes.Length != 0) {
        // 26 here marks a string in field 3, while the same tag in ResGetGuildList carries list
        // entries; parsing one message's bytes as the other would misread that field.
        output.WriteRawTag(26);
        output.WriteString(GuildDes);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (reqStatus_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ReqStatus);
      }
      if (guildShowData_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(GuildShowData);
      }
      if (GuildDes.Length != 0) {
        // Worked size: a ten-character ASCII description costs 1 + 1 + 10 = 12 bytes.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(GuildDes);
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
          case 18: {
            // Created only when field 2 first arrives, so after a parse a null GuildShowData means
            // the sender left it out.
            if (guildShowData_ == null) {
              guildShowData_ = new global::Gamelogic.GuildShowData();
            }
            input.ReadMessage(guildShowData_);
            break;
          }
          case 26: {
            GuildDes = input.ReadString();
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// 公会设置
  /// </summary>
  public sealed class ReqGuildSetting : pb::IMessage {
    private static readonly pb::MessageParser<ReqGuildSetting> _parser = new pb::MessageParser<ReqGuildSetting>(() => new ReqGuildSetting());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ReqGuildSetting> Parser { get { return _parser; } }

    public ReqGuildSetting() {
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

    public const int GuildIdFieldNumber = 2;
    private long guildId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long GuildId {
      get { return guildId_; }
      set {
        guildId_ = value;
      }
    }

    public const int IconIdFieldNumber = 3;
    /// <summary>
    /// An int32 identifier; 0 is not sent, so the receiver cannot tell an explicit 0 from an
    /// unchanged or absent value.
    /// </summary>
    private int iconId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int IconId {
      get { return iconId_; }
      set {
        iconId_ = value;
      }
    }

    public const int JoinLimitTypeFieldNumber = 4;
    /// <summary>
    /// 0 is omitted on the wire like any other zero int32, so the receiver reads a missing type as
    /// 0.
    /// </summary>
    private int joinLimitType_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int JoinLimitType {
      get { return joinLimitType_; }
      set {
        joinLimitType_ = value;
      }
    }

    public const int JoinLimitValueFieldNumber = 5;
    /// <summary>
    /// Written independently of JoinLimitType; nothing in this class checks that the two are set
    /// together.
    /// </summary>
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
      if (UserId.Length != 0) {
        output.WriteRawTag(10);
        output.WriteString(UserId);
      }
      if (GuildId != 0L) {
        output.WriteRawTag(16);
        output.WriteInt64(GuildId);
      }
      // 24 is field 3, varint.
      if (IconId != 0) {
        output.WriteRawTag(24);
        output.WriteInt32(IconId);
      }
      if (JoinLimitType != 0) {
        // 32 is field 4, varint.
        output.WriteRawTag(32);
        output.WriteInt32(JoinLimitType);
      }
      if (JoinLimitValue != 0) {
        // 40 is field 5, varint.
        output.WriteRawTag(40);
        output.WriteInt32(JoinLimitValue);
      }
      if (GuildDes.Length != 0) {
        // 50 is (6 << 3) | 2: field 6, length-delimited.
        output.WriteRawTag(50);
        output.WriteString(GuildDes);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      // For example, GuildId 12345 (2-byte varint) and IconId 3 (1 byte) with everything else
      // default give (1 + 2) + (1 + 1) = 5 bytes.
      int size = 0;
      if (UserId.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(UserId);
      }
      if (GuildId != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(GuildId);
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
            GuildId = input.ReadInt64();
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
          // Field 6 is the only field here past 5, so its tag is 50, not the 48 a varint field 6
          // would use.
          case 50: {
            GuildDes = input.ReadString();
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// 公会踢出
  /// </summary>
  public sealed class ReqGuildKickOut : pb::IMessage {
    private static readonly pb::MessageParser<ReqGuildKickOut> _parser = new pb::MessageParser<ReqGuildKickOut>(() => new ReqGuildKickOut());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ReqGuildKickOut> Parser { get { return _parser; } }

    public ReqGuildKickOut() {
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

    public const int OperateUserIdFieldNumber = 2;
    /// <summary>
    /// The second id travels as an int64 varint, while UserId is a string, so the two are encoded
    /// and compared differently.
    /// </summary>
    private long operateUserId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long OperateUserId {
      get { return operateUserId_; }
      set {
        operateUserId_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (UserId.Length != 0) {
        output.WriteRawTag(10);
        output.WriteString(UserId);
      }
      if (OperateUserId != 0L) {
        // 16 is field 2, varint; an OperateUserId of 0 is not written.
        output.WriteRawTag(16);
        output.WriteInt64(OperateUserId);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (UserId.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(UserId);
      }
      if (OperateUserId != 0L) {
        // Sized as an int64 varint, matching WriteInt64 in WriteTo.
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(OperateUserId);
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
            // A repeated field-2 tag overwrites this value; it does not accumulate.
            OperateUserId = input.ReadInt64();
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// OperateType 1 appoints an admin, 2 demotes one.
  /// </summary>
  public sealed class ReqGuildAdmin : pb::IMessage {
    private static readonly pb::MessageParser<ReqGuildAdmin> _parser = new pb::MessageParser<ReqGuildAdmin>(() => new ReqGuildAdmin());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ReqGuildAdmin> Parser { get { return _parser; } }

    public ReqGuildAdmin() {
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

    public const int OperateUserIdFieldNumber = 2;
    /// <summary>
    /// Same int64 encoding and field number as in ReqGuildKickOut, so both messages read their
    /// first two fields the same way.
    /// </summary>
    private long operateUserId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long OperateUserId {
      get { return operateUserId_; }
      set {
        operateUserId_ = value;
      }
    }

    public const int OperateTypeFieldNumber = 3;
    /// <summary>
    /// A plain int32 with no range check in this class; any value, including negative ones, is
    /// carried unchanged, and 0 is not sent.
    /// </summary>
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
      if (UserId.Length != 0) {
        output.WriteRawTag(10);
        output.WriteString(UserId);
      }
      if (OperateUserId != 0L) {
        output.WriteRawTag(16);
        output.WriteInt64(OperateUserId);
      }
      if (OperateType != 0) {
        // 24 is field 3, varint.
        output.WriteRawTag(24);
        output.WriteInt32(OperateType);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (UserId.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(UserId);
      }
      if (OperateUserId != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(OperateUserId);
      }
      if (OperateType != 0) {
        // Sized as an int32 varint: 1 byte for values 0 to 127, 10 bytes for negatives.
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
            UserId = input.ReadString();
            break;
          }
          case 16: {
            OperateUserId = input.ReadInt64();
            break;
          }
          case 24: {
            // Nothing here checks the value read; callers must handle values they do not expect.
            OperateType = input.ReadInt32();
            break;
          }
        }
      }
    }

  }

}

#endregion Designer generated code
