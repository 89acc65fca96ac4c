/*
 * Holds a response made of a status message, a list of rank records and the caller's own rank
 * record, and converts it to and from the protobuf wire format. WriteTo emits the fields in
 * field-number order, so the list sits between field 1 and field 3, and it skips null single
 * messages. CalculateSize mirrors those checks to predict the output length. MergeFrom merges
 * single messages into instances already present and appends list entries, ignoring tags it does
 * not know.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
namespace Gamelogic {

  /// <summary>
	/// ResGetArenaRankRecords
  /// </summary>
  public sealed class ResGetArenaRankRecords : pb::IMessage {
    private static readonly pb::MessageParser<ResGetArenaRankRecords> _parser = new pb::MessageParser<ResGetArenaRankRecords>(() => new ResGetArenaRankRecords());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ResGetArenaRankRecords> Parser { get { return _parser; } }

    public ResGetArenaRankRecords() {
    }

    public const int ReqStatusFieldNumber = 1;
    /// <summary>
    /// May be null; it is then not written.
    /// </summary>
    private ReqStatus reqStatus_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ReqStatus ReqStatus {
      get { return reqStatus_; }
      set {
        reqStatus_ = value;
      }
    }

    public const int RankRecordListFieldNumber = 2;
    /// <summary>
    /// Readonly and never null; entries are added or removed in place.
    /// </summary>
    private readonly pbc::RepeatedField<RankRecordData> rankRecordList_ = new pbc::RepeatedField<RankRecordData>();
    /// <summary>
    /// 18 encodes field 2 with wire type 2, so each entry gets a tag and a length.
    /// </summary>
    private static readonly pb::FieldCodec<RankRecordData> _repeated_rankRecordList_codec
        = pb::FieldCodec.ForMessage(18u, global::Gamelogic.RankRecordData.Parser);
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<RankRecordData> RankRecordList {
      get { return rankRecordList_; }
    }

    public const int MyRankFieldNumber = 3;
    private global::Gamelogic.RankRecordData myRank_;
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
      // Written between fields 1 and 3 to keep field-number order; an empty list writes nothing.
      rankRecordList_.WriteTo(output, _repeated_rankRecordList_codec);
      // Tag 26 is field 3, length-delimited; a null MyRank is left out.
      if (myRank_ != null) {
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
        // A MyRank whose body is 4 bytes adds 1 + 1 + 4 = 6.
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
            // An existing status absorbs the incoming fields rather than being replaced.
            if (reqStatus_ == null) {
              reqStatus_ = new ReqStatus();
            }
            input.ReadMessage(reqStatus_);
            break;
          }
          case 18: {
            // One entry per tag 18, appended to the current list.
            rankRecordList_.AddEntriesFrom(input, _repeated_rankRecordList_codec);
            break;
          }
          case 26: {
            // Creates MyRank on first sight; later occurrences merge into it, with later scalar
            // values winning.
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

}

#endregion Designer generated code
