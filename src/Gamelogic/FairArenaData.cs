/*
 * Holds protobuf message classes for fair arena responses and a room summary. Each class keeps
 * private backing fields behind properties and encodes and decodes them with Google.Protobuf
 * streams. WriteTo writes each field as a tag followed by its value, and leaves out zero ints,
 * empty strings, null sub-messages and empty lists. CalculateSize must count exactly the bytes
 * WriteTo writes, because the library uses it for the length prefix of a nested message. MergeFrom
 * reads tags until the stream returns 0 and dispatches on the same tag values. It skips unknown
 * tags, merges nested messages into existing instances and appends repeated elements. The static
 * Parser builds an empty instance for MergeFrom to fill.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;

namespace Gamelogic {
  /// <summary>
  /// Response with a status sub-message, an int status, an enemy name and a list of hero entries at
  /// field numbers 1 to 4.
  /// </summary>
  public sealed class ResGetFairArenaEnemyData : pb::IMessage {
    /// <summary>
    /// The factory gives each parse a fresh empty instance, so parsing never reuses or mutates a
    /// shared object.
    /// </summary>
    private static readonly pb::MessageParser<ResGetFairArenaEnemyData> _parser = new pb::MessageParser<ResGetFairArenaEnemyData>(() => new ResGetFairArenaEnemyData());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ResGetFairArenaEnemyData> Parser { get { return _parser; } }

    /// <summary>
    /// Field 1 is length-delimited, so its tag byte is (1 &lt;&lt; 3) | 2 = 10, the value used in
    /// WriteTo and MergeFrom.
    /// </summary>
    public const int ReqStatusFieldNumber = 1;
    /// <summary>
    /// Null means the field is absent, and WriteTo then writes nothing for it.
    /// </summary>
    private ReqStatus reqStatus_;

    public const int FairArenaStatusFieldNumber = 2;
    /// <summary>
    /// Zero is both the default and the "not sent" value, so a status of 0 never reaches the wire
    /// and reads back as 0.
    /// </summary>
    private int fairArenaStatus_;

    public const int EnemyNameFieldNumber = 3;
    /// <summary>
    /// Starting at "" and rejecting null in the setter lets WriteTo and CalculateSize read Length
    /// with no null check.
    /// </summary>
    private string enemyName_ = "";

    public const int EnemyTeamListFieldNumber = 4;
    /// <summary>
    /// Tag 34 is (4 &lt;&lt; 3) | 2. The codec writes each hero with its own tag and length prefix.
    /// </summary>
    private static readonly pb::FieldCodec<global::Gamelogic.FairHeroInfo> _repeated_enemyTeamList_codec
        = pb::FieldCodec.ForMessage(34, global::Gamelogic.FairHeroInfo.Parser);
    /// <summary>
    /// Read-only with no setter, so callers fill or clear this one list in place and MergeFrom
    /// appends to it.
    /// </summary>
    private readonly pbc::RepeatedField<global::Gamelogic.FairHeroInfo> enemyTeamList_ = new pbc::RepeatedField<global::Gamelogic.FairHeroInfo>();

    public ResGetFairArenaEnemyData() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ReqStatus ReqStatus {
      get { return reqStatus_; }
      set {
        // Null is accepted here, which is why every encode step tests reqStatus_ for null first.
        reqStatus_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int FairArenaStatus {
      get { return fairArenaStatus_; }
      set {
        fairArenaStatus_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string EnemyName {
      get { return enemyName_; }
      set {
        // CheckNotNull throws ArgumentNullException on null, which keeps the field's non-null
        // invariant.
        enemyName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::Gamelogic.FairHeroInfo> EnemyTeamList {
      get { return enemyTeamList_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Wire order follows field numbers: tag 10, then 16, then 26, then the list.
      if (reqStatus_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(ReqStatus);
      }
      // Tag 16 is (2 << 3) | 0, a varint. Leaving out 0 loses nothing, because the reader defaults
      // to 0.
      if (FairArenaStatus != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(FairArenaStatus);
      }
      // An empty name is left out, so it decodes back as "".
      if (EnemyName.Length != 0) {
        output.WriteRawTag(26);
        output.WriteString(EnemyName);
      }
      // Each element goes out with tag 34. An empty list adds no bytes.
      enemyTeamList_.WriteTo(output, _repeated_enemyTeamList_codec);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      // Example: ReqStatus null, FairArenaStatus 5, EnemyName "ab" and an empty list gives (1+1) +
      // (1+1+2) = 6 bytes.
      int size = 0;
      if (reqStatus_ != null) {
        // The 1 counts the single-byte tag. ComputeMessageSize already includes the nested length
        // prefix.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ReqStatus);
      }
      if (FairArenaStatus != 0) {
        // ComputeInt32Size follows the varint rule, so a negative status costs 10 bytes and not 1.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(FairArenaStatus);
      }
      if (EnemyName.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(EnemyName);
      }
      // Adds a tag byte plus a length-prefixed body per hero. The total must match what the list's
      // WriteTo emits.
      size += enemyTeamList_.CalculateSize(_repeated_enemyTeamList_codec);
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of the input, which ends the loop.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Unknown tags are skipped and not stored, so they disappear if this object is written
            // out again.
            input.SkipLastField();
            break;
          case 10: {
            // A nested message that arrives more than once is merged into one instance, not
            // replaced.
            if (reqStatus_ == null) {
              reqStatus_ = new global::Gamelogic.ReqStatus();
            }
            input.ReadMessage(reqStatus_);
            break;
          }
          case 16: {
            // For a scalar that arrives more than once, the last value read wins.
            FairArenaStatus = input.ReadInt32();
            break;
          }
          case 26: {
            // Goes through the property, so the non-null check applies to decoded strings too.
            EnemyName = input.ReadString();
            break;
          }
          case 34: {
            // Appends, so calling MergeFrom on an object that is already filled adds heroes to the
            // ones already there.
            enemyTeamList_.AddEntriesFrom(input, _repeated_enemyTeamList_codec);
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// Two-field response with the same tags 10 and 16 as the first class. The bytes of this message
  /// also parse as a win or lose message.
  /// </summary>
  public sealed class ResStartFairArenaBattle : pb::IMessage {
    private static readonly pb::MessageParser<ResStartFairArenaBattle> _parser = new pb::MessageParser<ResStartFairArenaBattle>(() => new ResStartFairArenaBattle());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ResStartFairArenaBattle> Parser { get { return _parser; } }

    public const int ReqStatusFieldNumber = 1;
    private ReqStatus reqStatus_;

    public const int FairArenaStatusFieldNumber = 2;
    private int fairArenaStatus_;

    public ResStartFairArenaBattle() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ReqStatus ReqStatus {
      get { return reqStatus_; }
      set {
        reqStatus_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int FairArenaStatus {
      get { return fairArenaStatus_; }
      set {
        fairArenaStatus_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // As elsewhere, a null status sub-message produces no output at all.
      if (reqStatus_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(ReqStatus);
      }
      // A FairArenaStatus of 0 writes nothing, so an all-default message encodes to zero bytes.
      if (FairArenaStatus != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(FairArenaStatus);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      // Counts 1 tag byte plus payload for each field that WriteTo would emit. An all-default
      // instance returns 0.
      int size = 0;
      if (reqStatus_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ReqStatus);
      }
      if (FairArenaStatus != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(FairArenaStatus);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Tags other than 10 and 16, such as fields added by a newer sender, are skipped.
            input.SkipLastField();
            break;
          case 10: {
            // The status sub-message is created lazily, only when tag 10 is actually seen.
            if (reqStatus_ == null) {
              reqStatus_ = new global::Gamelogic.ReqStatus();
            }
            input.ReadMessage(reqStatus_);
            break;
          }
          case 16: {
            FairArenaStatus = input.ReadInt32();
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// Same two-field layout as the battle-start and lose responses, so only the expected message
  /// type tells them apart on the wire.
  /// </summary>
  public sealed class ResFairArenaBattleWin : pb::IMessage {
    private static readonly pb::MessageParser<ResFairArenaBattleWin> _parser = new pb::MessageParser<ResFairArenaBattleWin>(() => new ResFairArenaBattleWin());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ResFairArenaBattleWin> Parser { get { return _parser; } }

    public const int ReqStatusFieldNumber = 1;
    private ReqStatus reqStatus_;

    public const int FairArenaStatusFieldNumber = 2;
    private int fairArenaStatus_;

    public ResFairArenaBattleWin() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ReqStatus ReqStatus {
      get { return reqStatus_; }
      set {
        reqStatus_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int FairArenaStatus {
      get { return fairArenaStatus_; }
      set {
        fairArenaStatus_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (reqStatus_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(ReqStatus);
      }
      if (FairArenaStatus != 0) {
        output.WriteRawTag(16);
        // Written as a varint, so values from 0 to 127 take one byte after the tag.
        output.WriteInt32(FairArenaStatus);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (reqStatus_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ReqStatus);
      }
      if (FairArenaStatus != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(FairArenaStatus);
      }
      // Must stay in step with WriteTo's null and zero checks, or a nested length prefix comes out
      // wrong.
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
            // Merging into an existing instance means a second tag 10 adds to the first status
            // message and does not reset it.
            if (reqStatus_ == null) {
              reqStatus_ = new global::Gamelogic.ReqStatus();
            }
            input.ReadMessage(reqStatus_);
            break;
          }
          case 16: {
            FairArenaStatus = input.ReadInt32();
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// Rank response holding a status, a list of rank records at field 2 and a single record at field
  /// 3.
  /// </summary>
  public sealed class ResFairArenaRank : pb::IMessage {
    private static readonly pb::MessageParser<ResFairArenaRank> _parser = new pb::MessageParser<ResFairArenaRank>(() => new ResFairArenaRank());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ResFairArenaRank> Parser { get { return _parser; } }

    public const int ReqStatusFieldNumber = 1;
    private ReqStatus reqStatus_;

    public const int RankRecordListFieldNumber = 2;
    /// <summary>
    /// Tag 18 is (2 &lt;&lt; 3) | 2. Each record is written as its own length-delimited entry.
    /// </summary>
    private static readonly pb::FieldCodec<global::Gamelogic.RankRecordData> _repeated_rankRecordList_codec
        = pb::FieldCodec.ForMessage(18, global::Gamelogic.RankRecordData.Parser);
    private readonly pbc::RepeatedField<global::Gamelogic.RankRecordData> rankRecordList_ = new pbc::RepeatedField<global::Gamelogic.RankRecordData>();

    public const int MyRankFieldNumber = 3;
    /// <summary>
    /// Null means absent. The list and this field share the same record type but are stored apart.
    /// </summary>
    private global::Gamelogic.RankRecordData myRank_;

    public ResFairArenaRank() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ReqStatus ReqStatus {
      get { return reqStatus_; }
      set {
        reqStatus_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::Gamelogic.RankRecordData> RankRecordList {
      get { return rankRecordList_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public RankRecordData MyRank {
      get { return myRank_; }
      set {
        myRank_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (reqStatus_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(ReqStatus);
      }
      // The list is written between fields 1 and 3, which keeps field-number order on the wire.
      rankRecordList_.WriteTo(output, _repeated_rankRecordList_codec);
      if (myRank_ != null) {
        // Tag 26 is (3 << 3) | 2, a length-delimited nested record.
        output.WriteRawTag(26);
        output.WriteMessage(MyRank);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (reqStatus_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ReqStatus);
      }
      // An empty rank list adds 0 bytes.
      size += rankRecordList_.CalculateSize(_repeated_rankRecordList_codec);
      if (myRank_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(MyRank);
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
            // Each tag 18 adds one record, so several records in the stream become several list
            // entries in arrival order.
            rankRecordList_.AddEntriesFrom(input, _repeated_rankRecordList_codec);
            break;
          }
          case 26: {
            // Created on first sight. Later tag 26 entries merge into the same record.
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

  /// <summary>
  /// Same wire layout as the win response, with a sub-message at field 1 and a varint at field 2.
  /// </summary>
  public sealed class ResFairArenaBattleLose : pb::IMessage {
    private static readonly pb::MessageParser<ResFairArenaBattleLose> _parser = new pb::MessageParser<ResFairArenaBattleLose>(() => new ResFairArenaBattleLose());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ResFairArenaBattleLose> Parser { get { return _parser; } }

    public const int ReqStatusFieldNumber = 1;
    private ReqStatus reqStatus_;

    public const int FairArenaStatusFieldNumber = 2;
    private int fairArenaStatus_;

    public ResFairArenaBattleLose() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ReqStatus ReqStatus {
      get { return reqStatus_; }
      set {
        reqStatus_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int FairArenaStatus {
      get { return fairArenaStatus_; }
      set {
        fairArenaStatus_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (reqStatus_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(ReqStatus);
      }
      // The same zero-skip rule applies to the status here.
      if (FairArenaStatus != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(FairArenaStatus);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (reqStatus_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ReqStatus);
      }
      if (FairArenaStatus != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(FairArenaStatus);
      }
      // Returns 0 when both fields are at their defaults.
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
            FairArenaStatus = input.ReadInt32();
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// Rewards response with a status, an int status, a reward list sub-message and an int at field
  /// 4.
  /// </summary>
  public sealed class ResFairArenaRewards : pb::IMessage {
    private static readonly pb::MessageParser<ResFairArenaRewards> _parser = new pb::MessageParser<ResFairArenaRewards>(() => new ResFairArenaRewards());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ResFairArenaRewards> Parser { get { return _parser; } }

    public const int ReqStatusFieldNumber = 1;
    private ReqStatus reqStatus_;

    public const int FairArenaStatusFieldNumber = 2;
    private int fairArenaStatus_;

    public const int GetRewardsFieldNumber = 3;
    /// <summary>
    /// Null until set or decoded. WriteTo leaves it out while it is null.
    /// </summary>
    private global::Gamelogic.GetRewardList getRewards_;

    public const int JoinFairArenaComsumeFieldNumber = 4;
    /// <summary>
    /// Field 4 is a varint here, so its tag is (4 &lt;&lt; 3) | 0 = 32, unlike the length-delimited
    /// tag 34 used for field 4 in the enemy-data class.
    /// </summary>
    private int joinFairArenaComsume_;

    public ResFairArenaRewards() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ReqStatus ReqStatus {
      get { return reqStatus_; }
      set {
        reqStatus_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int FairArenaStatus {
      get { return fairArenaStatus_; }
      set {
        fairArenaStatus_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public GetRewardList GetRewards {
      get { return getRewards_; }
      set {
        getRewards_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int JoinFairArenaComsume {
      get { return joinFairArenaComsume_; }
      set {
        joinFairArenaComsume_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (reqStatus_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(ReqStatus);
      }
      if (FairArenaStatus != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(FairArenaStatus);
      }
      // Tag 26 is (3 << 3) | 2 for the nested reward list.
      if (getRewards_ != null) {
        output.WriteRawTag(26);
        output.WriteMessage(GetRewards);
      }
      // Skipped when 0, so a zero amount and an absent one look the same to the reader.
      if (JoinFairArenaComsume != 0) {
        output.WriteRawTag(32);
        output.WriteInt32(JoinFairArenaComsume);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (reqStatus_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ReqStatus);
      }
      if (FairArenaStatus != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(FairArenaStatus);
      }
      if (getRewards_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(GetRewards);
      }
      if (JoinFairArenaComsume != 0) {
        // A negative amount makes this term 1 + 10 bytes.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(JoinFairArenaComsume);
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
            FairArenaStatus = input.ReadInt32();
            break;
          }
          case 26: {
            // Lazily created, then filled by ReadMessage.
            if (getRewards_ == null) {
              getRewards_ = new global::Gamelogic.GetRewardList();
            }
            input.ReadMessage(getRewards_);
            break;
          }
          case 32: {
            // Last value wins if tag 32 repeats.
            JoinFairArenaComsume = input.ReadInt32();
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// Response using field numbers 1, 3, 5 and 6. Tags for numbers 2 and 4 are not handled and fall
  /// to the skip branch.
  /// </summary>
  public sealed class ResFairArenaFastConsume : pb::IMessage {
    private static readonly pb::MessageParser<ResFairArenaFastConsume> _parser = new pb::MessageParser<ResFairArenaFastConsume>(() => new ResFairArenaFastConsume());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ResFairArenaFastConsume> Parser { get { return _parser; } }

    public const int ReqStatusFieldNumber = 1;
    private ReqStatus reqStatus_;

    public const int GetRewardsFieldNumber = 3;
    /// <summary>
    /// Tag 26 is (3 &lt;&lt; 3) | 2.
    /// </summary>
    private global::Gamelogic.GetRewardList getRewards_;

    public const int RemainTicketFieldNumber = 5;
    /// <summary>
    /// Tag 42 is (5 &lt;&lt; 3) | 2 for this nested message.
    /// </summary>
    private global::Gamelogic.GoodData remainTicket_;

    public const int RewardsFloorFieldNumber = 6;
    /// <summary>
    /// Tag 48 is (6 &lt;&lt; 3) | 0, a varint.
    /// </summary>
    private int rewardsFloor_;

    public ResFairArenaFastConsume() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ReqStatus ReqStatus {
      get { return reqStatus_; }
      set {
        reqStatus_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public GetRewardList GetRewards {
      get { return getRewards_; }
      set {
        getRewards_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public GoodData RemainTicket {
      get { return remainTicket_; }
      set {
        remainTicket_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int RewardsFloor {
      get { return rewardsFloor_; }
      set {
        rewardsFloor_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (reqStatus_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(ReqStatus);
      }
      if (getRewards_ != null) {
        output.WriteRawTag(26);
        output.WriteMessage(GetRewards);
      }
      // Each of the three nested fields is written only when it is not null.
      if (remainTicket_ != null) {
        output.WriteRawTag(42);
        output.WriteMessage(RemainTicket);
      }
      // A RewardsFloor of 0 is not written and reads back as 0.
      if (RewardsFloor != 0) {
        output.WriteRawTag(48);
        output.WriteInt32(RewardsFloor);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      // Example: only RewardsFloor = 3 set gives 1 + 1 = 2 bytes.
      int size = 0;
      if (reqStatus_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ReqStatus);
      }
      if (getRewards_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(GetRewards);
      }
      if (remainTicket_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(RemainTicket);
      }
      if (RewardsFloor != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(RewardsFloor);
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
          case 26: {
            if (getRewards_ == null) {
              getRewards_ = new global::Gamelogic.GetRewardList();
            }
            input.ReadMessage(getRewards_);
            break;
          }
          case 42: {
            // A repeated tag 42 merges into the same instance.
            if (remainTicket_ == null) {
              remainTicket_ = new global::Gamelogic.GoodData();
            }
            input.ReadMessage(remainTicket_);
            break;
          }
          case 48: {
            RewardsFloor = input.ReadInt32();
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// Room summary with two ints and three strings and no nested messages, so every field here is a
  /// scalar or a string.
  /// </summary>
  public sealed class PersonalBattleRoom : pb::IMessage {
    private static readonly pb::MessageParser<PersonalBattleRoom> _parser = new pb::MessageParser<PersonalBattleRoom>(() => new PersonalBattleRoom());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<PersonalBattleRoom> Parser { get { return _parser; } }

    public const int RoomIdFieldNumber = 1;
    /// <summary>
    /// Zero is the unset value and is not written.
    /// </summary>
    private int roomId_;

    public const int RoomNameFieldNumber = 2;
    /// <summary>
    /// The three string fields start at "" and their setters reject null, so Length checks are
    /// always valid.
    /// </summary>
    private string roomName_ = "";

    public const int CurNumFieldNumber = 3;
    private int curNum_;

    public const int LastTopIconFieldNumber = 4;
    private string lastTopIcon_ = "";

    public const int LastTopNameFieldNumber = 5;
    private string lastTopName_ = "";

    public PersonalBattleRoom() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int RoomId {
      get { return roomId_; }
      set {
        roomId_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string RoomName {
      get { return roomName_; }
      set {
        roomName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CurNum {
      get { return curNum_; }
      set {
        curNum_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string LastTopIcon {
      get { return lastTopIcon_; }
      set {
        lastTopIcon_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string LastTopName {
      get { return lastTopName_; }
      set {
        lastTopName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (RoomId != 0) {
        // Tag 8 is (1 << 3) | 0, a varint.
        output.WriteRawTag(8);
        output.WriteInt32(RoomId);
      }
      if (RoomName.Length != 0) {
        // Tag 18 is (2 << 3) | 2. WriteString writes a length prefix and then the UTF-8 bytes.
        output.WriteRawTag(18);
        output.WriteString(RoomName);
      }
      if (CurNum != 0) {
        // Tag 24 is (3 << 3) | 0. An empty room (CurNum 0) sends no CurNum bytes.
        output.WriteRawTag(24);
        output.WriteInt32(CurNum);
      }
      if (LastTopIcon.Length != 0) {
        // Tag 34 is (4 << 3) | 2, and tag 42 below is (5 << 3) | 2.
        output.WriteRawTag(34);
        output.WriteString(LastTopIcon);
      }
      if (LastTopName.Length != 0) {
        output.WriteRawTag(42);
        output.WriteString(LastTopName);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      // Example: RoomId 3, RoomName "A" and the rest at defaults gives (1+1) + (1+1+1) = 5 bytes.
      int size = 0;
      if (RoomId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(RoomId);
      }
      if (RoomName.Length != 0) {
        // ComputeStringSize counts the UTF-8 bytes plus their length prefix, so multi-byte
        // characters cost more than one byte each.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(RoomName);
      }
      if (CurNum != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(CurNum);
      }
      if (LastTopIcon.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(LastTopIcon);
      }
      if (LastTopName.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(LastTopName);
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
          // Each case sets its field through the property, so decoded strings pass the same null
          // check as caller input.
          case 8: {
            RoomId = input.ReadInt32();
            break;
          }
          case 18: {
            RoomName = input.ReadString();
            break;
          }
          case 24: {
            CurNum = input.ReadInt32();
            break;
          }
          case 34: {
            LastTopIcon = input.ReadString();
            break;
          }
          case 42: {
            // If tag 42 repeats, the last name read wins.
            LastTopName = input.ReadString();
            break;
          }
        }
      }
    }

  }

}
