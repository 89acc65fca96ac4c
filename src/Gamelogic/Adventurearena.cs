/*
 * Defines the request and response messages for the adventure arena, each able to write itself to
 * a protobuf stream, report its encoded size, and read itself back. Reading goes through a static
 * Parser that builds an empty instance and calls MergeFrom. MergeFrom loops over wire tags until
 * ReadTag returns 0 and dispatches each tag to a field; it appends list entries and merges into
 * existing sub-messages. WriteTo emits only non-default fields, in ascending field number, and
 * CalculateSize must count exactly the bytes WriteTo produces. Response types put a ReqStatus
 * sub-message at field 1 ahead of their payload, while request types hold only scalars. Instances
 * share only the static parsers and codecs.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
namespace Gamelogic {

  /// <summary>
  /// Response holding a status and a list of team entries; because MergeFrom appends to the list,
  /// parsing twice into one instance leaves both sets of teams in it.
  /// </summary>
  public sealed class ResSetAdvArenaFighters : pb::IMessage {
    /// <summary>
    /// Readonly and never null, so callers change the contents through TeamList rather than
    /// replacing the list; WriteTo and CalculateSize need no null check, and an empty list writes
    /// zero bytes.
    /// </summary>
    private readonly pbc::RepeatedField<global::Gamelogic.BattleTeamData> teamList_ = new pbc::RepeatedField<global::Gamelogic.BattleTeamData>();

    /// <summary>Field number for the "req_status" field.</summary>
    public const int ReqStatusFieldNumber = 1;
    /// <summary>
    /// Null means the field is absent; after parsing it stays null unless a tag 10 was read.
    /// </summary>
    private global::Gamelogic.ReqStatus reqStatus_;

    /// <summary>Field number for the "team_list" field.</summary>
    public const int TeamListFieldNumber = 2;

    /// <summary>
    /// Each parse creates a fresh instance through the factory in _parser and merges the input into
    /// it, so parsed messages never share lists or sub-messages.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ResSetAdvArenaFighters> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Gamelogic.ReqStatus ReqStatus {
      get { return reqStatus_; }
      // Null is accepted and simply clears the field, so WriteTo and CalculateSize then leave
      // field 1 out.
      set {
        reqStatus_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::Gamelogic.BattleTeamData> TeamList {
      get { return teamList_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Tag 10 is field 1 shifted left three bits plus wire type 2, length-delimited; a non-null
      // but empty status still costs two bytes, the tag and a zero length.
      if (reqStatus_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(ReqStatus);
      }
      // The codec writes tag 18 before every element, giving one length-delimited record per team
      // in list order.
      teamList_.WriteTo(output, _repeated_teamList_codec);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (reqStatus_ != null) {
        // One byte for the tag; ComputeMessageSize adds the varint length prefix and the body, so
        // a 5-byte status body gives 1 + 1 + 5 = 7.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ReqStatus);
      }
      // Must stay in step with WriteTo: an enclosing message writes this value as the length
      // prefix, so a mismatch corrupts everything read after it.
      size += teamList_.CalculateSize(_repeated_teamList_codec);
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of the stream or at the end of the current sub-message's
      // length limit, which is what stops this loop.
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            // Unknown tags, including a known field number sent with another wire type, are
            // skipped and dropped, so they are not written out again.
            input.SkipLastField();
            break;
          case 10: {
            // An existing status is merged into rather than replaced, so two occurrences of field
            // 1 combine under protobuf merge rules.
            if (reqStatus_ == null) {
              reqStatus_ = new global::Gamelogic.ReqStatus();
            }
            input.ReadMessage(reqStatus_);
            break;
          }
          case 18: {
            // Each tag 18 adds one team, so entries accumulate both within one stream and across
            // repeated MergeFrom calls.
            teamList_.AddEntriesFrom(input, _repeated_teamList_codec);
            break;
          }
        }
      }
    }

    private static readonly pb::MessageParser<ResSetAdvArenaFighters> _parser = new pb::MessageParser<ResSetAdvArenaFighters>(() => new ResSetAdvArenaFighters());
    /// <summary>
    /// The tag 18 given here must match the case 18 in MergeFrom and field number 2; otherwise
    /// teams are written under one tag and skipped on read.
    /// </summary>
    private static readonly pb::FieldCodec<global::Gamelogic.BattleTeamData> _repeated_teamList_codec
        = pb::FieldCodec.ForMessage(18, global::Gamelogic.BattleTeamData.Parser);
  }

  /// <summary>
  /// Response holding a status, a list of fighter entries and a boolean flag at field 3.
  /// </summary>
  public sealed class ResMatchAdvArenaEnemy : pb::IMessage {
    private readonly pbc::RepeatedField<global::Gamelogic.FighterData> fighterDataList_ = new pbc::RepeatedField<global::Gamelogic.FighterData>();

    /// <summary>Field number for the "req_status" field.</summary>
    public const int ReqStatusFieldNumber = 1;
    private global::Gamelogic.ReqStatus reqStatus_;

    /// <summary>Field number for the "fighter_data_list" field.</summary>
    public const int FighterDataListFieldNumber = 2;

    /// <summary>Field number for the "is_free" field.</summary>
    public const int IsFreeFieldNumber = 3;
    /// <summary>
    /// Defaults to false, and false is never written, so a reader cannot tell an explicit false
    /// from an absent field.
    /// </summary>
    private bool isFree_;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ResMatchAdvArenaEnemy> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Gamelogic.ReqStatus ReqStatus {
      get { return reqStatus_; }
      set {
        reqStatus_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::Gamelogic.FighterData> FighterDataList {
      get { return fighterDataList_; }
    }

    /// <summary>
    ///超时免费标志
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool IsFree {
      get { return isFree_; }
      set {
        isFree_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (reqStatus_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(ReqStatus);
      }
      // Written between fields 1 and 3 so that the output stays in field-number order.
      fighterDataList_.WriteTo(output, _repeated_fighterDataList_codec);
      // Tag 24 is field 3 with wire type 0, varint.
      if (IsFree != false) {
        output.WriteRawTag(24);
        output.WriteBool(IsFree);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (reqStatus_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ReqStatus);
      }
      size += fighterDataList_.CalculateSize(_repeated_fighterDataList_codec);
      if (IsFree != false) {
        // A true bool is the varint 1, so the field takes one tag byte plus one value byte.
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
          case 18: {
            fighterDataList_.AddEntriesFrom(input, _repeated_fighterDataList_codec);
            break;
          }
          case 24: {
            // For a scalar field the last occurrence in the stream wins.
            IsFree = input.ReadBool();
            break;
          }
        }
      }
    }

    private static readonly pb::MessageParser<ResMatchAdvArenaEnemy> _parser = new pb::MessageParser<ResMatchAdvArenaEnemy>(() => new ResMatchAdvArenaEnemy());
    private static readonly pb::FieldCodec<global::Gamelogic.FighterData> _repeated_fighterDataList_codec
        = pb::FieldCodec.ForMessage(18, global::Gamelogic.FighterData.Parser);
  }

  /// <summary>
  /// Request holding a string id and an integer id, with no status.
  /// </summary>
  public sealed class ReqSelectedAdvArenaEnemy : pb::IMessage {
    /// <summary>Field number for the "user_id" field.</summary>
    public const int UserIdFieldNumber = 1;
    /// <summary>
    /// Starts empty instead of null, and the setter rejects null, so WriteTo and CalculateSize can
    /// read Length without a check.
    /// </summary>
    private string userId_ = "";

    /// <summary>Field number for the "enemy_id" field.</summary>
    public const int EnemyIdFieldNumber = 2;
    private int enemyId_;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ReqSelectedAdvArenaEnemy> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string UserId {
      get { return userId_; }
      set {
        // CheckNotNull throws ArgumentNullException on null, so assign an empty string to clear
        // the id.
        userId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int EnemyId {
      get { return enemyId_; }
      set {
        enemyId_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // An empty string is not written, and the reader gets the empty default back.
      if (UserId.Length != 0) {
        output.WriteRawTag(10);
        output.WriteString(UserId);
      }
      if (EnemyId != 0) {
        // Tag 16 is field 2 with wire type 0, varint.
        output.WriteRawTag(16);
        output.WriteInt32(EnemyId);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (UserId.Length != 0) {
        // ComputeStringSize counts the UTF-8 bytes plus their length prefix, so "abc" gives 1 + 1
        // + 3 = 5 in total.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(UserId);
      }
      if (EnemyId != 0) {
        // Int32 values are varints: 300 takes two bytes and the field totals 3, while a negative
        // id is sign-extended to ten bytes and the field totals 11.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(EnemyId);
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
            // The decoded string goes through the setter; ReadString never yields null, so the
            // null check there does not trip.
            UserId = input.ReadString();
            break;
          }
          case 16: {
            // A zero id was never written and cannot be told apart from an absent one.
            EnemyId = input.ReadInt32();
            break;
          }
        }
      }
    }

    private static readonly pb::MessageParser<ReqSelectedAdvArenaEnemy> _parser = new pb::MessageParser<ReqSelectedAdvArenaEnemy>(() => new ReqSelectedAdvArenaEnemy());
  }

  /// <summary>
  /// Response holding a status, two fighter-group sub-messages, an integer seed and a goods
  /// sub-message at field 6.
  /// </summary>
  public sealed class ResSelectedAdvArenaEnemy : pb::IMessage {
    /// <summary>Field number for the "req_status" field.</summary>
    public const int ReqStatusFieldNumber = 1;
    private global::Gamelogic.ReqStatus reqStatus_;

    /// <summary>Field number for the "my_fighters_data" field.</summary>
    public const int MyFightersDataFieldNumber = 2;
    /// <summary>
    /// Both sides use the same type, and only the field number, 2 here and 3 for the enemy, tells
    /// them apart on the wire.
    /// </summary>
    private global::Gamelogic.AdvArenaFightersData myFightersData_;

    /// <summary>Field number for the "enemy_fighters_data" field.</summary>
    public const int EnemyFightersDataFieldNumber = 3;
    private global::Gamelogic.AdvArenaFightersData enemyFightersData_;

    /// <summary>Field number for the "rand_seed" field.</summary>
    public const int RandSeedFieldNumber = 4;
    /// <summary>
    /// A seed of 0 is not sent, so a reader sees 0 both when the seed was zero and when it was
    /// absent.
    /// </summary>
    private int randSeed_;

    /// <summary>Field number for the "ticket_data" field.</summary>
    public const int TicketDataFieldNumber = 6;
    /// <summary>
    /// Field number 6 follows 4; MergeFrom has no case for field 5, so any such data falls to the
    /// default branch and is skipped.
    /// </summary>
    private global::Gamelogic.GoodData ticketData_;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ResSelectedAdvArenaEnemy> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Gamelogic.ReqStatus ReqStatus {
      get { return reqStatus_; }
      set {
        reqStatus_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Gamelogic.AdvArenaFightersData MyFightersData {
      get { return myFightersData_; }
      set {
        myFightersData_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Gamelogic.AdvArenaFightersData EnemyFightersData {
      get { return enemyFightersData_; }
      set {
        enemyFightersData_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int RandSeed {
      get { return randSeed_; }
      set {
        randSeed_ = value;
      }
    }

    /// <summary>
    ///武道会门票消息
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Gamelogic.GoodData TicketData {
      get { return ticketData_; }
      set {
        ticketData_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (reqStatus_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(ReqStatus);
      }
      // Fields are written in the order 1, 2, 3, 4, 6, matching their field numbers.
      if (myFightersData_ != null) {
        output.WriteRawTag(18);
        output.WriteMessage(MyFightersData);
      }
      if (enemyFightersData_ != null) {
        // Tag 26 is field 3, length-delimited.
        output.WriteRawTag(26);
        output.WriteMessage(EnemyFightersData);
      }
      if (RandSeed != 0) {
        // Tag 32 is field 4 with wire type 0, varint.
        output.WriteRawTag(32);
        output.WriteInt32(RandSeed);
      }
      if (ticketData_ != null) {
        // Tag 50 is field 6 shifted left three bits plus wire type 2.
        output.WriteRawTag(50);
        output.WriteMessage(TicketData);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (reqStatus_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ReqStatus);
      }
      if (myFightersData_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(MyFightersData);
      }
      if (enemyFightersData_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(EnemyFightersData);
      }
      if (RandSeed != 0) {
        // Must match the varint written in WriteTo; a seed of 1 adds 2 bytes and a negative seed
        // adds 11.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(RandSeed);
      }
      if (ticketData_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(TicketData);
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
            // Separate instance from the enemy data, so merging tag 18 never touches field 3.
            if (myFightersData_ == null) {
              myFightersData_ = new global::Gamelogic.AdvArenaFightersData();
            }
            input.ReadMessage(myFightersData_);
            break;
          }
          case 26: {
            // Tag 26 fills only the enemy group and is merged into it if the group already exists.
            if (enemyFightersData_ == null) {
              enemyFightersData_ = new global::Gamelogic.AdvArenaFightersData();
            }
            input.ReadMessage(enemyFightersData_);
            break;
          }
          case 32: {
            // The last seed in the stream wins.
            RandSeed = input.ReadInt32();
            break;
          }
          case 50: {
            // Tag 50 is created on first sight and merged into after that.
            if (ticketData_ == null) {
              ticketData_ = new global::Gamelogic.GoodData();
            }
            input.ReadMessage(ticketData_);
            break;
          }
        }
      }
    }

    private static readonly pb::MessageParser<ResSelectedAdvArenaEnemy> _parser = new pb::MessageParser<ResSelectedAdvArenaEnemy>(() => new ResSelectedAdvArenaEnemy());
  }

  /// <summary>
  /// Response holding a status and a list of fight record entries.
  /// </summary>
  public sealed class ResGetAdvArenaOwnRecords : pb::IMessage {
    private readonly pbc::RepeatedField<global::Gamelogic.AdvArenaFightRecordData> fightRecordList_ = new pbc::RepeatedField<global::Gamelogic.AdvArenaFightRecordData>();

    /// <summary>Field number for the "req_status" field.</summary>
    public const int ReqStatusFieldNumber = 1;
    private global::Gamelogic.ReqStatus reqStatus_;

    /// <summary>Field number for the "fight_record_list" field.</summary>
    public const int FightRecordListFieldNumber = 2;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ResGetAdvArenaOwnRecords> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Gamelogic.ReqStatus ReqStatus {
      get { return reqStatus_; }
      set {
        reqStatus_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::Gamelogic.AdvArenaFightRecordData> FightRecordList {
      get { return fightRecordList_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (reqStatus_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(ReqStatus);
      }
      // Every record gets its own tag 18 and length prefix, and an empty list writes nothing.
      fightRecordList_.WriteTo(output, _repeated_fightRecordList_codec);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (reqStatus_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ReqStatus);
      }
      // Includes one tag byte and one length prefix per record; it must agree with the codec used
      // in WriteTo.
      size += fightRecordList_.CalculateSize(_repeated_fightRecordList_codec);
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
            // Records are appended in stream order, so the caller's list keeps the order in which
            // they were sent.
            fightRecordList_.AddEntriesFrom(input, _repeated_fightRecordList_codec);
            break;
          }
        }
      }
    }

    private static readonly pb::MessageParser<ResGetAdvArenaOwnRecords> _parser = new pb::MessageParser<ResGetAdvArenaOwnRecords>(() => new ResGetAdvArenaOwnRecords());
    /// <summary>
    /// Tag 18 here must match case 18 in MergeFrom.
    /// </summary>
    private static readonly pb::FieldCodec<global::Gamelogic.AdvArenaFightRecordData> _repeated_fightRecordList_codec
        = pb::FieldCodec.ForMessage(18, global::Gamelogic.AdvArenaFightRecordData.Parser);
  }

  /// <summary>
  /// Request holding a single integer id at field 1.
  /// </summary>
  public sealed class ReqGetOneMatchDetail : pb::IMessage {
    /// <summary>Field number for the "match_detail_id" field.</summary>
    public const int MatchDetailIdFieldNumber = 1;
    private int matchDetailId_;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ReqGetOneMatchDetail> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int MatchDetailId {
      get { return matchDetailId_; }
      set {
        matchDetailId_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // A zero id is left out, so the encoded message is then 0 bytes long.
      if (MatchDetailId != 0) {
        // Tag 8 is field 1 with wire type 0, varint.
        output.WriteRawTag(8);
        output.WriteInt32(MatchDetailId);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (MatchDetailId != 0) {
        // An id of 1 gives 1 + 1 = 2 bytes, and an id of 200 needs a two-byte varint, giving 3.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(MatchDetailId);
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
            // The last occurrence in the stream wins.
            MatchDetailId = input.ReadInt32();
            break;
          }
        }
      }
    }

    private static readonly pb::MessageParser<ReqGetOneMatchDetail> _parser = new pb::MessageParser<ReqGetOneMatchDetail>(() => new ReqGetOneMatchDetail());
  }

  /// <summary>
  /// Response holding a status and a single record sub-message at field 2.
  /// </summary>
  public sealed class ResGetOneMatchDetail : pb::IMessage {
    /// <summary>Field number for the "req_status" field.</summary>
    public const int ReqStatusFieldNumber = 1;
    private global::Gamelogic.ReqStatus reqStatus_;

    /// <summary>Field number for the "match_data" field.</summary>
    public const int MatchDataFieldNumber = 2;
    private global::Gamelogic.AdvArenaMatchRecord matchData_;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ResGetOneMatchDetail> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Gamelogic.ReqStatus ReqStatus {
      get { return reqStatus_; }
      set {
        reqStatus_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Gamelogic.AdvArenaMatchRecord MatchData {
      get { return matchData_; }
      set {
        matchData_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (reqStatus_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(ReqStatus);
      }
      // A null record is left out entirely, and on read MatchData stays null unless tag 18
      // appears.
      if (matchData_ != null) {
        output.WriteRawTag(18);
        output.WriteMessage(MatchData);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (reqStatus_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ReqStatus);
      }
      if (matchData_ != null) {
        // Must mirror the check in WriteTo so that the size and the bytes agree.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(MatchData);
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
            // Created on first sight of tag 18 and merged into after that, so two occurrences
            // combine rather than replace.
            if (matchData_ == null) {
              matchData_ = new global::Gamelogic.AdvArenaMatchRecord();
            }
            input.ReadMessage(matchData_);
            break;
          }
        }
      }
    }

    private static readonly pb::MessageParser<ResGetOneMatchDetail> _parser = new pb::MessageParser<ResGetOneMatchDetail>(() => new ResGetOneMatchDetail());
  }

  /// <summary>
  /// Response holding a status and a list of top record entries.
  /// </summary>
  public sealed class ResGetAdvArenaOldTopRecords : pb::IMessage {
    private readonly pbc::RepeatedField<global::Gamelogic.TopRecordData> topRecordList_ = new pbc::RepeatedField<global::Gamelogic.TopRecordData>();

    /// <summary>Field number for the "req_status" field.</summary>
    public const int ReqStatusFieldNumber = 1;
    private global::Gamelogic.ReqStatus reqStatus_;

    /// <summary>Field number for the "top_record_list" field.</summary>
    public const int TopRecordListFieldNumber = 2;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ResGetAdvArenaOldTopRecords> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Gamelogic.ReqStatus ReqStatus {
      get { return reqStatus_; }
      set {
        reqStatus_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::Gamelogic.TopRecordData> TopRecordList {
      get { return topRecordList_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (reqStatus_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(ReqStatus);
      }
      // Written after field 1; each element carries its own tag 18 from the codec.
      topRecordList_.WriteTo(output, _repeated_topRecordList_codec);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (reqStatus_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ReqStatus);
      }
      // Must stay in step with WriteTo, including the per-element tag and length prefix.
      size += topRecordList_.CalculateSize(_repeated_topRecordList_codec);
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
            // Each tag 18 appends one entry, so parsing into an already filled instance keeps the
            // old entries.
            topRecordList_.AddEntriesFrom(input, _repeated_topRecordList_codec);
            break;
          }
        }
      }
    }

    private static readonly pb::MessageParser<ResGetAdvArenaOldTopRecords> _parser = new pb::MessageParser<ResGetAdvArenaOldTopRecords>(() => new ResGetAdvArenaOldTopRecords());
    /// <summary>
    /// Tag 18 here must match case 18 in MergeFrom.
    /// </summary>
    private static readonly pb::FieldCodec<global::Gamelogic.TopRecordData> _repeated_topRecordList_codec
        = pb::FieldCodec.ForMessage(18, global::Gamelogic.TopRecordData.Parser);
  }

  /// <summary>
  /// Response holding a status, a list of rank entries and one more entry of the same type at field
  /// 3.
  /// </summary>
  public sealed class ResGetAdvArenaRankRecords : pb::IMessage {
    private readonly pbc::RepeatedField<global::Gamelogic.RankRecordData> rankRecordList_ = new pbc::RepeatedField<global::Gamelogic.RankRecordData>();

    /// <summary>Field number for the "req_status" field.</summary>
    public const int ReqStatusFieldNumber = 1;
    private global::Gamelogic.ReqStatus reqStatus_;

    /// <summary>Field number for the "rank_record_list" field.</summary>
    public const int RankRecordListFieldNumber = 2;

    /// <summary>Field number for the "my_rank" field.</summary>
    public const int MyRankFieldNumber = 3;
    /// <summary>
    /// Same type as the list elements but a separate field; it is not counted among RankRecordList
    /// and can be null while the list is filled.
    /// </summary>
    private global::Gamelogic.RankRecordData myRank_;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ResGetAdvArenaRankRecords> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Gamelogic.ReqStatus ReqStatus {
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
    public global::Gamelogic.RankRecordData MyRank {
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
      // The list is written before field 3 so that the output stays in field-number order.
      rankRecordList_.WriteTo(output, _repeated_rankRecordList_codec);
      if (myRank_ != null) {
        // Tag 26 is field 3, length-delimited.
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
      size += rankRecordList_.CalculateSize(_repeated_rankRecordList_codec);
      if (myRank_ != null) {
        // A one-byte tag plus a length-prefixed body, counted only when WriteTo also writes it.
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
            rankRecordList_.AddEntriesFrom(input, _repeated_rankRecordList_codec);
            break;
          }
          case 26: {
            // Tag 26 goes only to MyRank and never appends to the list, even though both hold the
            // same type.
            if (myRank_ == null) {
              myRank_ = new global::Gamelogic.RankRecordData();
            }
            input.ReadMessage(myRank_);
            break;
          }
        }
      }
    }

    private static readonly pb::MessageParser<ResGetAdvArenaRankRecords> _parser = new pb::MessageParser<ResGetAdvArenaRankRecords>(() => new ResGetAdvArenaRankRecords());
    /// <summary>
    /// The codec tag 18 keeps list entries apart from the single entry at tag 26.
    /// </summary>
    private static readonly pb::FieldCodec<global::Gamelogic.RankRecordData> _repeated_rankRecordList_codec
        = pb::FieldCodec.ForMessage(18, global::Gamelogic.RankRecordData.Parser);
  }

}

#endregion Designer generated code
