/*
 * Response pairing a nested ReqStatus and a floor id with a list of RankRecordData entries and one
 * separate RankRecordData for MyRank, as protobuf fields 1 to 4. The list and MyRank use the same
 * entry type but different tags, 26 and 34, so MergeFrom routes them apart by tag alone. WriteTo
 * and CalculateSize go through the fields in number order with matching presence tests.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;

namespace Gamelogic {
  public sealed class ResGuildBossCurRankData : pb::IMessage {
    public const int ReqStatusFieldNumber = 1;
    private ReqStatus reqStatus_;
    /// <summary>
    ///状态
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ReqStatus ReqStatus {
      get { return reqStatus_; }
      set {
        reqStatus_ = value;
      }
    }

    /// <summary>Field number for the "FloorId" field.</summary>
    public const int FloorIdFieldNumber = 2;
    private int floorId_;
    /// <summary>
    ///层级id
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int FloorId {
      get { return floorId_; }
      set {
        floorId_ = value;
      }
    }

    /// <summary>Field number for the "RankRecordList" field.</summary>
    public const int RankRecordListFieldNumber = 3;
    /// <summary>
    /// Tag 26 is field 3, length-delimited; this codec is used both for writing and for
    /// AddEntriesFrom, so it must agree with case 26 below.
    /// </summary>
    private static readonly pb::FieldCodec<global::Gamelogic.RankRecordData> _repeated_rankRecordList_codec
        = pb::FieldCodec.ForMessage(26, global::Gamelogic.RankRecordData.Parser);
    private readonly pbc::RepeatedField<global::Gamelogic.RankRecordData> rankRecordList_ = new pbc::RepeatedField<global::Gamelogic.RankRecordData>();
    /// <summary>
    ///当前排行榜数据
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::Gamelogic.RankRecordData> RankRecordList {
      get { return rankRecordList_; }
    }

    /// <summary>Field number for the "MyRank" field.</summary>
    public const int MyRankFieldNumber = 4;
    /// <summary>
    /// Null when absent and independent of RankRecordList; MergeFrom creates it only when tag 34 is
    /// read.
    /// </summary>
    private global::Gamelogic.RankRecordData myRank_;
    /// <summary>
    ///玩家自身
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Gamelogic.RankRecordData MyRank {
      get { return myRank_; }
      set {
        myRank_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ResGuildBossCurRankData> Parser { get { return _parser; } }
    private static readonly pb::MessageParser<ResGuildBossCurRankData> _parser = new pb::MessageParser<ResGuildBossCurRankData>(() => new ResGuildBossCurRankData());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (reqStatus_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(ReqStatus);
      }
      if (FloorId != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(FloorId);
      }
      // The list sits between FloorId and MyRank so the output stays in field-number order; an
      // empty list contributes no bytes.
      rankRecordList_.WriteTo(output, _repeated_rankRecordList_codec);
      if (myRank_ != null) {
        // 34 is field 4 times eight plus wire type 2; the nested message follows with its own
        // length prefix.
        output.WriteRawTag(34);
        output.WriteMessage(MyRank);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (reqStatus_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ReqStatus);
      }
      if (FloorId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(FloorId);
      }
      // The list size sums, for each entry, one tag byte, the length varint and the entry's own
      // size.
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
          case 16: {
            FloorId = input.ReadInt32();
            break;
          }
          case 26: {
            // Each tag 26 appends one entry, so parsing into a reused instance keeps earlier
            // entries unless the list is cleared first.
            rankRecordList_.AddEntriesFrom(input, _repeated_rankRecordList_codec);
            break;
          }
          case 34: {
            if (myRank_ == null) {
              // Created on the first tag 34; later tag-34 fields merge into the same object rather
              // than replacing it.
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
