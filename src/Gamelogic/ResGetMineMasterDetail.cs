/*
 * Holds the response to a mine master detail request: a status message, enemy fighter data, a list
 * of hero entries and three resist counters. WriteTo emits the present fields in field-number
 * order. CalculateSize counts the same bytes under the same conditions. MergeFrom reads tags until
 * the input ends and fills those fields or merges into them. Nested messages are written only when
 * non-null, and the counters only when nonzero.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
namespace Gamelogic {
  #region Messages
  public sealed class ResGetMineMasterDetail : pb::IMessage {
    private static readonly pb::MessageParser<ResGetMineMasterDetail> _parser = new pb::MessageParser<ResGetMineMasterDetail>(() => new ResGetMineMasterDetail());
    /// <summary>
    /// Created once and readonly, so HeroPosList is never null; parsing appends to it.
    /// </summary>
    private readonly pbc::RepeatedField<global::Gamelogic.ShowUserHeroInfo> heroPosList_ = new pbc::RepeatedField<global::Gamelogic.ShowUserHeroInfo>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ResGetMineMasterDetail> Parser { get { return _parser; } }

    /// <summary>
    /// ReqStatus is a nested message type: it stays null until it is set or parsed, and field 1
    /// carries tag 10 (1 &lt;&lt; 3 | 2).
    /// </summary>
    public const int ReqStatusFieldNumber = 1;
    private global::Gamelogic.ReqStatus reqStatus_;
    public const int EnemyDataFieldNumber = 2;
    private global::Gamelogic.FighterData enemyData_;
    public const int HeroPosListFieldNumber = 3;
    /// <summary>
    /// Tag 26 is field 3 with length-delimited encoding, so each hero entry is written and read as
    /// its own record.
    /// </summary>
    private static readonly pb::FieldCodec<global::Gamelogic.ShowUserHeroInfo> _repeated_heroPosList_codec
        = pb::FieldCodec.ForMessage(26, global::Gamelogic.ShowUserHeroInfo.Parser);
    /// <summary>
    /// The three counters use varint tags 32, 40 and 48, which are fields 4 to 6 with wire type 0.
    /// </summary>
    public const int ResistTimesFieldNumber = 4;
    private int resistTimes_;
    public const int ResistMaxTimesFieldNumber = 5;
    private int resistMaxTimes_;
    public const int ResistBuyTimesFieldNumber = 6;
    private int resistBuyTimes_;
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Gamelogic.ReqStatus ReqStatus {
      get { return reqStatus_; }
      set {
        reqStatus_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Gamelogic.FighterData EnemyData {
      get { return enemyData_; }
      set {
        enemyData_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::Gamelogic.ShowUserHeroInfo> HeroPosList {
      get { return heroPosList_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int ResistTimes {
      get { return resistTimes_; }
      set {
        resistTimes_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int ResistMaxTimes {
      get { return resistMaxTimes_; }
      set {
        resistMaxTimes_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int ResistBuyTimes {
      get { return resistBuyTimes_; }
      set {
        resistBuyTimes_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // A null status is left out entirely, so a reader sees ReqStatus as null rather than as an
      // empty message.
      if (reqStatus_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(ReqStatus);
      }
      if (enemyData_ != null) {
        output.WriteRawTag(18);
        output.WriteMessage(EnemyData);
      }
      heroPosList_.WriteTo(output, _repeated_heroPosList_codec);
      // Zero counters are not written; after parsing they read back as 0 whether they were sent as
      // zero or not sent.
      if (ResistTimes != 0) {
        output.WriteRawTag(32);
        output.WriteInt32(ResistTimes);
      }
      if (ResistMaxTimes != 0) {
        output.WriteRawTag(40);
        output.WriteInt32(ResistMaxTimes);
      }
      if (ResistBuyTimes != 0) {
        output.WriteRawTag(48);
        output.WriteInt32(ResistBuyTimes);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (reqStatus_ != null) {
        // Adds one tag byte plus the nested size with its length prefix; for example, a status
        // whose body is 4 bytes adds 1 + 1 + 4 = 6.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ReqStatus);
      }
      if (enemyData_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(EnemyData);
      }
      size += heroPosList_.CalculateSize(_repeated_heroPosList_codec);
      if (ResistTimes != 0) {
        // A negative count would cost 1 + 10 bytes, because int32 varints are sign-extended.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(ResistTimes);
      }
      if (ResistMaxTimes != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(ResistMaxTimes);
      }
      if (ResistBuyTimes != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(ResistBuyTimes);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // The loop stops when ReadTag returns 0 at end of input; tags not handled below are skipped.
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 10: {
            // Created only when missing, so a repeated field 1 merges into the same status
            // instance instead of replacing it.
            if (reqStatus_ == null) {
              reqStatus_ = new global::Gamelogic.ReqStatus();
            }
            input.ReadMessage(reqStatus_);
            break;
          }
          case 18: {
            if (enemyData_ == null) {
              enemyData_ = new global::Gamelogic.FighterData();
            }
            input.ReadMessage(enemyData_);
            break;
          }
          case 26: {
            // Appends to the existing list, so parsing into a used instance keeps earlier entries.
            heroPosList_.AddEntriesFrom(input, _repeated_heroPosList_codec);
            break;
          }
          case 32: {
            // Each counter is overwritten, so the last occurrence in the input wins.
            ResistTimes = input.ReadInt32();
            break;
          }
          case 40: {
            ResistMaxTimes = input.ReadInt32();
            break;
          }
          case 48: {
            ResistBuyTimes = input.ReadInt32();
            break;
          }
        }
      }
    }

  }

  #endregion

}

#endregion Designer generated code
