/*
 * Encodes and decodes the guild battle protocol buffer messages: a page response, a complete
 * ranking with its per-guild records, the conventional and knockout phase data, and the rank and
 * knockout requests. Each class pairs plain field properties with WriteTo, CalculateSize and
 * MergeFrom, and all three must agree on the same field numbers and wire tags. Nested messages are
 * written with a length prefix taken from their own CalculateSize, so a size that disagrees with
 * what WriteTo emits corrupts the outer message. Parsing goes through each static Parser, which
 * builds an empty instance and fills it through MergeFrom.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
namespace Gamelogic {

#region Messages
/// <summary>
/// Ranking for one segment: an ordered list of rank records plus the caller's own record, which is
/// kept in a separate field rather than found by searching the list.
/// </summary>
public sealed class GuildBattleCompleteRank : pb::IMessage
{
  /// <summary>
  /// The factory gives every parse a fresh empty instance, so MergeFrom never adds to data left
  /// over from a previous parse through this parser.
  /// </summary>
  private static readonly pb::MessageParser<GuildBattleCompleteRank> _parser = new pb::MessageParser<GuildBattleCompleteRank>(() => new GuildBattleCompleteRank());
  /// <summary>
  /// Tag 18 is (field 2 &lt;&lt; 3) | 2, meaning length-delimited; it must match
  /// RankRecordFieldNumber, and each record is framed on its own with tag, length and body.
  /// </summary>
  private static readonly pb::FieldCodec<global::Gamelogic.GuildBattleCompleteRank.Types.RankRecord> _repeated_rankRecord_codec
      = pb::FieldCodec.ForMessage(18, global::Gamelogic.GuildBattleCompleteRank.Types.RankRecord.Parser);
  /// <summary>
  /// The list is created once and has no setter, so it is never null; callers change its contents,
  /// and an empty list adds no bytes to the output.
  /// </summary>
  private readonly pbc::RepeatedField<global::Gamelogic.GuildBattleCompleteRank.Types.RankRecord> rankRecord_ = new pbc::RepeatedField<global::Gamelogic.GuildBattleCompleteRank.Types.RankRecord>();

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pb::MessageParser<GuildBattleCompleteRank> Parser { get { return _parser; } }

  /// <summary>
  /// Each wire tag in the methods below is this number shifted left by three, ORed with the wire
  /// type; for example, field 1 as a varint gives 8.
  /// </summary>
  public const int SegmentFieldNumber = 1;
  private int segment_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int Segment {
    get { return segment_; }
    set {
      segment_ = value;
    }
  }

  public const int RankRecordFieldNumber = 2;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public pbc::RepeatedField<global::Gamelogic.GuildBattleCompleteRank.Types.RankRecord> RankRecord {
    get { return rankRecord_; }
  }

  public const int MyRankFieldNumber = 3;
  /// <summary>
  /// Null means absent. An empty instance is not the same as null on the wire: it still writes tag
  /// 26 followed by a zero length.
  /// </summary>
  private global::Gamelogic.GuildBattleCompleteRank.Types.RankRecord myRank_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::Gamelogic.GuildBattleCompleteRank.Types.RankRecord MyRank {
    get { return myRank_; }
    set {
      myRank_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void WriteTo(pb::CodedOutputStream output) {
    // A zero is left out because proto3 readers default to 0, so a sent zero and a missing field
    // read back the same.
    if (Segment != 0) {
      output.WriteRawTag(8);
      output.WriteInt32(Segment);
    }
    // Writes each record as tag 18, a length varint and the record body, in list order, which
    // preserves the ranking order for the reader.
    rankRecord_.WriteTo(output, _repeated_rankRecord_codec);
    if (myRank_ != null) {
      // Tag 26 is field 3, length-delimited; WriteMessage writes MyRank's CalculateSize as the
      // length and then its fields.
      output.WriteRawTag(26);
      output.WriteMessage(MyRank);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int CalculateSize() {
    int size = 0;
    if (Segment != 0) {
      // One tag byte plus the varint: Segment 5 costs 1+1=2 bytes and 300 costs 1+2=3, while a
      // negative value is sign-extended to 10 bytes, so -1 costs 11.
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(Segment);
    }
    size += rankRecord_.CalculateSize(_repeated_rankRecord_codec);
    if (myRank_ != null) {
      // ComputeMessageSize already counts the length prefix, so only the one tag byte is added
      // here.
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(MyRank);
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    // ReadTag returns 0 at the end of the input, or at the end of a nested message's length limit,
    // and that ends the loop.
    while ((tag = input.ReadTag()) != 0) {
    switch(tag) {
        default:
          // Unknown field numbers, and known numbers arriving with an unexpected wire type, are
          // skipped and discarded. They are not kept and will not appear if the message is written
          // again.
          input.SkipLastField();
          break;
        case 8: {
          // For scalars the last occurrence wins: two tag-8 entries leave the second value.
          Segment = input.ReadInt32();
          break;
        }
        case 18: {
          // Appends the records that follow this tag. The list is never cleared here, so merging
          // the same bytes twice into one instance doubles the records.
          rankRecord_.AddEntriesFrom(input, _repeated_rankRecord_codec);
          break;
        }
        case 26: {
          // The existing instance is reused, so a second field-3 occurrence is merged into the
          // first rather than replacing it. Only a missing instance is created.
          if (myRank_ == null) {
            MyRank = new global::Gamelogic.GuildBattleCompleteRank.Types.RankRecord();
          }
          input.ReadMessage(MyRank);
          break;
        }
      }
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static class Types {
    /// <summary>
    /// One row of the ranking: the position, the guild's details and a district number. It has the
    /// same write, size and merge pattern as its parent.
    /// </summary>
    public sealed class RankRecord : pb::IMessage
    {
      private static readonly pb::MessageParser<RankRecord> _parser = new pb::MessageParser<RankRecord>(() => new RankRecord());

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public static pb::MessageParser<RankRecord> Parser { get { return _parser; } }

      public const int RankFieldNumber = 1;
      private int rank_;
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public int Rank {
        get { return rank_; }
        set {
          rank_ = value;
        }
      }

      public const int GuildInfoFieldNumber = 2;
      private global::Gamelogic.GuildBattleBaseInfo guildInfo_;
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public global::Gamelogic.GuildBattleBaseInfo GuildInfo {
        get { return guildInfo_; }
        set {
          guildInfo_ = value;
        }
      }

      public const int DistrictFieldNumber = 3;
      private int district_;
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public int District {
        get { return district_; }
        set {
          district_ = value;
        }
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public void WriteTo(pb::CodedOutputStream output) {
        // Rank 0 is omitted, so a reader cannot tell whether a rank of 0 was sent or the field was
        // absent.
        if (Rank != 0) {
          output.WriteRawTag(8);
          output.WriteInt32(Rank);
        }
        if (guildInfo_ != null) {
          // Tag 18 here belongs to RankRecord's own field 2; tags are scoped to each message, so
          // it does not clash with the parent's list tag.
          output.WriteRawTag(18);
          output.WriteMessage(GuildInfo);
        }
        if (District != 0) {
          // Tag 24 is field 3 as a varint (3<<3|0), unlike the parent's tag 26, which is field 3
          // length-delimited.
          output.WriteRawTag(24);
          output.WriteInt32(District);
        }
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public int CalculateSize() {
        int size = 0;
        if (Rank != 0) {
          size += 1 + pb::CodedOutputStream.ComputeInt32Size(Rank);
        }
        if (guildInfo_ != null) {
          // Follows GuildInfo's own CalculateSize, so changing that message changes this record's
          // length prefix.
          size += 1 + pb::CodedOutputStream.ComputeMessageSize(GuildInfo);
        }
        if (District != 0) {
          size += 1 + pb::CodedOutputStream.ComputeInt32Size(District);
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
              Rank = input.ReadInt32();
              break;
            }
            case 18: {
              if (guildInfo_ == null) {
                GuildInfo = new global::Gamelogic.GuildBattleBaseInfo();
              }
              input.ReadMessage(GuildInfo);
              break;
            }
            case 24: {
              // The last district value read wins. Zero is indistinguishable from absent.
              District = input.ReadInt32();
              break;
            }
          }
        }
      }
    }
  }

}

/// <summary>
/// Conventional-phase state for the caller's guild: its segment, its score, the opposing guild, an
/// embedded complete ranking and a fighting indicator held as an int.
/// </summary>
public sealed class GuildBattleConventionalData : pb::IMessage
{
  private static readonly pb::MessageParser<GuildBattleConventionalData> _parser = new pb::MessageParser<GuildBattleConventionalData>(() => new GuildBattleConventionalData());

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pb::MessageParser<GuildBattleConventionalData> Parser { get { return _parser; } }

  public const int GuildSegmentFieldNumber = 1;
  private int guildSegment_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int GuildSegment {
    get { return guildSegment_; }
    set {
      guildSegment_ = value;
    }
  }

  public const int MyGuildScoreFieldNumber = 2;
  private int myGuildScore_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int MyGuildScore {
    get { return myGuildScore_; }
    set {
      myGuildScore_ = value;
    }
  }

  public const int EnemyGuildFieldNumber = 3;
  /// <summary>
  /// Null until it is set or parsed. WriteTo and CalculateSize both test the field rather than the
  /// property, so they agree on whether it is present.
  /// </summary>
  private global::Gamelogic.GuildBattleBaseInfo enemyGuild_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::Gamelogic.GuildBattleBaseInfo EnemyGuild {
    get { return enemyGuild_; }
    set {
      enemyGuild_ = value;
    }
  }

  public const int CompleteRankFieldNumber = 4;
  /// <summary>
  /// Embeds the whole GuildBattleCompleteRank as one length-delimited field. Its records and own
  /// rank are nested inside, and the outer size depends on them.
  /// </summary>
  private global::Gamelogic.GuildBattleCompleteRank completeRank_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::Gamelogic.GuildBattleCompleteRank CompleteRank {
    get { return completeRank_; }
    set {
      completeRank_ = value;
    }
  }

  public const int IsUserFightingFieldNumber = 5;
  /// <summary>
  /// Stored and sent as an int32 varint, and any nonzero value is written. Nothing here limits it
  /// to 0 and 1.
  /// </summary>
  private int isUserFighting_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int IsUserFighting {
    get { return isUserFighting_; }
    set {
      isUserFighting_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void WriteTo(pb::CodedOutputStream output) {
    if (GuildSegment != 0) {
      output.WriteRawTag(8);
      output.WriteInt32(GuildSegment);
    }
    if (MyGuildScore != 0) {
      output.WriteRawTag(16);
      output.WriteInt32(MyGuildScore);
    }
    if (enemyGuild_ != null) {
      output.WriteRawTag(26);
      output.WriteMessage(EnemyGuild);
    }
    if (completeRank_ != null) {
      // Tag 34 is field 4, length-delimited; the nested ranking's length prefix comes from its
      // CalculateSize.
      output.WriteRawTag(34);
      output.WriteMessage(CompleteRank);
    }
    if (IsUserFighting != 0) {
      // Tag 40 is field 5 as a varint; 5<<3 = 40 with wire type 0.
      output.WriteRawTag(40);
      output.WriteInt32(IsUserFighting);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int CalculateSize() {
    int size = 0;
    if (GuildSegment != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(GuildSegment);
    }
    if (MyGuildScore != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(MyGuildScore);
    }
    if (enemyGuild_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(EnemyGuild);
    }
    if (completeRank_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(CompleteRank);
    }
    if (IsUserFighting != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(IsUserFighting);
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
          GuildSegment = input.ReadInt32();
          break;
        }
        case 16: {
          MyGuildScore = input.ReadInt32();
          break;
        }
        case 26: {
          if (enemyGuild_ == null) {
            EnemyGuild = new global::Gamelogic.GuildBattleBaseInfo();
          }
          input.ReadMessage(EnemyGuild);
          break;
        }
        case 34: {
          // A second field-4 occurrence merges into the existing ranking, so its records are
          // appended to the list already there.
          if (completeRank_ == null) {
            CompleteRank = new global::Gamelogic.GuildBattleCompleteRank();
          }
          input.ReadMessage(CompleteRank);
          break;
        }
        case 40: {
          IsUserFighting = input.ReadInt32();
          break;
        }
      }
    }
  }

}

/// <summary>
/// Knockout-phase counterpart of the conventional data. Fields 1, 2, 3 and 5 have the same numbers
/// and types, and only field 4 carries a different message.
/// </summary>
public sealed class GuildBattleKnockoutData : pb::IMessage
{
  private static readonly pb::MessageParser<GuildBattleKnockoutData> _parser = new pb::MessageParser<GuildBattleKnockoutData>(() => new GuildBattleKnockoutData());

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pb::MessageParser<GuildBattleKnockoutData> Parser { get { return _parser; } }

  public const int GuildSegmentFieldNumber = 1;
  private int guildSegment_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int GuildSegment {
    get { return guildSegment_; }
    set {
      guildSegment_ = value;
    }
  }

  public const int MyGuildScoreFieldNumber = 2;
  private int myGuildScore_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int MyGuildScore {
    get { return myGuildScore_; }
    set {
      myGuildScore_ = value;
    }
  }

  public const int EnemyGuildFieldNumber = 3;
  private global::Gamelogic.GuildBattleBaseInfo enemyGuild_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::Gamelogic.GuildBattleBaseInfo EnemyGuild {
    get { return enemyGuild_; }
    set {
      enemyGuild_ = value;
    }
  }

  public const int KnockoutCompleteInfoFieldNumber = 4;
  /// <summary>
  /// Field 4 here is a KnockoutRoundInfoList in place of a ranking. It uses the same tag 34, so
  /// bytes from one class parsed as the other would misread this field.
  /// </summary>
  private global::Gamelogic.KnockoutRoundInfoList knockoutCompleteInfo_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::Gamelogic.KnockoutRoundInfoList KnockoutCompleteInfo {
    get { return knockoutCompleteInfo_; }
    set {
      knockoutCompleteInfo_ = value;
    }
  }

  public const int IsUserFightingFieldNumber = 5;
  private int isUserFighting_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int IsUserFighting {
    get { return isUserFighting_; }
    set {
      isUserFighting_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void WriteTo(pb::CodedOutputStream output) {
    if (GuildSegment != 0) {
      output.WriteRawTag(8);
      output.WriteInt32(GuildSegment);
    }
    if (MyGuildScore != 0) {
      output.WriteRawTag(16);
      output.WriteInt32(MyGuildScore);
    }
    if (enemyGuild_ != null) {
      output.WriteRawTag(26);
      output.WriteMessage(EnemyGuild);
    }
    if (knockoutCompleteInfo_ != null) {
      // Tag 34 is field 4, length-delimited, as in the conventional data.
      output.WriteRawTag(34);
      output.WriteMessage(KnockoutCompleteInfo);
    }
    if (IsUserFighting != 0) {
      output.WriteRawTag(40);
      output.WriteInt32(IsUserFighting);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int CalculateSize() {
    int size = 0;
    if (GuildSegment != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(GuildSegment);
    }
    if (MyGuildScore != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(MyGuildScore);
    }
    if (enemyGuild_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(EnemyGuild);
    }
    // The knockout info size includes its own length prefix, as in the other nested fields.
    if (knockoutCompleteInfo_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(KnockoutCompleteInfo);
    }
    if (IsUserFighting != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(IsUserFighting);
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
          GuildSegment = input.ReadInt32();
          break;
        }
        case 16: {
          MyGuildScore = input.ReadInt32();
          break;
        }
        case 26: {
          if (enemyGuild_ == null) {
            EnemyGuild = new global::Gamelogic.GuildBattleBaseInfo();
          }
          input.ReadMessage(EnemyGuild);
          break;
        }
        case 34: {
          // An existing knockout info instance is reused and merged into, as with the other nested
          // fields.
          if (knockoutCompleteInfo_ == null) {
            KnockoutCompleteInfo = new global::Gamelogic.KnockoutRoundInfoList();
          }
          input.ReadMessage(KnockoutCompleteInfo);
          break;
        }
        case 40: {
          IsUserFighting = input.ReadInt32();
          break;
        }
      }
    }
  }

}

/// <summary>
/// Response for the guild battle page: a request status, a current status code, a remaining-seconds
/// count and one slot for each phase's data. Nothing here enforces that only one phase slot is set.
/// </summary>
public sealed class ResGetGuildBattlePageData : pb::IMessage
{
  private static readonly pb::MessageParser<ResGetGuildBattlePageData> _parser = new pb::MessageParser<ResGetGuildBattlePageData>(() => new ResGetGuildBattlePageData());

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pb::MessageParser<ResGetGuildBattlePageData> Parser { get { return _parser; } }

  public const int ReqStatusFieldNumber = 1;
  /// <summary>
  /// Any number of fields 4 to 6 may be present at once. WriteTo emits each one that is non-null,
  /// in field order.
  /// </summary>
  private global::Gamelogic.ReqStatus reqStatus_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::Gamelogic.ReqStatus ReqStatus {
    get { return reqStatus_; }
    set {
      reqStatus_ = value;
    }
  }

  public const int CurStatusFieldNumber = 2;
  private int curStatus_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int CurStatus {
    get { return curStatus_; }
    set {
      curStatus_ = value;
    }
  }

  public const int LeftSecFieldNumber = 3;
  /// <summary>
  /// Sent as a plain int32. A LeftSec of 0 is omitted, so the reader sees 0 either way.
  /// </summary>
  private int leftSec_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int LeftSec {
    get { return leftSec_; }
    set {
      leftSec_ = value;
    }
  }

  public const int ApplyDataFieldNumber = 4;
  private global::Gamelogic.GuildBattleApplyData applyData_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::Gamelogic.GuildBattleApplyData ApplyData {
    get { return applyData_; }
    set {
      applyData_ = value;
    }
  }

  public const int ConventionalDataFieldNumber = 5;
  private global::Gamelogic.GuildBattleConventionalData conventionalData_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::Gamelogic.GuildBattleConventionalData ConventionalData {
    get { return conventionalData_; }
    set {
      conventionalData_ = value;
    }
  }

  public const int KnockoutDataFieldNumber = 6;
  private global::Gamelogic.GuildBattleKnockoutData knockoutData_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::Gamelogic.GuildBattleKnockoutData KnockoutData {
    get { return knockoutData_; }
    set {
      knockoutData_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void WriteTo(pb::CodedOutputStream output) {
    if (reqStatus_ != null) {
      // Tag 10 is field 1, length-delimited (1<<3|2); the status message goes first because fields
      // are written in number order.
      output.WriteRawTag(10);
      output.WriteMessage(ReqStatus);
    }
    if (CurStatus != 0) {
      output.WriteRawTag(16);
      output.WriteInt32(CurStatus);
    }
    if (LeftSec != 0) {
      output.WriteRawTag(24);
      output.WriteInt32(LeftSec);
    }
    if (applyData_ != null) {
      output.WriteRawTag(34);
      output.WriteMessage(ApplyData);
    }
    if (conventionalData_ != null) {
      // Tag 42 is field 5 and tag 50 is field 6, both length-delimited, carrying the conventional
      // and knockout data.
      output.WriteRawTag(42);
      output.WriteMessage(ConventionalData);
    }
    if (knockoutData_ != null) {
      output.WriteRawTag(50);
      output.WriteMessage(KnockoutData);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int CalculateSize() {
    int size = 0;
    if (reqStatus_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(ReqStatus);
    }
    if (CurStatus != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(CurStatus);
    }
    if (LeftSec != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(LeftSec);
    }
    if (applyData_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(ApplyData);
    }
    if (conventionalData_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(ConventionalData);
    }
    if (knockoutData_ != null) {
      // The knockout data size recurses into its own fields, including its knockout info, to
      // produce the length prefix.
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(KnockoutData);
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
          // Parsing creates the status only when it is absent and merges repeated occurrences, as
          // with the nested fields above.
          if (reqStatus_ == null) {
            ReqStatus = new global::Gamelogic.ReqStatus();
          }
          input.ReadMessage(ReqStatus);
          break;
        }
        case 16: {
          CurStatus = input.ReadInt32();
          break;
        }
        case 24: {
          LeftSec = input.ReadInt32();
          break;
        }
        case 34: {
          if (applyData_ == null) {
            ApplyData = new global::Gamelogic.GuildBattleApplyData();
          }
          input.ReadMessage(ApplyData);
          break;
        }
        case 42: {
          if (conventionalData_ == null) {
            ConventionalData = new global::Gamelogic.GuildBattleConventionalData();
          }
          input.ReadMessage(ConventionalData);
          break;
        }
        case 50: {
          if (knockoutData_ == null) {
            KnockoutData = new global::Gamelogic.GuildBattleKnockoutData();
          }
          input.ReadMessage(KnockoutData);
          break;
        }
      }
    }
  }

}

/// <summary>
/// Request for the ranking of one segment, keyed by a user ID string and a segment number.
/// </summary>
public sealed class ReqGuildBattleRankData : pb::IMessage
{
  private static readonly pb::MessageParser<ReqGuildBattleRankData> _parser = new pb::MessageParser<ReqGuildBattleRankData>(() => new ReqGuildBattleRankData());

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pb::MessageParser<ReqGuildBattleRankData> Parser { get { return _parser; } }

  public const int UserIDFieldNumber = 1;
  /// <summary>
  /// Starts as an empty string, and the setter rejects null, so UserID never returns null.
  /// </summary>
  private string userID_ = "";
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public string UserID {
    get { return userID_; }
    set {
      // CheckNotNull throws ArgumentNullException for a null value, so the Length tests in WriteTo
      // and CalculateSize never meet null.
      userID_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  public const int SegmentFieldNumber = 2;
  private int segment_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int Segment {
    get { return segment_; }
    set {
      segment_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void WriteTo(pb::CodedOutputStream output) {
    // An empty ID is omitted like a zero; a reader gets "" for both.
    if (UserID.Length != 0) {
      output.WriteRawTag(10);
      output.WriteString(UserID);
    }
    if (Segment != 0) {
      output.WriteRawTag(16);
      output.WriteInt32(Segment);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int CalculateSize() {
    int size = 0;
    if (UserID.Length != 0) {
      // ComputeStringSize counts a length varint plus the UTF-8 bytes; for example, "abc" gives
      // 1+1+3 = 5 bytes with the tag.
      size += 1 + pb::CodedOutputStream.ComputeStringSize(UserID);
    }
    if (Segment != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(Segment);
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
          // ReadString decodes UTF-8 and returns a string, which the not-null setter accepts. A
          // later occurrence replaces an earlier one.
          UserID = input.ReadString();
          break;
        }
        case 16: {
          Segment = input.ReadInt32();
          break;
        }
      }
    }
  }

}

/// <summary>
/// Response to the rank request: a request status and a complete ranking, both optional nested
/// messages.
/// </summary>
public sealed class ResGuildBattleRankData : pb::IMessage
{
  private static readonly pb::MessageParser<ResGuildBattleRankData> _parser = new pb::MessageParser<ResGuildBattleRankData>(() => new ResGuildBattleRankData());

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pb::MessageParser<ResGuildBattleRankData> Parser { get { return _parser; } }

  public const int ReqStatusFieldNumber = 1;
  private global::Gamelogic.ReqStatus reqStatus_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::Gamelogic.ReqStatus ReqStatus {
    get { return reqStatus_; }
    set {
      reqStatus_ = value;
    }
  }

  public const int CompleteRankFieldNumber = 2;
  private global::Gamelogic.GuildBattleCompleteRank completeRank_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::Gamelogic.GuildBattleCompleteRank CompleteRank {
    get { return completeRank_; }
    set {
      completeRank_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void WriteTo(pb::CodedOutputStream output) {
    if (reqStatus_ != null) {
      output.WriteRawTag(10);
      output.WriteMessage(ReqStatus);
    }
    if (completeRank_ != null) {
      // Tag 18 is field 2, length-delimited, the same tag the ranking uses for its records inside
      // its own scope.
      output.WriteRawTag(18);
      output.WriteMessage(CompleteRank);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int CalculateSize() {
    int size = 0;
    if (reqStatus_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(ReqStatus);
    }
    if (completeRank_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(CompleteRank);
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
          // Reuses an existing ranking if present, so merging into a reused response appends
          // records instead of replacing them.
          if (completeRank_ == null) {
            CompleteRank = new global::Gamelogic.GuildBattleCompleteRank();
          }
          input.ReadMessage(CompleteRank);
          break;
        }
      }
    }
  }

}

/// <summary>
/// Request for knockout information. Its fields and tags are the same as ReqGuildBattleRankData, so
/// the two encode to identical bytes for equal values.
/// </summary>
public sealed class ReqGetGuildKnockoutInfo : pb::IMessage
{
  private static readonly pb::MessageParser<ReqGetGuildKnockoutInfo> _parser = new pb::MessageParser<ReqGetGuildKnockoutInfo>(() => new ReqGetGuildKnockoutInfo());

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pb::MessageParser<ReqGetGuildKnockoutInfo> Parser { get { return _parser; } }

  public const int UserIDFieldNumber = 1;
  private string userID_ = "";
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public string UserID {
    get { return userID_; }
    set {
      // Same null rejection as the rank request; a null ID throws instead of being stored.
      userID_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  public const int SegmentFieldNumber = 2;
  private int segment_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int Segment {
    get { return segment_; }
    set {
      segment_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void WriteTo(pb::CodedOutputStream output) {
    if (UserID.Length != 0) {
      output.WriteRawTag(10);
      output.WriteString(UserID);
    }
    if (Segment != 0) {
      output.WriteRawTag(16);
      output.WriteInt32(Segment);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int CalculateSize() {
    int size = 0;
    if (UserID.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(UserID);
    }
    if (Segment != 0) {
      // A negative segment would cost 10 varint bytes plus the tag, as in the ranking's Segment
      // size.
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(Segment);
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
          UserID = input.ReadString();
          break;
        }
        case 16: {
          Segment = input.ReadInt32();
          break;
        }
      }
    }
  }

}

#endregion

}

#endregion Designer generated code
